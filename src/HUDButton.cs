/*
 * HUD button handlers that forward jump, pause and resume to the scene's CharacterScript, load the
 * "Intro" scene, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HUDButton : MonoBehaviour
{
    public Canvas pausescreen;
    private Canvas PAUSESCREEN;

    public void ActivateJump()
    {
        FindObjectOfType<CharacterScript>().Jumping();
    }

    public void pauseee()
    {
        FindObjectOfType<CharacterScript>().pausewindow();
        FindObjectOfType<CharacterScript>().pausevalue = true;
    }

    public void reumee()
    {
        FindObjectOfType<CharacterScript>().resumeee();
    }

    public void backtomenu()
    {
        SceneManager.LoadScene("Intro");
        // Time.timeScale is global and survives scene loads, so it is set back to normal speed.
        Time.timeScale = 1.0f;
    }
    public void daswars()
    {
        Application.Quit();
    }
}
