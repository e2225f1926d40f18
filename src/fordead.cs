using System.Collections;
using UnityEngine;

/// <summary>
/// Shows the death screen one second after deadd is called.
/// </summary>
public class fordead : MonoBehaviour {
    public Canvas deadscreen;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void deadd() {
        // The string must match the coroutine method name exactly, so renaming Deadd breaks this
        // call.
        StartCoroutine("Deadd");
    }

    IEnumerator Deadd(){
        yield return new WaitForSeconds(1);
        Instantiate(deadscreen, deadscreen.transform.position, Quaternion.identity);
    }
}
