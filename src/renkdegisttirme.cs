/*
 * Gives this object a random material colour from one roll when it starts.
 */
using UnityEngine;

public class renkdegisttirme : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // One roll picks the colour; 6 keeps the shape's own.
        int renk = Random.Range(0, 7);
        // Values 2 and 3 both give red, so red comes up 2 times in 7, while magenta, yellow, green
        // and black come up 1 in 7 each.
        if (renk == 0)
        {
            // Reading .material gives this renderer its own material copy, so recolouring this
            // shape leaves others that share the material unchanged.
            this.gameObject.GetComponent<Renderer>().material.color = Color.magenta;
        }
        if (renk == 1)
        {
            this.gameObject.GetComponent<Renderer>().material.color = Color.yellow;
        }
        if (renk == 2)
        {
            this.gameObject.GetComponent<Renderer>().material.color = Color.red;
        }
        if (renk == 3)
        {
            this.gameObject.GetComponent<Renderer>().material.color = Color.red;
        }
        if (renk == 4)
        {
            this.gameObject.GetComponent<Renderer>().material.color = Color.green;
        }
        if (renk == 5)
        {
            this.gameObject.GetComponent<Renderer>().material.color = Color.black;
        }
    }
}
