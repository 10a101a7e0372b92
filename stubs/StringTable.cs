// Stand-in for the obfuscator's hidden string table (btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9).
// The real table holds the program's hidden strings; they are not decoded or restored here, so every id
// gives string.Empty. This one file is linked into each assembly that calls the table, as an internal class.
namespace btFy13pd5uf4WC4h18
{
    internal static class kgbOBx7BanbFa22Hp9
    {
        internal static string ol99ukmDA(int id)
        {
            return string.Empty;
        }
    }
}
