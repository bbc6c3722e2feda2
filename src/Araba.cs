/*
 * Drives a physics car from four button handlers and keeps its score, flight counter and obstacle
 * spawning in step with it. The button handlers set the sag and sol flags. FixedUpdate reads those
 * flags: on the ground they push the car along its own right axis, and in the air they spin it.
 * The collision callbacks keep isGrounded current. Touching an object tagged "bosluk" calls
 * aramenu.oyunbitti, which reads skor and zamanıgönder back from this component.
 */
using UnityEngine;
using UnityEngine.UI;
public class Araba : MonoBehaviour
{
	/// <summary>
	/// Static, so the value is shared and outlives a scene reload; Start sets it back to 0 for each
	/// new run.
	/// </summary>
	public static float zaman = 0;
    private bool move;
    private bool isGrounded;
    public Rigidbody2D rb;
    public GameObject baslangıc;
	public int skor,yüksekskor;
	public Text skortext;
    public bool sag,sol;
  
	public GameObject fligth;
	public Text flightime;
    float timeLeft ;
    public GameObject kamersabit;
	private float timer;
	public Transform olusturma;
	public GameObject yuvarlak,kare;
	public Transform arkaduvar;
    public float speed = 20;
    public float rotationSpeed = 2;
		void Start()
	{
		zaman = 0;
	}


    void FixedUpdate()
    {
		// While the run is live and the left button is not held, the score is the straight-line
		// distance from the start marker, truncated: 37.8 units gives 37.
		if(FindObjectOfType<aramenu>().öldü == false && sol.Equals(false))
		{
			skor = (int)Vector2.Distance(baslangıc.transform.position, gameObject.transform.position);
			
		}
		// Both branches show yüksekskor, which only rises, so the label keeps the furthest
		// distance even if the car rolls back.
		if(skor > yüksekskor)
		{
			yüksekskor = skor;
			skortext.text = yüksekskor.ToString();
		}
		else
		{
			skortext.text = yüksekskor.ToString();
		}

        if (sag)
        {
			timer+= Time.deltaTime;
			// While the right button is held, olustur runs about once every 0.1 s of held time.
			if(timer > 0.1)
			{
				timer=0;
				olustur();
			}
			
			

        }
        if (!isGrounded)
        {
			if (sag) {
				// In the air, the buttons spin the car instead of pushing it; the spin rate is
				// capped at 500 degrees per second either way.
				rb.AddTorque (rotationSpeed * Time.fixedDeltaTime * 200.0f);
			} else if (sol) {

				rb.AddTorque (rotationSpeed * Time.fixedDeltaTime * -200.0f);
			}
				
            timeLeft += (Time.deltaTime);
            // The counter appears only after 0.4 s of continuous air time, so small bumps do not
            // show it. zaman keeps adding up across flights, while landing hides the counter and
            // restarts the 0.4 s delay.
            if (timeLeft >= 0.4f)
            {
                fligth.SetActive(true);
				zaman += Time.deltaTime;
				flightime.text = ((int)(zaman*8)).ToString("f0");
				
            }

            if (rb.angularVelocity > 500)
            {
                rb.angularVelocity = 500;
            }
            if (rb.angularVelocity < -500)
            {
                rb.angularVelocity = -500;
            }
			

        }
        else
        {
            fligth.SetActive(false);
            timeLeft = 0;

			if (sag) {
				rb.AddForce (transform.right * (speed * Time.fixedDeltaTime * 200.0f));
			} else if (sol) {

				rb.AddForce (transform.right * (speed * Time.fixedDeltaTime * -200.0f));
			}

        }
			
    }
	public int  zamanıgönder()
	{
		// The display's own formula: 2.9 s gives 23, as shown in flight.
		return (int)(zaman * 8);
	}

	private void OnCollisionEnter2D(Collision2D col) {
		if(col.gameObject.tag == "bosluk" )
		{
			FindObjectOfType<aramenu>().oyunbitti();
		}
		else if(col.gameObject.tag == "kare" || col.gameObject.tag == "yuvarlak")
		{

		}
		else
		{
			// Contacts tagged "kare" or "yuvarlak" leave isGrounded as it is here, though
			// OnCollisionStay2D still sets it for every contact that lasts.
			isGrounded = true;
		}
	}
	void OnCollisionStay2D()
    {
        isGrounded = true;
    }
    public void sagbas()
    {
        sag = true;
    }
    public void sagcek()
    {
        sag = false;
    }
	public void solbas()
	{
		sol = true;
	}
	
    public void olustur()
    {
		if(sol.Equals(false))
		{
			arkaduvar.position = new Vector3(gameObject.transform.position.x-45,0,0);
			olusturma.position = new Vector3(gameObject.transform.position.x+95,20,0);
			// Range(0,10) yields 0 to 9, so each call has a 1 in 10 chance of a circle, a 1 in 10
			// chance of a square, and otherwise spawns nothing.
			int rastgele = Random.Range(0,10);
			switch (rastgele)
			{
				case 2:
                    Instantiate(yuvarlak, olusturma.transform.position, olusturma.transform.rotation);
					break;	
					case 3:
				Instantiate(kare, olusturma.transform.position, olusturma.transform.rotation);
				break;
			}
					


		}
    }
	public void solcek()
	{
		sol = false;
	}

	private void OnCollisionExit2D(Collision2D col) {
		// The end of any contact marks the car airborne until an Enter or Stay callback sets
		// isGrounded again.
		isGrounded = false;
	}
  

}
