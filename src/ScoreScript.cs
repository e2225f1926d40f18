using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour
{
    Text Score;
    // Start is called before the first frame update
    void Start()
    {
        Score = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Reads coins every frame from the object tagged Skin. If no such object exists, this
        // throws.
        Score.text = "" + GameObject.FindGameObjectWithTag("Skin").GetComponent<CharacterScript>().coins;
    }
}
