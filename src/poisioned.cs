/// <summary>
/// Food and water poisoning: PlayerHealth1 turns it on for a while after bad food or water, and
/// while it is on it hurts the player over time, as the poison trap does, until death.
/// </summary>
public class poisioned : TrapDamagePlayer
{
}
