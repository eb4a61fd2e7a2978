using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{

    private Animation Elven_Idle;
    private Animation Elven_walk;
    private Animation Elven_Run;
    private Animation Elven_jump_runing;

    public Animator Johns3rdPlayerController;
    public Rigidbody rbody;



    private float inputH;
    private float inputV;
    
    private bool run;
   

    // Use this for initialization
    void Start()
    {
        Johns3rdPlayerController = GetComponent<Animator>();
        rbody = GetComponent<Rigidbody>();

        run = false;

    }

    // Update is called once per frame
    void Update()
    {


        inputH = Input.GetAxis("Horizontal");
        inputV = Input.GetAxis("Vertical");

        Johns3rdPlayerController.SetFloat("inputH", inputH);
        Johns3rdPlayerController.SetFloat("inputV", inputV);

        // The forward speed factor is 50 and the sideways factor is 20, scaled by the fixed physics
        // step, not the frame time, so the speed is the same at any frame rate. At the default step
        // of 0.02, full forward input gives a velocity of 1.
        float velocityX = inputH * 20f * Time.fixedDeltaTime;
        float velocityZ = inputV * 50f * Time.fixedDeltaTime;

        // Sideways movement is allowed only while moving forward. Because vertical velocity is
        // forced to 0 here, the player also loses gravity and upward motion.
        if(velocityZ <= 0 )
        {
            velocityX = 0;
        } else if (run)
        {
            velocityX *= 3;
            velocityZ *= 3;
        }

        rbody.velocity = new Vector3(velocityX, 0f, velocityZ);




    }
}
