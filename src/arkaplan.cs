/*
 * Makes this object follow a selected vehicle in the X/Y plane. Start reads the saved "arac"
 * choice once and caches the matching object's transform. LateUpdate then moves this object to
 * that transform's position plus an offset every frame, while keeping its own depth.
 */
using UnityEngine;
using UnityEngine.UI;
public class arkaplan : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when the "arac" key has never been saved, so a fresh install takes the
        // default branch.
        switch (PlayerPrefs.GetInt("arac"))
        {

            case 1:
                target = arac1.transform;
                break;

            case 2:
                target = arac2.transform;
                break;

            case 3:
                target = arac3.transform;
                break;

            case 4:
                target = arac4.transform;
                break;

            case 5:
                target = arac5.transform;
                break;
            case 6:
                target = arac6.transform;
                break;

            case 7:
                target = arac7.transform;
                break;

            case 8:
                target = arac8.transform;
                break;
            case 9:
                target = arac9.transform;
                break;
            case 10:
                target = arac10.transform;
                break;

            case 11:
                target = arac11.transform;
                break;

            case 12:
                target = arac12.transform;
                break;
            case 13:
                target = arac13.transform;
                break;
            case 14:
                target = arac14.transform;
                break;
            case 15:
                target = arac15.transform;
                break;
            case 16:
                target = arac16.transform;
                break;
            case 17:                
                target = arac17.transform;
                break;
            // Covers 0 and any value outside 1 to 17, falling back to the first vehicle.
            default:
                target = arac1.transform;
                break;


        }
    }

    /// <summary>
    /// Assigned only in Start. LateUpdate reads it each frame, relying on Unity calling Start
    /// before the first LateUpdate.
    /// </summary>
    private Transform target;
    /// <summary>
    /// Only the x and y of this offset take effect, because LateUpdate overwrites z.
    /// </summary>
    public Vector3 offset;

    public GameObject arac1;
    public GameObject arac2;
    public GameObject arac3;
    public GameObject arac4;
    public GameObject arac5;
    public GameObject arac6;
    public GameObject arac7;
    public GameObject arac8;
    public GameObject arac9;
    public GameObject arac10;
    public GameObject arac11;
    public GameObject arac12;
    public GameObject arac13;
    public GameObject arac14;
    public GameObject arac15;
    public GameObject arac16;
    public GameObject arac17;

    /// <summary>
    /// LateUpdate runs after all Update calls in the frame, so the target has already moved by the
    /// time this reads its position.
    /// </summary>
    void LateUpdate()
    {

        Vector3 temp = target.position + offset;
        // For example, a target at (3, 4, 0) with offset (1, 2, 5) and this object at z = -10
        // gives (4, 6, -10).
        temp.z = transform.position.z;
        transform.position = temp;
    }
}
