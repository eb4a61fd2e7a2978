/*
 * Hides the hit marker image half a second after it becomes visible. While the RawImage is active,
 * timeLeft counts down by frame time; once below zero the image is disabled and the timer set back
 * to 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckhitMarker : MonoBehaviour
{
    public GameObject hitMarker;

    public bool gothit;

    public float timeLeft = 0.5f;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

        if (hitMarker.GetComponent<RawImage>().IsActive())
        {

            timeLeft -= Time.deltaTime;

            if (timeLeft < 0)
            {

                hitMarker.GetComponent<RawImage>().enabled = false;

                timeLeft = 0.5f;
            }

        }
    }
}
