/*
 * Makes the camera follow one of seventeen car objects at a fixed offset. Start reads the "arac"
 * preference, activates the car with that number and takes its transform as the follow target.
 * LateUpdate then moves the camera to the target plus the offset each frame, after the car has
 * moved.
 */
using UnityEngine;

public class Kamera : MonoBehaviour {
    public GameObject arac1,arac2,arac3,arac4,arac5,arac6,arac7,arac8,arac9,arac10,arac11,arac12,arac13,arac14,arac15,arac16,arac17;

	void Start()
	{
        // GetInt returns 0 when "arac" was never saved; in that case no car is activated here, but
        // the switch below still targets arac1.
        int arac = PlayerPrefs.GetInt("arac");
        if (arac == 1)
        {
            arac1.SetActive(true);
        }
        if (arac == 2)
        {
            arac2.SetActive(true);
        }
        if (arac == 3)
        {
            arac3.SetActive(true);
        }
        if (arac == 4)
        {
            arac4.SetActive(true);
        }
        if (arac == 5)
        {
            arac5.SetActive(true);
        }
        if (arac == 6)
        {
            arac6.SetActive(true);
        }
        if (arac == 7)
        {
            arac7.SetActive(true);
        }
        if (arac == 8)
        {
            arac8.SetActive(true);
        }
        if (arac == 9)
        {
            arac9.SetActive(true);
        }
        if (arac == 10)
        {
            arac10.SetActive(true);
        }
        if (arac == 11)
        {
            arac11.SetActive(true);
        }
        if (arac == 12)
        {
            arac12.SetActive(true);
        }
        if (arac == 13)
        {
            arac13.SetActive(true);
        }
        if (arac == 14)
        {
            arac14.SetActive(true);
        }
        if (arac == 15)
        {
            arac15.SetActive(true);
        }
        if (arac == 16)
        {
            arac16.SetActive(true);
        }
        if (arac == 17)
        {
            arac17.SetActive(true);
        }
        // Values 1 to 17 pick the matching car; anything else, for example 0 or 18, falls to the
        // default and follows arac1.
        switch (arac)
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
            default:
                target = arac1.transform;
                break;
        }
    }
    /// <summary>
    /// Assigned only in Start, so LateUpdate relies on Start having run and on the chosen car field
    /// being set in the scene.
    /// </summary>
    private Transform target;
	public Vector3 offset;
	
	void LateUpdate()
	{
		Vector3 pos = target.position + offset;
		// The camera keeps its own depth, so only x and y follow the car. Example: target (10, 2,
		// 0), offset (3, 1, -10) and camera z -10 give (13, 3, -10).
		pos.z = transform.position.z;
		transform.position = pos;
	}
}
