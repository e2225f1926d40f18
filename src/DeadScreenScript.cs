/*
 * Button handlers that reload the current scene or load the "Intro" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeadScreenScript : MonoBehaviour
{
    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void backttomenuuuu()
    {
        SceneManager.LoadScene("Intro");
    }
}
