/*
 * Saves the chosen car number under the "secim" key, or returns to scene index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExampleCharacterSelector : MonoBehaviour
{
    public void arabasecimi (int secim)
    {
        PlayerPrefs.SetInt("secim", secim);

    }
    public void geri ()
    {
        Application.LoadLevel(0);
    }

}
