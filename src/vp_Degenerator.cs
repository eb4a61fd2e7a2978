/// <summary>
/// Cold damage: PlayerHealth1 turns it on while the player freezes at a temperature of 50 or
/// less, and while it is on it hurts the player over time, as the poison trap does, until death.
/// </summary>
public class vp_Degenerator : TrapDamagePlayer
{
	/// <summary>
	/// The trap's Update; at death it kills the player, stops the vitals and turns poisioned off,
	/// and then this turns itself off too, as Freezing does, so it does not kill again every frame.
	/// </summary>
	new protected void Update()
	{
		bool dead = DamageHandler != null && DamageHandler.CurrentHealth <= 0;
		base.Update();
		if (dead)
			enabled = false;
	}
}
