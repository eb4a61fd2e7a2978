using UnityEngine;

public class PlaySwimAnimation : MonoBehaviour
{
    public GameObject SwimmingArms;

    Vector3 currentPosition; //the object current position
    bool moving;

    void Start()
    {
        //current position 
        currentPosition = transform.position;
    }

    /// <summary>
    /// Any position change counts as moving, however small.
    /// </summary>
    void Update()
    {
       
        // Checking if the position of the object has changed
        if (transform.position != currentPosition)
        {
            // if it moves set to true
            moving = true;
            if (moving == true){
            // SwimmingArms needs an Animation holding a clip named Swimanim.
            SwimmingArms.GetComponent<Animation>()["Swimanim"].speed = 0.5f;
            SwimmingArms.GetComponent<Animation>().Play("Swimanim");
            }
        }
        else
        {
            moving = false;
            if (moving == false){
             SwimmingArms.GetComponent<Animation>().Stop("Swimanim");
            }
        }
        
    }

    /// <summary>
    /// Sampled after this frame's movement so the next Update compares against it.
    /// </summary>
    private void LateUpdate()
    {
        // updating the position for the next frame
        currentPosition = transform.position;
    }
}
