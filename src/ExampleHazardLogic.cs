/*
 * Hurts and launches a body that enters the trigger. A collider named "Player" whose
 * ExamplePlayerHealth is not dead loses 10 to 29 health, and MovePlayer pushes its rigidbody along
 * the hazard's up axis.
 */
using UnityEngine;
using System.Collections;

public class ExampleHazardLogic : MonoBehaviour
{
    private Transform myTransform;
	
    void Start ()
    {
        myTransform = GetComponent<Transform>();
    }
	
    private void OnTriggerEnter(Collider collider) 
    {
        if (collider.name == "Player")
        {
            ExamplePlayerHealth playerHealth = collider.GetComponent<ExamplePlayerHealth>();
			
            if (playerHealth.isDead)
                return;
			
            playerHealth.ReduceHealth(Random.Range(10,30));
            StartCoroutine("MovePlayer", collider.attachedRigidbody);
        }
    }
	
    IEnumerator MovePlayer(Rigidbody playerRig)
    {
        float elapsed = 0f;
		
        // elapsed grows by 3.5 times the frame time, so the push at 7.5 units per second lasts
        // about 1 / 3.5 ≈ 0.29 s before velocity is zeroed.
        while (elapsed < 1f)
        {
            playerRig.velocity = myTransform.up * 7.5f;
            yield return null;
            elapsed += Time.deltaTime * 3.5f;
        }
		
        playerRig.velocity = Vector3.zero;
		
        yield return new WaitForSeconds(1f);
    }
}
