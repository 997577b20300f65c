/*
 * Refer-form controller for the "IM23" key, backed by CreditBF. GetSourceData fetches candidate
 * rows through the facade. Generate then selects from the already-loaded first table by the autoid
 * list in the task and returns those rows with the key.
 */
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Client.Generate;
using System.Data;
using SelsaRo.U8.IM.Server.BusinessFacade;

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    public class ImOrderToImCredit : ReferBase
    {
        private const string mckey = "IM23";


        /// <summary>
        /// A new CreditBF is built and given the login context on every access.
        /// </summary>
        private CreditBF BF
        {
            get
            {
                CreditBF myBF = new CreditBF();
                LoginProductContext.SetContext(myBF);
                return myBF;
            }
        }


        public ImOrderToImCredit()
        { }

        protected override  string getMckey()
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
            // ID must be a boxed int, or the cast throws.
            int myID = (int)this.Task.GetProperty("ID");
            string myAUTOIDS = this.Task.GetProperty("AUTOIDS").ToString();
            // AUTOIDS must already be bracketed, for example "(3,7)", because it is appended
            // directly after "in".
            DataRow[] sourceData = this.data.Tables[0].Select("autoid in " + myAUTOIDS);

            this.TaskResult.Add("SOURCEDATA", sourceData);
            this.TaskResult.Add("MCKEY", this.getMckey());

            return "OK";
        }


    }
}
