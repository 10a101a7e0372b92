// Stand-ins for the obfuscator's runtime hooks that Resource1's constructor calls: both are no-ops.
namespace EVMEVO
{
    internal partial class Resource1
    {
        static void crcfQu4BwDvHeNJY5vM(Resource1 instance)
        {
        }
    }
}

namespace cJxwT5Abi5ieaPFhYb
{
    internal static class VGBw0HDkD6ecRxNgrT
    {
        internal static void gWTYbo6zEaGPs()
        {
        }
    }
}
