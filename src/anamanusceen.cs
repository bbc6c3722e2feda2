/*
 * Menu buttons: basla loads scene index 1, and arabalar loads scene index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class anamanusceen : MonoBehaviour {
    public GameObject ayarlar;

	public void basla ()
	{
		
			Application.LoadLevel(1);
		
	}
	public void arabalar ()
	{
		Application.LoadLevel(2);
	}
   
	
}
