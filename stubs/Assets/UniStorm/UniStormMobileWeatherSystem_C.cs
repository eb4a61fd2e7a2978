// Stand-in for UniStorm's mobile weather system: the time of day and the weather that the survival
// scripts read. The scripts find it on the object named "UniStormSystemEditor". Nothing is drawn.
using UnityEngine;

/// <summary>
/// The clock is startTime, the hour of the day (0 to 24, the fraction being the minutes). It
/// advances with scaled game time, a whole day in dayLength minutes, so a paused game stops it
/// and setting startTime (as the bed does) moves it. hourCounter and minuteCounter read it.
/// weatherForecaster is an index into the weather list below; temperature takes the weather's at
/// once, and the rain and snow intensities move toward the weather's at weatherChangeSpeed.
/// </summary>
public class UniStormMobileWeatherSystem_C : MonoBehaviour
{
    /// <summary>One entry of the weather list: temperature in °F, rain and snow from 0 to 100.</summary>
    struct Weather
    {
        public readonly float Temperature;
        public readonly float Rain;
        public readonly float Snow;

        public Weather(float temperature, float rain, float snow)
        {
            Temperature = temperature;
            Rain = rain;
            Snow = snow;
        }
    }

    /// <summary>
    /// 0 clear, 1 partly cloudy, 2 cloudy, 3 foggy, 4 light rain, 5 rain, 6 thunderstorm,
    /// 7 light snow, 8 snow, 9 blizzard.
    /// </summary>
    static readonly Weather[] s_Weathers =
    {
        new Weather(72f, 0f, 0f),
        new Weather(68f, 0f, 0f),
        new Weather(62f, 0f, 0f),
        new Weather(56f, 0f, 0f),
        new Weather(55f, 30f, 0f),
        new Weather(52f, 70f, 0f),
        new Weather(50f, 100f, 0f),
        new Weather(32f, 0f, 30f),
        new Weather(25f, 0f, 70f),
        new Weather(15f, 0f, 100f),
    };

    /// <summary>The time of day in hours, 0 to 24; it advances every frame.</summary>
    public float startTime = 8f;

    /// <summary>Minutes of game time one whole day lasts.</summary>
    public float dayLength = 24f;

    /// <summary>The current weather: an index into the weather list.</summary>
    public int weatherForecaster;

    /// <summary>Rain and snow intensity change per second while they follow a new weather.</summary>
    public float weatherChangeSpeed = 20f;

    public float temperature;
    public float currentRainIntensity;
    public float currentSnowIntensity;

    /// <summary>The hour of the clock, 0 to 23.</summary>
    public int hourCounter
    {
        get { return (int)TimeOfDay() % 24; }
    }

    /// <summary>The minute of the clock's hour, 0 to 59.</summary>
    public int minuteCounter
    {
        get
        {
            float time = TimeOfDay();
            return Mathf.Min((int)((time - Mathf.Floor(time)) * 60f), 59);
        }
    }

    void Awake()
    {
        // The scene opens in its weather: no fade at the start.
        Weather weather = CurrentWeather();
        temperature = weather.Temperature;
        currentRainIntensity = weather.Rain;
        currentSnowIntensity = weather.Snow;
    }

    void Update()
    {
        if (dayLength > 0f)
            startTime = Mathf.Repeat(startTime + Time.deltaTime * 24f / (dayLength * 60f), 24f);

        Weather weather = CurrentWeather();
        float step = weatherChangeSpeed * Time.deltaTime;
        temperature = weather.Temperature;
        currentRainIntensity = Mathf.MoveTowards(currentRainIntensity, weather.Rain, step);
        currentSnowIntensity = Mathf.MoveTowards(currentSnowIntensity, weather.Snow, step);
    }

    float TimeOfDay()
    {
        return Mathf.Repeat(startTime, 24f);
    }

    Weather CurrentWeather()
    {
        return s_Weathers[Mathf.Clamp(weatherForecaster, 0, s_Weathers.Length - 1)];
    }
}
