using System.Data;
using System.Text.RegularExpressions;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Resources;

namespace UFIDA.U8.Portal.MTC.Common
{
    public class MTCUtil
    {
        /// <summary>
        /// The window message by which the message loader asks the message center's control, on its own thread, to
        /// redraw after a refresh (WParam 0) or to remind of new messages (WParam 1).
        /// </summary>
        public const int UF_REFRESHMESSAGE = 0x0400 + 0x0101;

        /// <summary>The message of a row of the message list; null when the row holds none.</summary>
        public static IMessage GetMessage(object dataItem)
        {
            DataRowView row = dataItem as DataRowView;
            if (row == null || !row.DataView.Table.Columns.Contains(MessageFilterUtil.MessageColumn))
                return null;
            return row[MessageFilterUtil.MessageColumn] as IMessage;
        }

        public static string GetUrgentMulitString(UrgentEnum urgent)
        {
            switch (urgent)
            {
                case UrgentEnum.High:
                    return Others.UrgentType_High;
                case UrgentEnum.Lower:
                    return Others.UrgentType_Lower;
                default:
                    return Others.UrgentType_Common;
            }
        }

        /// <summary>The signed-in account's database, as SqlClient takes it.</summary>
        public static string GetUFDataDBConnStr(clsLogin login)
        {
            return Regex.Replace(login.GetLoginInfo().ConnString, "provider=[^;]*;?", "", RegexOptions.IgnoreCase);
        }
    }
}
