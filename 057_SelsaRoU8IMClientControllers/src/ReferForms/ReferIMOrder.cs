/*
 * Reference form that offers purchase order source rows under the key "im_ordertoarrival". It
 * supplies that key, and the rows loaded through NoTransArrivalBF, by overriding ReferBase.
 * Generate then selects from the loaded table the rows whose autoid the front end chose and
 * returns them with the key.
 */
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;
using SelsaRo.U8.IM.Common;
using static SelsaRo.U8.IM.Common.OperationType;
using SelsaRo.U8.IM.Common.Interface;
using System;
using System.Data;

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
	/// <summary>
	/// 系统名称：核算系统
	/// 功能描述：IM采购订单参照
	/// </summary>
    public class ReferIMOrder : ReferBase
    {
        private const string mckey = "im_ordertoarrival";
        #region Private properties

        /// <summary>
        /// Builds a new NoTransArrivalBF on each access and sets the login context through its
        /// IContextContainer view.
        /// </summary>
        private INoTransArrivalBF NoTransBF
        {
            get
            {
                INoTransArrivalBF nt = new NoTransArrivalBF();
                LoginProductContext.SetContext(nt as IContextContainer);
                return nt;
            }
        } 
	    #endregion

        public ReferIMOrder()
        {
        }

        protected override string getMckey()
        {
            return mckey;
        }

        protected override DataSet GetSourceData(string filterString, bool showStyle)
        {
            // The filter string and display style are passed on unchanged, together with this
            // form's fixed key.
            return this.NoTransBF.GetReferSourceData(mckey, filterString, showStyle);
        }
        /// <summary>
        /// 将选中的源单记录生成目标单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Generate")]
        public override string Generate()
        {
            // This local mckey hides the constant; it is read from the task and echoed back
            // unchanged.
            string mckey = task.GetProperty("MCKEY").ToString();
			int intidproperty = ((Int32)Task.GetProperty("ID"));
			string autoid = Task.GetProperty("AUTOIDS").ToString();

			// AUTOIDS must be a parenthesized list, for example "(3,5)", which gives the filter
			// "autoid in (3,5)". The rows come from the first table of the already loaded data.
			DataRow[] selectedSourceData
                = this.data.Tables[0].Select("autoid in " + autoid);
            this.TaskResult.Add("SOURCEDATA", selectedSourceData);
            this.TaskResult.Add("MCKEY", mckey);
            return "OK";
        }
    }
}
