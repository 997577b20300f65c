/*
 * Serves a reference form that pulls source order rows under the fixed key im_ckddtojkdd.
 * GetSourceData asks the non-transactional order facade for the rows matching a filter. Generate
 * then picks the chosen rows from the first loaded table and returns them, with the key, through
 * the task result.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Server.BusinessFacade;

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    /// <summary>
    /// 参照外单销单 
    /// </summary>
    public class ReferEXOrder : ReferBase
    {
        private const string mckey = "im_ckddtojkdd";

        /// <summary>
        /// Each access builds a new facade and binds the login context to it, so no facade instance
        /// is shared between calls.
        /// </summary>
        private OrderBF BF
        {
            get
            {
                OrderBF bf = new OrderBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }
        private NoTransOrderBF NoTransBF
        {
            get
            {
                NoTransOrderBF bf = new NoTransOrderBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }
        public ReferEXOrder()
        { }

        protected override string getMckey()
        {
            return mckey;
        }

        protected override DataSet GetSourceData(String filterString, bool showStyle)
        {
            return NoTransBF.GetReferSourceData(mckey, filterString, showStyle);
        }

        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Generate")]
        public override string Generate()
        {
            String mckey = this.task.GetProperty("MCKEY").ToString();
            int id = (int)this.Task.GetProperty("ID");
            string autoidlist = this.Task.GetProperty("AUTOIDS").ToString();

            // AUTOIDS is spliced directly into the Select filter, so it must already be a
            // parenthesised list: for example (3,5,8) gives autoid in (3,5,8).
            DataRow[] curDataRowList = data.Tables[0].Select("autoid in " + autoidlist);
            this.TaskResult.Add("SOURCEDATA", curDataRowList);
            this.TaskResult.Add("MCKEY", getMckey());
            return "OK";
        }




    }
}
