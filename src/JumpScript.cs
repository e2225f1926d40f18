/*
 * Button handler that makes the "Skin"-tagged object's CharacterScript jump.
 */
using UnityEngine;

public class JumpScript : MonoBehaviour
{
    public void gojump()
    {
        GameObject.FindWithTag("Skin").GetComponent<CharacterScript>().Jumping();
    }
}
