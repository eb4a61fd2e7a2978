using UnityEngine;

/// <summary>
/// Deals periodic damage once the player has gone DelayAfterDamage seconds unharmed, and ends the
/// player's life at zero health.
/// </summary>
public class Dehidrated : MonoBehaviour
{
	/// <summary>
	/// Must be assigned and carry vp_FPPlayerDamageHandler and PlayerVitalsExample, or the
	/// zero-health branch throws on a null component.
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
        // This branch returns, so no tick follows the death in the same frame.
        if (DamageHandler.CurrentHealth <= 0)
        {
			DamageHandler.CurrentHealth = 0;
            AdvancedPlayerMobile.GetComponent<vp_FPPlayerDamageHandler>().Die();
            AdvancedPlayerMobile.GetComponent<PlayerVitalsExample>().enabled = false;
			AdvancedPlayerMobile.GetComponent<Dehidrated>().enabled = false;
			return;
		}
		// for easier comparison of timestamps
		float currentTime = Mathf.Abs(Time.time);

        // if we have taken any damage lately, other than the last tick's own
        if (Mathf.Abs(currentTime - Mathf.Abs(DamageHandler.LastDamageTime)) < 0.1f && DamageHandler.LastDamageTime != m_LastTickTime)
        {
            // Each frame within 0.1 s of a hit pushes this back; a hit at t=20.0 holds ticks until
            // at least t=25.0 with the default delay.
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
			// Sends -Mathf.Max(0, TickAmount), which is 0 with the default -0.1, as is the
			// master's direct health cut; Damage(1f) above runs whether or not this is the master.
			vp_GlobalEvent<Transform, Transform, float>.Send("TransmitDamage", transform.root,
				transform.root, -Mathf.Max(0, TickAmount));
		}
	}
}
