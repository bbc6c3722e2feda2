using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Networking.Types;

/// <summary>
/// Networked car controls. Only the local player's instance applies force or torque from its button
/// flags, and only that instance ends the game through aramenu.oyunbitti on touching "bosluk". As
/// in Araba, being on the ground or in the air decides between push and spin, but here with a
/// factor of 400 in place of 200.
/// </summary>
public class net_araba : NetworkBehaviour
{
    private bool move;
    private bool isGrounded;
    public Rigidbody2D rb;

    public bool sag, sol;
    public float speed = 20;
    public float rotationSpeed = 2;
   
    public override void OnStartLocalPlayer()
    {
        // Runs only on the owning client, so only the player's own car is drawn black on that
        // player's screen.
        GetComponent<Renderer>().material.color = Color.black;
    }
    void FixedUpdate()
    {
        if (!isLocalPlayer)
        {
            return;
        }
        if (!isGrounded)
        {
            if (sag)
            {
                rb.AddTorque(rotationSpeed * Time.fixedDeltaTime * 400.0f);
            }
            else if (sol)
            {

                rb.AddTorque(rotationSpeed * Time.fixedDeltaTime * -400.0f);
            }



            // Spin is clamped to ±500 degrees per second after the torque is added, so holding a
            // button beyond that rate adds nothing.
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
            if (sag)
            {
                rb.AddForce(transform.right * (speed * Time.fixedDeltaTime * 400));
            }
            else if (sol)
            {

                rb.AddForce(transform.right * (speed * Time.fixedDeltaTime * -400));
            }
        }

        

    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // Remote copies ignore collisions, so another player's car touching "bosluk" does not end
        // this client's game.
        if (!isLocalPlayer)
        {
            return;
        }
        if (col.gameObject.tag == "bosluk")
        {
            FindObjectOfType<aramenu>().oyunbitti();
        }
        else
        {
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

    public void solcek()
    {
        sol = false;
    }

    void OnCollisionExit2D(Collision2D col)
    {
        isGrounded = false;
    }
}
