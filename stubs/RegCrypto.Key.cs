// Stand-in for RegCrypto's hidden key accessor: the key is a hidden string, so it is the string table
// stand-in's value (string.Empty); Encrypting pads it.
namespace EVMEVO.BaseClass
{
    public partial class RegCrypto
    {
        private static string mGetString_mStrs()
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(0);
        }
    }
}
