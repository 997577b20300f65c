// Module authorization of the framework core (see ModuleAuth.cs): whether the licence holds the group
// edition for a number of accounts. No licence server runs here: the licence is always refused.
namespace SelsaRo.U8.Framework.SecurityCommon
{
    public partial class ModuleAuth
    {
        /// <summary>
        /// The licence of the sub-system covers the group edition for accountCount accounts.
        /// </summary>
        public bool HasGroupEncrypt(string subId, short accountCount)
        {
            errDescript = "group edition licence of " + subId + " for " + accountCount + " accounts refused: no licence server";
            return false;
        }
    }
}
