using System.Text.RegularExpressions;
using UFIDA.U8.UAP.Services.BizDAE;

namespace UFIDA.U8.UAP.Common
{
    /// <summary>The databases of a signed-in account, as SqlClient connection strings.</summary>
    public class ConnStrUtil
    {
        /// <summary>The account's metadata database UFMeta_&lt;account&gt;, on the server of its data database.</summary>
        public static string GetMetaDBConnStr(string ufDataConnStr, string accID)
        {
            string net = new RegexUtil().GetNetDBConnStr(ufDataConnStr);
            return Regex.Replace(net, "(initial catalog|database)=[^;]*", "Initial Catalog=UFMeta_" + accID, RegexOptions.IgnoreCase);
        }
    }
}
