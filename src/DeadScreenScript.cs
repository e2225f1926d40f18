using UnityEngine;
using UnityEngine.SceneManagement;

public class DeadScreenScript : MonoBehaviour
{
    public void restart()
    {
        // LoadScene takes effect in a later frame, so the next line still reaches a character in
        // the current scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        FindObjectOfType<CharacterScript>().timer = false;
    }

    public void backttomenuuuu()
    {
        SceneManager.LoadScene("Intro");
    }
}
