/*
 * Spawns two whale copies once the "Skin"-tagged player passes z = 37, then moves both along their
 * negative z every frame.
 */
using UnityEngine;

public class WhaleScript : MonoBehaviour
{
    private GameObject player;

    public GameObject Whale1;
    private GameObject WHALE1;
    public GameObject Whale2;
    private GameObject WHALE2;

    /// <summary>
    /// 1 means not yet spawned and 0 means spawned; both flags flip together, so the spawn happens
    /// only once.
    /// </summary>
    private int whale1created = 1;
    private int whale2created = 1;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        player = GameObject.FindWithTag("Skin");

        if (player.transform.position.z > 37 && whale1created == 1  && whale2created == 1 )
        {
            WHALE1 = Instantiate(Whale1, Whale1.transform.position, Whale1.transform.rotation);
            WHALE2 = Instantiate(Whale2, Whale2.transform.position, Whale2.transform.rotation);
            whale1created = 0;
            whale2created = 0;
        }

        if (whale1created == 0)
        {
            // Translate defaults to local space, so at 27.7 units per second the whale moves about
            // 0.46 units per frame at 60 fps.
            WHALE1.transform.Translate(0,0, -27.7f * Time.deltaTime);
            
        }

        if (whale2created == 0)
        {
            WHALE2.transform.Translate(0, 0, -27.7f * Time.deltaTime);
        }

    }
}
