/*
 * Toggles a Light from a key read through ControlFreak2, with sounds and particles, and drains a
 * charge value while lit. Each frame the toggle is handled first, then the light is enabled and
 * drained, then charge is clamped and mapped to a target brightness in tenths. GkBattery raises
 * the charge from outside.
 */
using UnityEngine;
using ControlFreak2;

[RequireComponent (typeof (AudioSource))]
public class GkFlashlight : MonoBehaviour
{
	public AudioClip onSound;
	public AudioClip offSound;
	public ParticleSystem lightDust;
	public ParticleSystem otherParticles;
	public KeyCode onOffKey = KeyCode.F;
	public bool useBattery = true;
	public float dechargeRate = 300f;
	public float batteryPercentage = 100f;
	public float maxBattery = 500f;
	private bool on;
	private float timer;

	void Update ()
	{
		Light lightComp = GetComponent<Light> ();
		// Seconds since the last toggle; a key press counts only once this reaches 0.2.
		timer += Time.deltaTime;
		if (CF2Input.GetKeyDown (onOffKey)) 
		{ //Using CF2 for this since I use it, but you can remove this and use Input.GetKeyDown
			if (timer >= 0.2f) 
			{ //Prevents input spamming (trying to turn the flashlight on and off very fast), changing "0.2f" to a higher value will increase this delay
				if (dechargeRate > 0f) 
				{ //Prevents the flashlight from being turned on if dechargeRate = 0
					on = !on;
					if (on) 
					{ 
						GetComponent<AudioSource> ().PlayOneShot (onSound);
						if (lightDust) 
						{
							lightDust.Play ();
						} 
						if (otherParticles) 
						{
							otherParticles.Play ();
						}
						on = true;
					} 
					else 
					{ 
						GetComponent<AudioSource> ().PlayOneShot (offSound);
						if (lightDust) 
						{
							lightDust.Stop ();
						} 
						if (otherParticles) 
						{
							otherParticles.Stop ();
						}
						on = false;
					}
					timer = 0;
				}
			}
		}
		if (on) 
		{ 
			lightComp.enabled = true;
			if (useBattery) 
			{
				// Drain per second is 100 / dechargeRate, so the default 300 gives about 0.33 per
				// second and 100 charge lasts 300 seconds.
				batteryPercentage -= Time.deltaTime * (100f / dechargeRate);
			}
		} 
		else 
		{ 
			lightComp.enabled = false;
		}
		// Clamping after the drain keeps charge at zero or above and caps pickups, e.g. 450 + 120
		// with max 500 stays 500.
		batteryPercentage = Mathf.Clamp (batteryPercentage, 0, maxBattery);
		if (useBattery) 
		{
			if (batteryPercentage == 0f)
			{
				// Empty charge forces the light off and restores intensity 1 for the next time it
				// is charged; clearing timer also delays the next toggle by 0.2 s.
				on = false;
				timer = 0f;
				if (lightDust)
				{
					lightDust.Stop ();
				}
				if (otherParticles)
				{
					otherParticles.Stop ();
				}
				lightComp.intensity = 1f;
				lightComp.enabled = false;
			}
			else if (batteryPercentage > 0f && batteryPercentage < 10f) 
			{
				// Each band eases intensity toward its tenth by a Time.deltaTime fraction per
				// frame, e.g. charge 45 targets 0.5. Exact multiples of ten and values above 100
				// fall in no band and leave intensity as it is.
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.1f, Time.deltaTime);
			} 
			else if (batteryPercentage > 10f && batteryPercentage < 20f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.2f, Time.deltaTime);
			} 
			else if (batteryPercentage > 20f && batteryPercentage < 30f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.3f, Time.deltaTime);
			} 
			else if (batteryPercentage > 30f && batteryPercentage < 40f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.4f, Time.deltaTime);
			} 
			else if (batteryPercentage > 40f && batteryPercentage < 50f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.5f, Time.deltaTime);
			} 
			else if (batteryPercentage > 50f && batteryPercentage < 60f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.6f, Time.deltaTime);
			} 
			else if (batteryPercentage > 60f && batteryPercentage < 70f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.7f, Time.deltaTime);
			} 
			else if (batteryPercentage > 70f && batteryPercentage < 80f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.8f, Time.deltaTime);
			}
			else if (batteryPercentage > 80f && batteryPercentage < 90f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 0.9f, Time.deltaTime);
			} 
			else if (batteryPercentage > 90f && batteryPercentage <= 100f) 
			{
				lightComp.intensity = Mathf.Lerp (lightComp.intensity, 1f, Time.deltaTime);
			}
		}
	}
}
