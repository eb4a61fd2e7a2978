// Stand-in for the VolumetricFogAndMist asset: the scripts only name its namespace.
namespace VolumetricFogAndMist
{
}
