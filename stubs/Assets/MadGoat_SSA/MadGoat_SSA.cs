// Stand-in for the MadGoat_SSA asset: the scripts only name its namespace.
namespace MadGoat_SSA
{
}
