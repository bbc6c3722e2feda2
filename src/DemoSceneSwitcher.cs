/*
 * Loads the scene named in sceneToLoad when either the keypad Enter key or the main Return key is
 * released.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DemoSceneSwitcher : MonoBehaviour
{
    public string sceneToLoad; 
    // Update is called once per frame
	void Update ()
    { 
        if (Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp("return")) 
        { 
            SceneManager.LoadScene(sceneToLoad);
        } 
	}
}
