/*
 * Drains PlaneFuel by 2.5 units per second of scaled time and pushes the value to the PlaneFuel
 * status bar every frame.
 */
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class AirPlaneFuel : MonoBehaviour
    {
        public float PlaneFuel;
        public GameObject FuelLowWarning;

        public GameObject Airplane;

        public float maxPlaneFuel = 100;

        void Start()
        {

            UltimateStatusBar.UpdateStatus("PlaneFuel",PlaneFuel, maxPlaneFuel); //update fuel slider

        }

        void Update()
        {
            PlaneFuel -= Time.deltaTime * 2.5f;
            UltimateStatusBar.UpdateStatus("PlaneFuel",PlaneFuel, maxPlaneFuel); //update fuel slider

            // The warning is only ever switched on here and stays shown; starting from 100 fuel,
            // it appears after 34 seconds.
            if (PlaneFuel <= 15)
            {
                FuelLowWarning.SetActive(true);
            }

            // Keeps the stored fuel from going below zero.
            if (PlaneFuel <= 0)
            {
                PlaneFuel = 0;
            }
        }

    }
}
