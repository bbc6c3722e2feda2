using UnityEngine;

public class dönme : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Spins the object 40 degrees per second, independent of frame rate.
        transform.Rotate(0, 0, 40 * Time.deltaTime);
	}
}
