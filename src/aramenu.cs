/*
 * Runs the pause and game-over menus and pays out coins. Pausing shows aramenu2, hides the arrow
 * buttons and sets timeScale to 0. oyunbitti shows the results, adds the score plus the flight
 * value to "para", and one second later freezes time through aa.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class aramenu : MonoBehaviour {
	public GameObject aramnu;
	public GameObject aramenu2,sag,sol;
	private static int tıklamaadeti = 0;
	public bool öldü;
	public Text  yüksekskor, ucus,toplam;
	public GameObject ayarlarbutonu,yazı1,yazı2;
	private int anlıkpara;
	void Start()
	{
		// Reset here because game over and the pause menu leave timeScale at 0, and a reloaded
		// scene would otherwise start frozen.
		Time.timeScale = 1;
		// The balance is read only here, and oyunbitti adds to this stored copy rather than
		// re-reading the preference.
		anlıkpara = PlayerPrefs.GetInt("para");
	}
	public void aramanuyuac ()
	{
        aramenu2.SetActive(true);
		sag.SetActive(false);
		sol.SetActive(false);
		Time.timeScale = 0;

	}
	public void devamet ()
	{
        aramenu2.SetActive(false);
		sag.SetActive(true);
		sol.SetActive(true);
		Time.timeScale = 1;
	}

	public void oyunbitti() {
		öldü = true;
		yazı1.SetActive(false);
		yazı2.SetActive(false);
		ayarlarbutonu.SetActive(false);
		sag.SetActive(false);
		sol.SetActive(false);
        aramnu.SetActive(true);
		yüksekskor.text = FindObjectOfType<Araba>().skor.ToString();
		int skor = FindObjectOfType<Araba>().skor;
		int  zaman = FindObjectOfType<Araba>().zamanıgönder();
		// A flight value of exactly 8 is shown and paid as 0.
		if (zaman == 8)
		{
			zaman = 0;
		}
		int topla = skor + zaman;
		ucus.text = zaman.ToString();
		toplam.text = topla.ToString();
		PlayerPrefs.SetInt("para", topla + anlıkpara);
		Debug.Log(PlayerPrefs.GetInt("para"));
		// Invoke waits one second of game time, so the result panel is shown while physics still
		// runs, and aa freezes it afterwards.
		Invoke("aa",1f);
		this.GetComponent<aramenu>().enabled = false;
    }
	public void tekrarla()
	{
		
		Application.LoadLevel(1);

	}

	public void anamanuyuac()
	{
		Application.LoadLevel(0);

	}

	public void aa()
	{
		Time.timeScale = 0;
	}
}
