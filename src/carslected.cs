/*
 * Shows the car saved under the "arac" preference by activating the matching one of seventeen
 * objects when the scene starts. Nothing is deactivated here, so the other cars keep whatever
 * active state they start the scene with.
 */
using UnityEngine;

public class carslected : MonoBehaviour {
    /// <summary>
    /// The field number matches the stored value, from arac1 for 1 to arac17 for 17.
    /// </summary>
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
    // Use this for initialization
    void Start () {
		// GetInt gives 0 for a missing key. Like any value outside 1 to 17, 0 falls to the default
		// and shows arac1; a stored 18 also shows arac1.
		switch(PlayerPrefs.GetInt("arac"))
        {
            case 1:
                arac1.SetActive(true);
                break;
            case 2:
                arac2.SetActive(true);
                break;
            case 3:
                arac3.SetActive(true);
                break;
            case 4:
                arac4.SetActive(true);
                break;
            case 5:
                arac5.SetActive(true);
                break;
            case 6:
                arac6.SetActive(true);
                break;
            case 7:
                arac7.SetActive(true);
                break;
            case 8:
                arac8.SetActive(true);
                break;
            case 9:
                arac9.SetActive(true);
                break;
            case 10:
                arac10.SetActive(true);
                break;
            case 11:
                arac11.SetActive(true);
                break;
            case 12:
                arac12.SetActive(true);
                break;
            case 13:
                arac13.SetActive(true);
                break;
            case 14:
                arac14.SetActive(true);
                break;
            case 15:
                arac15.SetActive(true);
                break;
            case 16:
                arac16.SetActive(true);
                break;
            case 17:
                arac17.SetActive(true);
                break;
            default:
                arac1.SetActive(true);
                break;

        }
		
	}
}
