/*
 * Destroys each colliding object tagged "kare", "yuvarlak" or "yıldız" and ignores collisions with
 * any other tag.
 */
using UnityEngine;

public class arkaduvaryoketme : MonoBehaviour {
    public Transform küp;
    
private void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "kare")
        {
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "yuvarlak")
        {
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "yıldız")
        {
            Destroy(col.gameObject);
        }
    }

}
