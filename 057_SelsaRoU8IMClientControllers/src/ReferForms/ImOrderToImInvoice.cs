/*
 * Refer form that lists source rows for template IM23 and passes the chosen rows on for voucher
 * generation. Source data comes from the invoice facade created for IM90. Generate selects rows
 * from the loaded table by autoid and returns them with the IM23 key.
 */
using System.Data;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.Interface;


namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    /// <summary> 
    /// ImOrderToImInvoice 的摘要说明。
    /// </summary>
	public class ImOrderToImInvoice : ReferBase
    {
        #region constructure

        /// <summary>
        /// 初始化类 <see cref="ImOrderToImInvoice"/> 的新实例.
        /// </summary>
		public ImOrderToImInvoice() : base()
		{
		}

        #endregion

        const string mckey = "IM23";

        #region override member
        /// <summary>
        /// 模板标识码
        /// </summary>
        /// <returns></returns>
        protected override string getMckey()
        {
            return mckey;
        }

        protected override DataSet GetSourceData(string filterString, bool showStyle)
        {
            return BF.GetReferSourceData(mckey, filterString, showStyle);
        }

        #endregion

        /// <summary>
        /// VoucherService creates a new facade on each read.
        /// </summary>
        private IInvoiceBF BF
        {
            get
            {
                //先用销售开票来替代，因为读取到的表头表体一样
                return VoucherService.CreateBF("IM90");
            }
        }
        /// <summary>
        /// 参照生单
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Generate")]
        public override string Generate()
        {
            //传入的单据格式
            string mckey = task.GetProperty("MCKEY").ToString();

            //获取单据头
            int id = (int)Task.GetProperty("ID");

            //参照生单 传入的AUTOIDS
            string autoids = Task.GetProperty("AUTOIDS").ToString();
            // AUTOIDS is appended directly after "autoid in", so it must already be a
            // parenthesised list such as "(3,7)" for DataTable.Select to parse it.
            DataRow[] sourceDatas = data.Tables[0].Select(@"autoid in " + autoids);
            TaskResult.Add("SOURCEDATA", sourceDatas);
            // The MCKEY written to the result is the constant IM23 from getMckey, not the MCKEY
            // value read from the task.
            TaskResult.Add("MCKEY", getMckey());
            return "OK";
        }

	}
}
