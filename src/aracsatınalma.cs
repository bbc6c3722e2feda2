/*
 * Runs a vehicle shop screen where ownership, the selected vehicle and the money balance are all
 * stored in PlayerPrefs. Start paints the saved selection green and calls renleri. renleri copies
 * each saved ownership flag into alındımı, colours the vehicle sprites and hides the price tags of
 * owned vehicles. fiyatlar gets a price and reads the vehicle from the "secim" key: it either
 * charges for and records that vehicle, or only selects it if already owned. It then repaints the
 * materials so the chosen one is green. Update keeps the balance label matching the "para" key
 * every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Vehicle shop. Slot N (2..17) maps to alındımı[N-2] and to mat[N-1]; vehicle 1 is always owned.
/// </summary>
public class aracsatınalma : MonoBehaviour {
    /// <summary>
    /// Sprites for vehicles 2 to 17 in order; renleri paints each one white when owned and black
    /// otherwise.
    /// </summary>
    public SpriteRenderer iki, üc, dö, bes, alt, ye, se, dok,
        on, onb, onik, onüc, ondört, onbes, onaltı, onyedi;
    /// <summary>
    /// Price tag objects for vehicles 2 to 17, in the same order as the sprites. Code here only
    /// ever hides them, so a hidden tag stays hidden while this component runs.
    /// </summary>
    public GameObject fiyatiki, fiyatüc, fiyatdört, fiyatbes, fiyataltı, fiyatyedi, fiyatsekiz, fiyatdokuz, fiyaton, fiyatonbir, fiyatoniki,
      fiyatonüc, fiyatondört, fiyatonbes, fiyatonaltı, fiyatonyedi;
	/// <summary>
	/// Label showing the "para" balance; Start, Update and fiyatlar all write to it.
	/// </summary>
	public Text parat;
	/// <summary>
	/// Materials indexed by vehicle number minus one. The selected vehicle's material is green and
	/// every other one is grey.
	/// </summary>
	public Material[] mat;
	/// <summary>
	/// Ownership per vehicle 2..17; renleri refills it from PlayerPrefs.
	/// </summary>
	public bool[] alındımı = new bool[16];
	
    private int fiyat1;
   
        
    /// <summary>
    /// Vehicle 1 costs nothing, so it is only selected and highlighted.
    /// </summary>
    public void birinciaraba()
	{
       

        // Saves vehicle 1 as the selection without touching "para" or any ownership flag.
        PlayerPrefs.SetInt("arac", 1);
		// Starts at 1 so mat[0], which is vehicle 1, is skipped here and set green below.
		for(int i = 1; i<mat.Length;i++)
		{
			mat[i].color = Color.gray;
		}
        mat[0].color = Color.green;
	}
	// Use this for initialization
	void Start () {
		// The selected vehicle's material turns green and the rest grey; index = "arac" - 1.
		for(int i = 0; i<mat.Length;i++)
		{
			// GetInt returns 0 when "arac" was never saved, which gives -1, so on a first run no
			// material turns green.
			if(i == PlayerPrefs.GetInt("arac")-1)
            {
				mat[i].color = Color.green;
			}
			else
            {
				mat[i].color = Color.gray;
			}
		}
		// Fills alındımı, which fiyatlar reads to decide between charging for a vehicle and only
		// selecting it.
		renleri();
		parat.text = PlayerPrefs.GetInt("para").ToString();
	}
	private void Update() {
        // Rereading every frame keeps the label in step with the stored balance, at the cost of
        // one PlayerPrefs read per frame.
        parat.text = PlayerPrefs.GetInt("para").ToString();
    }
	/// <summary>
	/// Buys the vehicle in "secim", or selects it if already owned. secim must be 2..17, or the
	/// index goes out of range.
	/// </summary>
	public void fiyatlar(int fiyat)
    {
       	// The vehicle comes from the "secim" key, not from the argument; fiyat is only the price.
       	// Example: secim 5 uses alındımı[3] and mat[4].
       	int secim = PlayerPrefs.GetInt("secim");
		int para = PlayerPrefs.GetInt("para");
		if (alındımı[secim-2] == false)
        {
            // If there is not enough money, nothing changes.
            if (para >= fiyat)
            {
				// Example: para 500, fiyat 300 and secim 4 set alındımı[2], save "arac" as 4 and
				// "para" as 200, and turn mat[3] green. A price equal to the balance is accepted
				// and leaves 0.
				alındımı[secim-2] = true; 
				PlayerPrefs.SetInt("arac",secim);
				PlayerPrefs.SetInt("para",para - fiyat);
				// The same repaint as Start: the new vehicle green, all others grey.
				for(int i = 0; i<mat.Length;i++)
				{
					if(i == secim-1)
					{
						mat[i].color = Color.green;
					
					}
					else
					{
						mat[i].color = Color.gray;
					}
				}
				// Writes the ownership flag to PlayerPrefs for every owned slot, not just the new
				// one, and hides its price tag.
				if (alındımı[0] == true)
				{
					// Each key name here must match the key renleri reads for the same slot, or
					// the purchase will not survive a reload.
					PlayerPrefs.SetInt("iki", 1);
					fiyatiki.SetActive(false);
				}
				if (alındımı[1] == true)
				{
					PlayerPrefs.SetInt("üc", 1);
                    fiyatüc.SetActive(false);
                }
				if (alındımı[2] == true)
				{
					PlayerPrefs.SetInt("dört", 1);
					fiyatdört.SetActive(false);
                }
				if (alındımı[3] == true)
				{
					PlayerPrefs.SetInt("bes", 1);
                    fiyatbes.SetActive(false);
                }
				if (alındımı[4] == true)
				{
					PlayerPrefs.SetInt("altı", 1);
                    fiyataltı.SetActive(false);
                }
				if (alındımı[5] == true)
				{
					PlayerPrefs.SetInt("yedi", 1);
                    fiyatyedi.SetActive(false);
                }
				if (alındımı[6] == true)
				{
					PlayerPrefs.SetInt("sekiz", 1);
                    fiyatsekiz.SetActive(false);
					
                }
				if (alındımı[7] == true)
				{
					PlayerPrefs.SetInt("dokuz", 1);
                    fiyatdokuz.SetActive(false);
                }
				if (alındımı[8] == true)
				{
					PlayerPrefs.SetInt("on", 1);
                    fiyaton.SetActive(false);
                }
				if (alındımı[9] == true)
				{
					PlayerPrefs.SetInt("onbir", 1);
                    fiyatonbir.SetActive(false);
                }
				if (alındımı[10] == true)
				{
					PlayerPrefs.SetInt("oniki", 1);
                    fiyatoniki.SetActive(false);
                }
				if (alındımı[11] == true)
				{
					PlayerPrefs.SetInt("onüc", 1);
                    fiyatonüc.SetActive(false);
                }
				if (alındımı[12] == true)
				{
					PlayerPrefs.SetInt("ondört", 1);
                    fiyatondört.SetActive(false);
                }
				if (alındımı[13] == true)
				{
					PlayerPrefs.SetInt("onbes", 1);
                    fiyatonbes.SetActive(false);
                }
				if (alındımı[14] == true)
				{
					PlayerPrefs.SetInt("onaltı", 1);
                    fiyatonaltı.SetActive(false);
                }
				if (alındımı[15] == true)
				{
					PlayerPrefs.SetInt("onyedi", 1);
                    fiyatonyedi.SetActive(false);
                }
				// Reloads from the keys just written, so the bought vehicle's sprite turns white
				// and alındımı stays in step with PlayerPrefs.
				renleri();
            }
        }
        else
        {
			// An already owned vehicle is only selected, with no charge.
			PlayerPrefs.SetInt("arac",secim);
			for(int i = 0; i<mat.Length;i++)
				{
					if(i == secim-1)
					{
						mat[i].color = Color.green;
					
					}
					else
					{
						mat[i].color = Color.gray;
					}
				}
    
        }
        
		// Shows the balance from before the purchase; Update replaces it with the current value on
		// the next frame.
		parat.text =  para.ToString();
    }

	/// <summary>
	/// Reads each vehicle's saved flag: owned ones show white with the price hidden, the rest show
	/// black. Flags are 1 for owned and 0 (unset) for not owned.
	/// </summary>
	public void renleri ()
	{
		 // Each block below repeats one pattern for one slot: key, sprite, alındımı index and
		 // price tag go together. Adding a vehicle means extending every list in the same order,
		 // including the matching block in fiyatlar.
		 if (PlayerPrefs.GetInt("iki") == 1)
        {
            iki.color = Color.white;
			alındımı[0] = true;
			fiyatiki.SetActive(false);

        }
        else
        {
            // This branch leaves the price tag as it is; only the sprite colour and the flag
            // change.
            iki.color = Color.black;
			alındımı[0] = false;
        }
        if (PlayerPrefs.GetInt("üc") == 1)
        {
            üc.color = Color.white;
			alındımı[1] = true;
			fiyatüc.SetActive(false);
        }
        else
        {
            üc.color = Color.black;
			alındımı[1] = false;
        }
        if (PlayerPrefs.GetInt("dört") == 1)
        {
            dö.color = Color.white;
			alındımı[2] = true;
			fiyatdört.SetActive(false);
        }
        else
        {
            dö.color = Color.black;
			alındımı[2] = false;
        }
        if (PlayerPrefs.GetInt("bes") == 1)
        {
            bes.color = Color.white;
			alındımı[3] = true;
			fiyatbes.SetActive(false);
        }
        else
        {
            bes.color = Color.black;
			alındımı[3] = false;
        }
        if (PlayerPrefs.GetInt("altı") == 1)
        {
            alt.color = Color.white;
			alındımı[4] = true;
			fiyataltı.SetActive(false);
        }
        else
        {
            alt.color = Color.black;
			alındımı[4] = false;
        }
        if (PlayerPrefs.GetInt("yedi") == 1)
        {
            ye.color = Color.white;
			alındımı[5] = true;
			fiyatyedi.SetActive(false);
        }
        else
        {
            ye.color = Color.black;
			alındımı[5] = false;
        }
        if (PlayerPrefs.GetInt("sekiz") == 1)
        {
            se.color = Color.white;
			alındımı[6] = true;
			fiyatsekiz.SetActive(false);
        }
        else
        {
            se.color = Color.black;
			alındımı[6] = false;
        }
        if (PlayerPrefs.GetInt("dokuz") == 1)
        {
            dok.color = Color.white;
			alındımı[7] = true;
			fiyatdokuz.SetActive(false);
        }
        else
        {
            dok.color = Color.black;
			alındımı[7] = false;
        }
        if (PlayerPrefs.GetInt("on") == 1)
        {
            on.color = Color.white;
 			alındımı[8] = true;
			fiyaton.SetActive(false);
       }
        else
        {
            on.color = Color.black;
			alındımı[8] = false;
        }
        if (PlayerPrefs.GetInt("onbir") == 1)
        {
            onb.color = Color.white;
			alındımı[9] = true;
			fiyatonbir.SetActive(false);
        }
        else
        {
            onb.color = Color.black;
			alındımı[9] = false;
        }
        if (PlayerPrefs.GetInt("oniki") == 1)
        {
            onik.color = Color.white;
			alındımı[10] = true;
			fiyatoniki.SetActive(false);
        }
        else
        {
            onik.color = Color.black;
 			alındımı[10] = false;
       }
        if (PlayerPrefs.GetInt("onüc") == 1)
        {
            onüc.color = Color.white;
			alındımı[11] = true;
			fiyatonüc.SetActive(false);
        }
        else
        {
            onüc.color = Color.black;
			alındımı[11] = false;
        }
        if (PlayerPrefs.GetInt("ondört") == 1)
        {
            ondört.color = Color.white;
			alındımı[12] = true;
			fiyatondört.SetActive(false);
        }
        else
        {
            ondört.color = Color.black;
			alındımı[12] = false;
        }
        if (PlayerPrefs.GetInt("onbes") == 1)
        {
            onbes.color = Color.white;
			alındımı[13] = true;
			fiyatonbes.SetActive(false);
        }
        else
        {
            onbes.color = Color.black;
 			alındımı[13] = false;
       }
        if (PlayerPrefs.GetInt("onaltı") == 1)
        {
            onaltı.color = Color.white;
			alındımı[14] = true;
			fiyatonaltı.SetActive(false);
        }
        else
        {
            onaltı.color = Color.black;
 			alındımı[14] = false;
       }
        // The last slot, vehicle 17, uses index 15, the end of the 16-entry alındımı array.
        if (PlayerPrefs.GetInt("onyedi") == 1)
        {
            onyedi.color = Color.white;
			alındımı[15] = true;
			fiyatonyedi.SetActive(false);
       }
        else
        {
            onyedi.color = Color.black;
			alındımı[15] = false;
        }

	}

 }
