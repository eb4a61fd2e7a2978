using UnityEngine;

/// <summary>
/// One damage tick per TickRate seconds after DelayAfterDamage seconds free of other damage; at
/// zero health the player dies.
/// </summary>
public class Freezing : MonoBehaviour
{
    /// <summary>
    /// Must hold vp_FPPlayerDamageHandler, PlayerVitalsExample and Freezing; a missing one throws
    /// when health reaches zero.
    /// </summary>
    public GameObject AdvancedPlayerMobile;
	//------------------------------------- FIELDS ---------------------------------------------------------
	// this delay is added to the next allowed tick time every time the player is damaged, ensuring
	// that the tick damage doesn't participate in the damage hysteresis, but has to wait for the player to
	// not take damage for a while before it is allowed to start working
	public float DelayAfterDamage = 5.0f;

	// how quickly the tick will wait before applying damage again
	public float TickRate = 1.0f;

	// how much damage each tick does
	public float TickAmount = -0.1f;

	// keep track on when will the next tick be allowed to happen
	protected float m_NextAllowedTickTime = 0;

	// keep track of when the last tick hit, so that its own damage is not taken for damage from elsewhere
	protected float m_LastTickTime = -1;

	// registry of cached damage handler
	protected vp_FPPlayerDamageHandler m_DamageHandler;

	protected bool m_TriedGetDamageHandler = false;

	// the damage handler registry, holding the cached reference for the first tick
	public vp_FPPlayerDamageHandler DamageHandler
	{
		get
		{
			// check for uninitialized damage handler
			if (!m_TriedGetDamageHandler && m_DamageHandler == null)
			{
				// search for the damage handler in the parent (root)
				m_DamageHandler = transform.root.GetComponentInChildren<vp_FPPlayerDamageHandler>();
				m_TriedGetDamageHandler = true;
			}

			return m_DamageHandler;
		}
	}

	//--------------------------- UPDATE -------------------------------------------------------------------

	/// <summary>
	/// called by the MonoBehaviour once per rendered frame
	/// </summary>
	protected void Update()
	{
		// check for illegal values
		if (DamageHandler == null)
		{
			Debug.LogError("Error (" + this + ") This component requires a DamageHandler. Disabling self.");
			enabled = false;
			return;
		}
		if (DamageHandler.CurrentHealth <= 0)
        {
			DamageHandler.CurrentHealth = 0;
            AdvancedPlayerMobile.GetComponent<vp_FPPlayerDamageHandler>().Die();
			AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().enabled = false;
			// Turning this component off stops further ticks after death.
			AdvancedPlayerMobile.GetComponent<Freezing>().enabled = false;
			return;
		}

		// for easier comparison of timestamps
		float currentTime = Mathf.Abs(Time.time);

		// if we have taken any damage lately, other than the last tick's own
		if (Mathf.Abs(currentTime - Mathf.Abs(DamageHandler.LastDamageTime)) < 0.1f && DamageHandler.LastDamageTime != m_LastTickTime)
		{
			// Every frame within 0.1 s of a hit resets this; a hit at t=20.0 keeps ticks away
			// until t=25.0 or later.
			m_NextAllowedTickTime = Time.time + DelayAfterDamage;
			return;
		}

		// check if the tick should be applied yet
		if (Time.time < m_NextAllowedTickTime)
		{
			return;
		}

		// update next tick time
		m_NextAllowedTickTime = Time.time + TickRate;

		// if in multiplayer, only apply the damage on the master controller
		if (vp_Gameplay.IsMaster)
		{
			// decrease health to avoid hysteresis cycle (ADD => MAX_HEALTH => DO_NOTHING => LOOP)
			DamageHandler.CurrentHealth -= Mathf.Max(0, TickAmount);
		}

		// apply damage through regular damaging
		m_LastTickTime = Time.time;
		DamageHandler.Damage(1f);

		// notify other players
		if (vp_Gameplay.IsMultiplayer && vp_Gameplay.IsMaster)
		{
			// With the default TickAmount of -0.1, both this shared value and the master's health
			// cut are 0; Damage(1f) is applied whether or not this is the master.
			vp_GlobalEvent<Transform, Transform, float>.Send("TransmitDamage", transform.root,
				transform.root, -Mathf.Max(0, TickAmount));
		}
	}
}
