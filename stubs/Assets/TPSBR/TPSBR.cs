// Stand-in for the TPSBR asset: the scripts only name its namespaces.
namespace TPSBR
{
}

namespace TPSBR.UI
{
}
