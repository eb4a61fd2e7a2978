// Stand-in for Easy Build System's detection API, which the manager hands out fresh on every read.
namespace EasyBuildSystem.Scripts.Components.Detection
{
    /// <summary>Holds no state, so a new one per read carries nothing over.</summary>
    public class EbsDetection
    {
    }
}
