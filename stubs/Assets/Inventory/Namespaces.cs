// Stand-in for the inventory asset's namespaces, which the scripts name only in their usings;
// a namespace needs a type to exist in an assembly.
namespace UltimateInventory
{
    internal static class NamespaceMarker
    {
    }
}

namespace UltimateInventory.Demo
{
    internal static class NamespaceMarker
    {
    }
}
