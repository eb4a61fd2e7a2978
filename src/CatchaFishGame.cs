using UnityEngine;

public class CatchaFishGame : MonoBehaviour
{
    public GameObject[] objectPool; // array of objects in the pool
    private int currentIndex; // index of the currently active object
    public GameObject Catch;
    public bool FishCaught = false;
    /// <summary>
    /// Int Random.Range excludes the max, so any index can come up, even the current one, which
    /// then stays active.
    /// </summary>
    public void NewRandomObject()
    {
        int newIndex = Random.Range(0, objectPool.Length); // pick a random index
        objectPool[currentIndex].SetActive(false); // deactivate the current object
        currentIndex = newIndex; // update the current index
        objectPool[currentIndex].SetActive(true); // activate the new object
    }

    float elapsedTime = 0.0f;
    float repeatTime = 10f;

    /// <summary>
    /// currentIndex is kept, so the next pick hides that button again.
    /// </summary>
    public void disableButtons(){
      foreach (GameObject obj in objectPool)
      {   
        obj.SetActive(false);
      }

    }

    public void CatchFish(){
      FishCaught = true;
    }


    /// <summary>
    /// Subtracting keeps the overshoot, e.g. 10.3 s leaves 0.3 s.
    /// </summary>
    void Update()
    {
        // Add the time that has passed since the last frame to the elapsed time
        elapsedTime += Time.deltaTime;
        
        // If the elapsed time has exceeded the repeat time, reset the elapsed time
        if (elapsedTime >= repeatTime)
        {

            // Subtract the repeat time from the elapsed time to keep track of any leftover time
            elapsedTime -= repeatTime;
        }
    }

}
