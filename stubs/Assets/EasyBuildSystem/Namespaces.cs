// Stand-in for Easy Build System's namespaces that the scripts name only in their usings;
// a namespace needs a type to exist in an assembly.
namespace EasyBuildSystem.Scripts.Addons.Selection
{
    internal static class NamespaceMarker
    {
    }
}

namespace EasyBuildSystem.Scripts.Components.Prefab
{
    internal static class NamespaceMarker
    {
    }
}
