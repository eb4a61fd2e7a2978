// Stand-in for Standard Assets' cross-platform input and utility scripts: the scripts only name
// their namespaces.
namespace UnityStandardAssets.CrossPlatformInput
{
}

namespace UnityStandardAssets.Utility
{
}
