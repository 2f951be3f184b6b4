// Stand-in for the licence manager: it holds no licence, so every check is refused and the
// program stays in its demo mode.
namespace m1
{
    public class M1
    {
        public M1(string product, int flag, int n)
        {
        }

        /// <summary>
        /// Always 0: a refusal (only 2 or 3 would mean licensed).
        /// </summary>
        public int V()
        {
            return 0;
        }
    }
}
