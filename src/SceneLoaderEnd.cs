using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SceneLoaderEnd : MonoBehaviour
{
    public float delay = 0.5f; // Delay before loading the next scene.

    // Start is called before the first frame update
    IEnumerator Start()
    {
        // Delay is in scaled seconds, so a timeScale of 0 holds the load.
        yield return new WaitForSeconds(delay);

        // The scene name must match a scene in the build settings exactly.
        SceneManager.LoadScene("MainMenu");
    }
}
