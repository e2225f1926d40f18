/*
 * Button handler that starts the character's second right move together with the matching camera
 * slide, tilting at −70 degrees per second.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SliderStarterRight2 : MonoBehaviour
{
    public void startright2()
    {
        FindObjectOfType<CharacterScript>().activateRight2();
        FindObjectOfType<CamaraScript>().camararight2();
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
