/*
 * Makes a rigidbody bounce. Unity gravity is switched off, and FixedUpdate applies GlobalGravity
 * times GravityScale as acceleration instead. Touching something while airborne sets the
 * animator's Ground flag and queues one upward velocity change of speed, which the next Update
 * applies. Leaving contact clears Ground.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    public Rigidbody player;
    private bool isForce;
    public float speed = 250.0f;
    private Animator anim;
    private bool ground;
    public float GravityScale = 1.0F;
    public static float GlobalGravity = -9.8f;   
    void Start()
    {
        player = GetComponent<Rigidbody>();
        player.useGravity = false;
        anim = GetComponent<Animator>();
    }
    void FixedUpdate()
    {
        Vector3 gravity = GlobalGravity * GravityScale * Vector3.up;
        player.AddForce(gravity, ForceMode.Acceleration);
        
    }
    void Force()
    {
        isForce = false;
        player.AddForce(Vector3.up * speed, ForceMode.VelocityChange);
    }

    void Update()
    {
        if (isForce)
        {
            Force();
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if (!ground)
        {
            ground = true;
            anim.SetBool("Ground", ground);
            // This runs only on entry from the airborne state, so a second collider touched while
            // grounded queues no extra bounce.
            isForce = true;
        }
    }
    void OnCollisionExit(Collision col)
    {
        ground = false;
        anim.SetBool("Ground", ground);
    }    
}
