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
        // Each check rolls a fresh number, so several colours can apply one after another and the
        // last matching one wins; sometimes no colour is set.
        if (Random.Range(0, 7) == 0)
        {
            this.gameObject.GetComponent<Renderer>().material.color = orange;
        }
        if (Random.Range(0, 7) == 1)
        {
            this.gameObject.GetComponent<Renderer>().material.color = col2;
        }
        if (Random.Range(0, 7) == 2)
        {
            this.gameObject.GetComponent<Renderer>().material.color = col3;
        }
        if (Random.Range(0, 7) == 3)
        {
            this.gameObject.GetComponent<Renderer>().material.color = col4;
        }
        if (Random.Range(0, 7) == 4)
        {
            this.gameObject.GetComponent<Renderer>().material.color = yesil;
        }
        if (Random.Range(0, 7) == 5)
        {
            this.gameObject.GetComponent<Renderer>().material.color = siyah;
        }
    }
}
