using UnityEngine;

public class renkdegisttirme : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Color orange = Color.magenta;
        Color col2 = Color.yellow;
        Color col3 = Color.red;
        Color col4 = Color.red;
        Color yesil = Color.green;
        Color siyah = Color.black;
        // One roll picks the colour; 6 keeps the shape's own.
        int renk = Random.Range(0, 7);
        if (renk == 0)
        {
            this.gameObject.GetComponent<Renderer>().material.color = orange;
        }
        if (renk == 1)
        {
            this.gameObject.GetComponent<Renderer>().material.color = col2;
        }
        if (renk == 2)
        {
            this.gameObject.GetComponent<Renderer>().material.color = col3;
        }
        if (renk == 3)
        {
            this.gameObject.GetComponent<Renderer>().material.color = col4;
        }
        if (renk == 4)
        {
            this.gameObject.GetComponent<Renderer>().material.color = yesil;
        }
        if (renk == 5)
        {
            this.gameObject.GetComponent<Renderer>().material.color = siyah;
        }
    }
}
