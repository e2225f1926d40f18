using UnityEngine;
using UnityEngine.UI;

public class SpeedScript : MonoBehaviour
{
    Text Speed;
    float realspeed;
    // Start is called before the first frame update
    void Start()
    {
        Speed = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        realspeed = GameObject.FindGameObjectWithTag("Skin").GetComponent<CharacterScript>().speed;
        // The "n2" format gives two decimals and group separators, e.g. 1234.5 shows as 1,234.50
        // under an English culture.
        Speed.text = "Speed  " + realspeed.ToString("n2") + "       Light-years/Hour";
    }
}
