using UnityEngine;

/// <summary>
/// The player's wallet: money picked up goes to the coins the game counts and the shop spends.
/// </summary>
public class playerMoney : MonoBehaviour
{
    public void addMoney(int amount)
    {
        PlayerPrefs.SetInt("PLAYER_COINS", PlayerPrefs.GetInt("PLAYER_COINS") + amount);
    }
}
