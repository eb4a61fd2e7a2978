/// <summary>
/// The ocean's swimming volume: the game's own copy of vp_SwimmingTrigger, which ActivateOcean
/// turns on and off against the fresh-water one.
/// </summary>
public class SwimTriggerOcean : vp_SwimmingTrigger
{
}
