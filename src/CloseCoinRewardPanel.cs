using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts down and hides the coin reward panel on its own after timeLeft seconds, then resets the
/// timer to 5, as closing it by hand does.
/// </summary>
public class CloseCoinRewardPanel : MonoBehaviour
{
    public GameObject ShowCoinsPanel;
    public float timeLeft = 5.0f;

    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        // Time.deltaTime scales with Time.timeScale, so this countdown stops while the game is
        // paused.
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0.0f)
        {
            timeLeft = 5.0f;
            ShowCoinsPanel.SetActive(false);
        }
    }


    public void close()
    {
        timeLeft = 5.0f;
        ShowCoinsPanel.SetActive(false);
    }

}
