using UnityEngine;

public class whaliescript : MonoBehaviour
{
    GameObject whalie;
    // Start is called before the first frame update
    void Start()
    {
        // Find returns null when no active object named "whalie" exists, and Update then throws.
        whalie = GameObject.Find("whalie");
    }

    // Update is called once per frame
    void Update()
    {
        // Per second: 8.7 units up and 10 forward in local axes, whatever the frame rate.
        whalie.transform.Translate(0 , 8.7f * Time.deltaTime, 10 * Time.deltaTime);
    }
}
