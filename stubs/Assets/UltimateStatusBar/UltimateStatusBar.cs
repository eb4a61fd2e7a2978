// Stand-in for Ultimate Status Bar: a named bar on the HUD (vitals, fuel, loading) that the
// scripts set through the static UltimateStatusBar.UpdateStatus(name, current, max).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A bar registers under statusName when it wakes (a bar under an inactive object waits until it
/// is shown). UpdateStatus sets every registered bar of that name: its fill (current / max, 0 to
/// 1) goes to statusImage's fillAmount and its value, rounded, to statusText.
/// </summary>
public class UltimateStatusBar : MonoBehaviour
{
    static readonly List<UltimateStatusBar> s_Bars = new List<UltimateStatusBar>();

    /// <summary>The name the scripts set this bar by.</summary>
    public string statusName = "";

    /// <summary>The filled image that shows the bar; may be empty.</summary>
    public Image statusImage;

    /// <summary>The text that shows the value; may be empty.</summary>
    public Text statusText;

    /// <summary>The value last set.</summary>
    public float currentValue;

    /// <summary>The maximum last set.</summary>
    public float maxValue = 100f;

    /// <summary>How full the bar is, 0 to 1.</summary>
    public float fillAmount = 1f;

    void Awake()
    {
        if (!s_Bars.Contains(this))
            s_Bars.Add(this);
    }

    void OnDestroy()
    {
        s_Bars.Remove(this);
    }

    /// <summary>Sets the bars registered under statusName to current out of max.</summary>
    public static void UpdateStatus(string statusName, float current, float max)
    {
        s_Bars.RemoveAll(bar => bar == null);
        foreach (UltimateStatusBar bar in s_Bars.ToArray())
            if (bar.statusName == statusName)
                bar.SetStatus(current, max);
    }

    void SetStatus(float current, float max)
    {
        currentValue = current;
        maxValue = max;
        fillAmount = max > 0f ? Mathf.Clamp01(current / max) : 0f;
        if (statusImage != null)
            statusImage.fillAmount = fillAmount;
        if (statusText != null)
            statusText.text = Mathf.RoundToInt(current).ToString();
    }
}
