/*
 * When two objects with the same shape tag ("kare" or "yuvarlak") collide, spawns that shape's
 * burst effect where the other object is and destroys it. An object touching "bosluk" destroys
 * itself.
 */
using UnityEngine;

public class patlatma : MonoBehaviour {

    public GameObject karepatlama;
    public GameObject yuvarlakpatlama;

   private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "kare" && gameObject.tag =="kare")
        {
            Instantiate(karepatlama, col.transform.position, col.transform.rotation);
            Destroy(col.gameObject);
        }
        if(col.gameObject.tag == "yuvarlak" && gameObject.tag == "yuvarlak")
        {
            Instantiate(yuvarlakpatlama, col.transform.position, col.transform.rotation);
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "bosluk")
        {
            Destroy(gameObject);
        }

    }
}
