// Stand-in for ObraNor's reward manager: it shows its reward popup.
using UnityEngine;

namespace ObraNor
{
    public class RewardManager : MonoBehaviour
    {
        /// <summary>The reward popup; shown by ShowPopup.</summary>
        public GameObject rewardPopup;

        public void ShowPopup()
        {
            if (rewardPopup != null)
                rewardPopup.SetActive(true);
        }
    }
}
