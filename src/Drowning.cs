using UnityEngine;

/// <summary>
/// Deals damage every TickRate seconds once no other damage has landed for DelayAfterDamage
/// seconds; ends the player's life at zero health.
/// </summary>
public class Drowning : MonoBehaviour
{
	/// <summary>
	/// Required: the zero-health branch reads vp_FPPlayerDamageHandler, PlayerVitalsExample and
	/// Drowning from it and throws if any is missing.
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

	/// <summary>
	/// Set after the first search, so a missing handler is looked up only once rather than every
	/// frame.
	/// </summary>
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
			AdvancedPlayerMobile.GetComponent<Drowning>().enabled = false;
			return;
		}
		// for easier comparison of timestamps
		float currentTime = Mathf.Abs(Time.time);

		// if we have taken any damage lately, other than the last tick's own
		if (Mathf.Abs(currentTime - Mathf.Abs(DamageHandler.LastDamageTime)) < 0.1f && DamageHandler.LastDamageTime != m_LastTickTime)
        {
			// A hit at t=20.0 means ticks resume no earlier than t=25.0 with the default 5 s
			// delay.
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
			// The shared amount -Mathf.Max(0, TickAmount) is 0 for the default -0.1, as is the
			// master's direct health cut; Damage(1f) still runs whether or not this is the master.
			vp_GlobalEvent<Transform, Transform, float>.Send("TransmitDamage", transform.root,
				transform.root, -Mathf.Max(0, TickAmount));
		}
	}
}
