/*
 * Turns on one of eight platform objects at random when the scene starts.
 */
using UnityEngine;

public class platformselecet : MonoBehaviour {

    public GameObject platfrom1,platfrom2,platfrom3,platfrom4,platfrom5,platfrom6,platfrom7,platfrom8;
	// Use this for initialization
	void Start () {
        // The upper bound of the int overload is exclusive, so the roll is 0 to 7 and each
        // platform has a 1 in 8 chance. Every value has a case, so exactly one platform is
        // activated here.
        switch (Random.Range(0, 8))
        {
            case 0:
                platfrom1.SetActive(true);
                break;
            case 1:
                platfrom2.SetActive(true);
                break;
            case 2:
                platfrom3.SetActive(true);
                break;
            case 3:
                platfrom4.SetActive(true);
                break;
            case 4:
                platfrom5.SetActive(true);
                break;
            case 5:
                platfrom6.SetActive(true);
                break;
            case 6:
                platfrom7.SetActive(true);
                break;
            case 7:
                platfrom8.SetActive(true);
                break;
        }
    }
	
}
