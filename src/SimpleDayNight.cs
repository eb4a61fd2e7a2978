/*
 * Switches between day and night on each release of F2, and every frame eases the scene light's
 * intensity, fog density, fog colour and reflection intensity toward the chosen set. The skybox is
 * swapped at once, while the other values approach their targets gradually.
 */
using UnityEngine;

public class SimpleDayNight : MonoBehaviour
{

    [Header("Base Settings")]
    public Light SceneLight;
    public Color DayFogColor;
    public Material DaySkybox;

    [Header("Night Settings")]
    public float NightIntensity;
    public float NightReflectionIntensity;
    public Color NightFogColor;
    public Material NightSkybox;
    public float LerpTime = 15;


    [Header("Day Settings")]
    public float DayIntensity = 1f;
    public float DayFogDensity = 0.015f;
    public float DayReflectionIntensity = 1f;
    public float NightFogDensity = 0.05f;
    /// <summary>
    /// Starts in day, so the first F2 release begins the fade to night.
    /// </summary>
    private bool InDay = true;

    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.F2))
        {
            InDay = !InDay;
        }

        if (InDay)
        {
            // t is LerpTime × deltaTime: with 15 at 60 fps each value moves a quarter of the way
            // per frame, and below 15 fps Lerp's clamp makes it jump straight to the target.
            SceneLight.intensity = Mathf.Lerp(SceneLight.intensity, DayIntensity, LerpTime * Time.deltaTime);
            RenderSettings.skybox = DaySkybox;
            RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, DayFogDensity, LerpTime * Time.deltaTime);
            RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, DayFogColor, LerpTime * Time.deltaTime);
            RenderSettings.reflectionIntensity = Mathf.Lerp(RenderSettings.reflectionIntensity, DayReflectionIntensity, LerpTime * Time.deltaTime);
        }
        else
        {
            SceneLight.intensity = Mathf.Lerp(SceneLight.intensity, NightIntensity, LerpTime * Time.deltaTime);
            RenderSettings.skybox = NightSkybox;
            RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, NightFogDensity, LerpTime * Time.deltaTime);
            RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, NightFogColor, LerpTime * Time.deltaTime);
            RenderSettings.reflectionIntensity = Mathf.Lerp(RenderSettings.reflectionIntensity, NightReflectionIntensity, LerpTime * Time.deltaTime);
        }
    }
}
