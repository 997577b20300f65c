/*
 * Maps the property names cFree1 to cFree10 to fixed id strings through two parallel arrays.
 */
namespace SelsaRo.U8.WELNOREN.DP
{
    internal sealed class UserDefineIDConvertor
    {
        static readonly string[] __name = new string[] { "cFree1", "cFree2", "cFree3", "cFree4", "cFree5", "cFree6", "cFree7", "cFree8", "cFree9", "cFree10" };
        static readonly string[] __id = new string[] { "20", "21", "28", "29", "30", "31", "32", "33", "34", "35" };

        private UserDefineIDConvertor()
        {
        }

        /// <summary>
        /// Matching is case-sensitive and goes by position: "cFree3" is at index 2 and gives "28";
        /// any other name, null included, gives "00".
        /// </summary>
        public static string ConvertToId(string name)
        {
            for (int i = 0; i < __name.Length; i++)
            {
                if (__name[i] == name)
                {
                    return __id[i];
                }
            }
            return "00";
        }
    }

}
