/*
 * Places copies of the intro object and four doors when the scene starts, then has them removed 25
 * seconds later.
 */
using UnityEngine;

public class LevelIntroSpawner : MonoBehaviour
{
    public GameObject LevelIntro;
    private GameObject LEVELINTRO;

    public GameObject Door1;
    private GameObject DOOR1;
    public GameObject Door2;
    private GameObject DOOR2;
    public GameObject Door3;
    private GameObject DOOR3;

    public GameObject LastDoor;
    private GameObject LASTDOOR;



    // Start is called before the first frame update
    void Start()
    {
        // Each copy takes its prefab's own position and rotation, so placement is set on the
        // prefab assets themselves.
        LEVELINTRO = Instantiate(LevelIntro, LevelIntro.transform.position, LevelIntro.transform.rotation);
        DOOR1 = Instantiate(Door1, Door1.transform.position, Door1.transform.rotation);
        DOOR2 = Instantiate(Door2, Door2.transform.position, Door2.transform.rotation);
        DOOR3 = Instantiate(Door3, Door3.transform.position, Door3.transform.rotation);
        LASTDOOR = Instantiate(LastDoor, LastDoor.transform.position, LastDoor.transform.rotation);


    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame; a delayed Destroy only schedules removal, so the copies stay
        // until the delay elapses.
        Destroy(LEVELINTRO, 25.0f);
        Destroy(DOOR1, 25.0f);
        Destroy(DOOR2, 25.0f);
        Destroy(DOOR3, 25.0f);
        Destroy(LASTDOOR, 25.0f);
    }
}
