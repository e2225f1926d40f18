/*
 * Button handler that starts the character's right move together with the matching camera slide,
 * tilting at −70 degrees per second.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SliderStarterRight : MonoBehaviour
{
    public void rightstarter()
    {
        FindObjectOfType<CharacterScript>().activateRight();
        FindObjectOfType<CamaraScript>().camararight();
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
