/*
 * On start, if the PlayerPrefs flag "savedagame" is 1, activates the reward button and its
 * background and asks the RewardManager on ShowAreward to show its popup; otherwise all three are
 * left untouched.
 */
using UnityEngine;
using ObraNor;

namespace ObraNor
{
    public class Checkifsavedshowreward : MonoBehaviour
    {

        public int savedagame;
        public GameObject RewardButton;
        public GameObject Background;
        public GameObject ShowAreward;

        // Use this for initialization
        void Start()
        {

            savedagame = PlayerPrefs.GetInt("savedagame");
            if (savedagame == 1)
            {
                RewardButton.SetActive(true);
                Background.SetActive(true);

                ShowAreward.GetComponent<RewardManager>().ShowPopup();

            }



        }

    }
}
