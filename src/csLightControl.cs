/*
 * Fades a light after a delay: once the elapsed time passes Delay, intensity drops by Down per
 * second and is clamped at 0.
 */
using UnityEngine;


public class csLightControl : MonoBehaviour
{
	public Light _lihgt;
	float _time = 0;
public float Delay = 0.5f;
public float Down = 1f;
	
	
	// Update is called once per frame
	void Update () 
	{
		_time += Time.deltaTime;
		
			if(_time>Delay)
			{
				if(_lihgt.intensity>0)
				{
						_lihgt.intensity -=Time.deltaTime * Down ;
				}
				if(_lihgt.intensity<=0)
				{
						_lihgt.intensity = 0;
				}
			}
	}
}
