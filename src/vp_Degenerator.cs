/// <summary>
/// Cold damage: PlayerHealth1 turns it on while the player freezes at a temperature of 50 or
/// less, and while it is on it hurts the player over time, as the poison trap does, until death.
/// </summary>
public class vp_Degenerator : TrapDamagePlayer
{
}
