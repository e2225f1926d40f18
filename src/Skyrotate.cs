/*
 * Rotates the skybox each frame by setting _Rotation to Time.time times skyrotspeed.
 */
using UnityEngine;

public class Skyrotate : MonoBehaviour
{
    public float skyrotspeed = 5.0f;

    void Update()
    {
        RenderSettings.skybox.SetFloat("_Rotation", Time.time * skyrotspeed);
    }
}
