/*
 * Refer form whose source rows come from an invoice facade created for "IM93", while the form
 * itself reports the key "IM90". GetData in ReferBase loads and caches those rows, and Generate
 * returns the rows the user selected from that cache.
 */
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Common.Interface;

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    public class ImFeeInvoiceToImUnFeeInvoice : ReferBase
    {
        private const string mckey = "IM90";

        /// <summary>
        /// A new facade is created through VoucherService on every access.
        /// </summary>
        IInvoiceBF BF { get { return VoucherService.CreateBF("IM93"); } }

        protected override string getMckey()
        {
            return mckey;
        }

        protected override DataSet GetSourceData(string filterString, bool showStyle)
        {
            return BF.GetReferSourceData(mckey, filterString, showStyle);
        }

        /// <summary>
        /// 生成[拒付未开票应付单]
        /// </summary>
        /// <returns>Task's Status</returns>
        [Task("Generate")]
        public override string Generate()
        {
            string MCKEY = task.GetProperty("MCKEY").ToString();
            int ID = (int)Task.GetProperty("ID");
            string sAUTOIDS = Task.GetProperty("AUTOIDS").ToString();
            // Rows come from data cached by GetData, so GetData must run first. AUTOIDS must be a
            // parenthesized list, for example "(3,7)" gives "autoid in (3,7)".
            DataRow[] sourceData = data.Tables[0].Select("autoid in " + sAUTOIDS);
            TaskResult.Add("SOURCEDATA", sourceData);
            TaskResult.Add("MCKEY", getMckey());
            return "OK";

        }
    }
}
