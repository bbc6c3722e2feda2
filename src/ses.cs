using UnityEngine;

public class ses : MonoBehaviour {
	/// <summary>
	/// Static, so it survives scene loads and marks that one persistent background object already
	/// exists.
	/// </summary>
	static bool created = false;
    public GameObject arkaplan;
	void Awake () {

		// The first instance keeps its object across scenes; later copies destroy theirs so only
		// one background plays.
		if ( !created )
		{
			// this is the first instance - make it persist
			DontDestroyOnLoad( arkaplan ) ;
			created = true ;
		}
		else
		{
			// this must be a duplicate from a scene reload - DESTROY!
			Destroy( arkaplan ) ;
		}
       
    }

    /// <summary>
    /// Toggle handler that shows or hides this object to match the toggle state.
    /// </summary>
    public void deneme (bool ison)
	{
        if(ison)
        {
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
	}
}
