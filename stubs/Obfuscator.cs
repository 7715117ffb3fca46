// Stand-in for the obfuscator's runtime that the shipped build carries: its string store and its
// start-up call. The store's data is not part of this source and is not recovered: x18ZyIKtY(n)
// gives "#" + n, never the hidden text. oMUtKWYz62h4s() does nothing.
namespace PRyNfW6mjuaTGj2S0j
{
    internal class x2e4SAFyXo7xT4t2H1
    {
        internal static string x18ZyIKtY(int n)
        {
            return "#" + n;
        }
    }
}

namespace LOES243EbYKmKmg9PG
{
    internal class GnrIWmdSCJyrvlrpKd
    {
        internal static void oMUtKWYz62h4s()
        {
        }
    }
}
