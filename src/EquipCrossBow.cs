/*
 * Counts timeLeft down each frame. Once it falls below zero, it resets to 0.1, calls EquipCrossBow
 * on SpawnPos's UFPSControlFreak2Input, and deactivates Equipment.
 */
using UnityEngine;

public class EquipCrossBow : MonoBehaviour
{
    public GameObject Equipment;
    public GameObject SpawnPos;

    public float timeLeft = 0.1f;

    void Start()
    {
        
    }

    void Update()
    {
        timeLeft -= Time.deltaTime;

        if (timeLeft < 0)
        {
            timeLeft = 0.1f;

            SpawnPos.GetComponent<UFPSControlFreak2Input>().EquipCrossBow();
            Equipment.SetActive(false);
        }
    }
}
