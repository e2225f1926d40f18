/*
 * Button handlers for the main menu: one opens the shop through MenuCreator, the other shows the
 * loading screen and loads SampleScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuscrippt : MonoBehaviour
{
    public void gogame()
    {
        StartCoroutine("loaddd");
    }

    public void goshop()
    {
        FindObjectOfType<MenuCreator>().gotoshop();

    }

    IEnumerator loaddd()
    {
        // WaitForSeconds counts scaled time, so a timeScale of zero would stall the wait.
        Time.timeScale = 1;
        FindObjectOfType<MenuCreator>().laadee();
        yield return new WaitForSeconds(.1f);
        SceneManager.LoadScene("SampleScene");
        yield return null;
    }
}
