/*
 * Keeps the camera one unit above and five units behind the object tagged "Skin". It also tilts
 * the camera around its z axis in short coroutine slides started by the slider buttons. Update
 * finds the player each frame, and FixedUpdate moves the camera to it. Each slide changes
 * camrotvalue by one and shares amountRotated and wirdgedreht with the other slides, while
 * camcorrect eases back to the rotation saved in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CamaraScript : MonoBehaviour
{
    private GameObject Player;
    public float rottest;
    public float amountRotated;
    public float rotateLimit = 41.0f;
    public bool wirdgedreht;
    private float rottime;
    public Vector3 campos; 
    public int camrotvalue;
    public Transform cam;
    public Quaternion camstartrot;
    public AudioClip COOL;
    public AudioClip WOW;
    public AudioClip OK;
    private AudioSource audioSource;
    private int randomNumber;
    private bool gewohlt;

    // Start is called before the first frame update
    void Start()
    {
        cam = GetComponent<Transform>();
        camstartrot = cam.rotation;
        audioSource = GetComponent<AudioSource>();
        // The int overload excludes the upper bound, so this yields 1, 2 or 3, one per clip.
        randomNumber = Random.Range(1, 4);
        if (randomNumber == 1)
        {
            audioSource.PlayOneShot(COOL);
        }
        if (randomNumber == 2)
        {
            audioSource.PlayOneShot(WOW);
        }
        if (randomNumber == 3)
        {
            audioSource.PlayOneShot(OK);
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Found again every frame, so a player spawned later is picked up; the field stays null
        // while none exists.
        Player = GameObject.FindGameObjectWithTag("Skin");
    }

    private void FixedUpdate()
    {
        // The player is spawned in an Update, so a physics step can come before it exists, or after
        // it has died.
        if (Player == null)
        {
            return;
        }
        // Example: a player at (2, 0, 10) puts the camera at (2, 1, 5).
        campos = new Vector3(Player.transform.position.x, Player.transform.position.y +1, Player.transform.position.z -5);
        transform.position = campos;
    }

    public void camararight()
    {
        // Started by name, so the string must match the coroutine method exactly.
        StartCoroutine("camaraslideright");
    }

    public void camaraleft()
    {
        StartCoroutine("camaraslideleft");
    }


    public void camaraleft2()
    {
        StartCoroutine("camaraslideleft2");
    }
    public void camararight2()
    {
        StartCoroutine("camaraslideright2");
    }

    public void camcorrect()
    {
        StartCoroutine("camaracorrection");
    }

    IEnumerator camaracorrection()
    {
        rottime = 0;
        // At 0.2 per second rottime reaches 1 after about 5 seconds. Each step lerps from the
        // current rotation, so most of the gap closes well before that.
        float rate = 0.2f;

        while (rottime < 1.0f)
        {
            rottime = rottime + (rate * Time.deltaTime);
            cam.rotation = Quaternion.Lerp(cam.rotation, camstartrot, rottime);
            yield return null;
        }
        camrotvalue = 0;
        yield return null;
    }

    IEnumerator camaraslideright()
    {
        // Right slides add one and left slides subtract one, so camrotvalue holds the net slide
        // count until camaracorrection resets it.
        camrotvalue = camrotvalue + 1;

        // amountRotated grows by rotateLimit (41 by default) per second while the turn runs at 70
        // degrees per second. The loop lasts about 25 / 41 ≈ 0.61 s and turns roughly 43 degrees.
        while (amountRotated <= 25.0f)
        {
            transform.Rotate(0, 0, -70 * Time.deltaTime);
            amountRotated += rotateLimit * Time.deltaTime;
            wirdgedreht = true;
            yield return null; 
        }

        // Reset so the next slide counts from zero, since all four slides share this counter.
        amountRotated = 0.0f;
        wirdgedreht = false;

        yield return null;
    }
    IEnumerator camaraslideleft()
    {
        camrotvalue = camrotvalue -1;

        while (amountRotated <= 25.0f)
        {
            transform.Rotate(0, 0, 70 * Time.deltaTime);
            amountRotated += rotateLimit * Time.deltaTime;
            wirdgedreht = true;
            yield return null;
        }

        amountRotated = 0.0f;
        wirdgedreht = false;

        yield return null;
    }


    IEnumerator camaraslideleft2()
    {
        camrotvalue = camrotvalue -1;

        while (amountRotated <= 25.0f)
        {
            transform.Rotate(0, 0, 70 * Time.deltaTime);
            amountRotated += rotateLimit * Time.deltaTime;
            wirdgedreht = true;
            yield return null;
        }

        amountRotated = 0.0f;
        wirdgedreht = false;

        yield return null;
    }
    IEnumerator camaraslideright2()
    {
        camrotvalue = camrotvalue + 1;

        while (amountRotated <= 25.0f)
        {
            transform.Rotate(0, 0, -70 * Time.deltaTime);
            amountRotated += rotateLimit * Time.deltaTime;
            wirdgedreht = true;
            yield return null;
        }

        amountRotated = 0.0f;
        wirdgedreht = false;

        yield return null;
    }
}
