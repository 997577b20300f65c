/*
 * Defines a small holder that pairs a quantity string with a number string, and a refer-form
 * controller that serves source rows for the "IM90" key through the invoice facade built for
 * "IM91". GetSourceData fetches the rows through that facade. Generate does not query again: it
 * picks rows from the controller's already-loaded first table by the autoid list in the task. It
 * then returns those rows with the key to the downstream voucher.
 */
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Server.BusinessFacade;
using ADODB;
using System.Data;
using SelsaRo.U8.IM.Client.Generate;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Controllers.Service;

namespace SelsaRo.U8.IM.Client.Controllers
{
    public class InvoiceUnValue
    { 
        public string Quantity;
        public string  Num;
        public InvoiceUnValue(string quantity,string num)
        {
            this.Quantity = quantity;
            this.Num = num;
        }
    }
}

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    public class ImInvoiceToImUnInvoice : ReferBase
    {
        /// <summary>
        /// Returned by getMckey and also passed as the object key to GetReferSourceData, while the
        /// facade itself is created for "IM91".
        /// </summary>
        private  const string mckey = "IM90";

        /// <summary>
        /// Each access builds a new facade through VoucherService.CreateBF, which has the login
        /// context set on it.
        /// </summary>
        private IInvoiceBF BF
        {
            get
            {
                return VoucherService.CreateBF("IM91");
            }
        }

        public ImInvoiceToImUnInvoice() 
        {
            
        }

        protected override string getMckey()
        { 
            return mckey;
        }

        protected override DataSet GetSourceData(string filterString, bool showStyle)
        {
            return BF.GetReferSourceData(mckey, filterString, showStyle);
        }


        /// <summary>
        /// 获取数据给下游参照单据用,这个时候数据库还没有变化
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Generate")]
        public override string Generate()
        {
            string sMCKEY = this.task.GetProperty("MCKEY").ToString();
            // The cast needs the task's ID property to hold a boxed int; any other type throws.
            int myID = (int)this.Task.GetProperty("ID");
            string myAUTOIDS = this.Task.GetProperty("AUTOIDS").ToString();
            // AUTOIDS is appended straight after "in", so it must already be a bracketed list:
            // "(3,7)" gives the filter "autoid in (3,7)".
            DataRow[] sourceData = this.data.Tables[0].Select("autoid in " + myAUTOIDS);

            this.TaskResult.Add("SOURCEDATA", sourceData);
            this.TaskResult.Add("MCKEY", this.getMckey());

            return "OK";
        }


    }
}
