// Stand-in for UniStorm's clock: it counts the hours that pass on the weather system's clock (on
// the object named "UniStormSystemEditor") while the player is awake. When they reach wakingDay
// (16 by default), it calls Tired() once on the PlayerVitalsExample of the player, found by its name
// "AdvancedPlayerMobile" (a driver is tagged "Truck"). Nothing is drawn.
using UnityEngine;

/// <summary>
/// hour counts the clock hours passed since the last ResetHour. While sleeping is set the count
/// stands still; the player's vitals set it on falling asleep and call ResetHour on waking.
/// </summary>
public class UniStorm_Clock_C : MonoBehaviour
{
    public bool sleeping;

    /// <summary>Clock hours counted since the last ResetHour.</summary>
    public int hour;

    /// <summary>Hours awake after which the player is tired.</summary>
    public int wakingDay = 16;

    UniStormMobileWeatherSystem_C m_WeatherSystem;
    int m_LastHour = -1;

    void Update()
    {
        if (m_WeatherSystem == null)
        {
            GameObject system = GameObject.Find("UniStormSystemEditor");
            if (system == null)
                return;
            m_WeatherSystem = system.GetComponent<UniStormMobileWeatherSystem_C>();
            if (m_WeatherSystem == null)
                return;
        }

        int now = m_WeatherSystem.hourCounter;
        int before = hour;
        if (m_LastHour >= 0 && now != m_LastHour && !sleeping)
            hour += (now - m_LastHour + 24) % 24;
        m_LastHour = now;
        if (before < wakingDay && hour >= wakingDay)
            GameObject.Find("AdvancedPlayerMobile").GetComponent<PlayerVitalsExample>().Tired();
    }

    /// <summary>Starts the count again from 0 at the clock's present hour.</summary>
    public void ResetHour()
    {
        hour = 0;
        m_LastHour = m_WeatherSystem != null ? m_WeatherSystem.hourCounter : -1;
    }
}
