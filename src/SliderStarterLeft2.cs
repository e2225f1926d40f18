/*
 * Button handler that starts the character's second left move together with the matching camera
 * slide, tilting at +70 degrees per second.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SliderStarterLeft2 : MonoBehaviour
{
    public void leftstarter2()
    {
        FindObjectOfType<CharacterScript>().activateLeft2();
        FindObjectOfType<CamaraScript>().camaraleft2();
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
