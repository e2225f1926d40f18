/*
 * Button handler that starts the character's left move together with the matching camera slide,
 * which tilts at +70 degrees per second.
 */
using UnityEngine;

public class SliderStarterLeft : MonoBehaviour
{
    public void leftstarter()
    {
        FindObjectOfType<CharacterScript>().activateLeft();
        FindObjectOfType<CamaraScript>().camaraleft();
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
