/*
 * Holds public inspector values named TruckX/Y/Z and PlayerX/Y/Z with their r-prefixed
 * counterparts, plus ffood, water, wwarmth, ddryness and stamina; the Start and newgame methods
 * have empty bodies.
 */
using UnityEngine;

	public class DeleteGameData : MonoBehaviour
	{
		public int isgameloadedfrommenu;

		public int savedagame;

		public float TruckX;

		public float TruckY;

		public float TruckZ;

		public float rTruckX;

		public float rTruckY;

		public float rTruckZ;

		public float PlayerX;

		public float PlayerY;

		public float PlayerZ;

		public float rPlayerX;

		public float rPlayerY;

		public float rPlayerZ;

		public float ffood;

		public float water;

		public float wwarmth;

		public float ddryness;

		public float stamina;

		private void Start()
		{
		}

		public void newgame()
		{
		}
	}
