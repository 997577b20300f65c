/*
 * Serves a lookup that picks source rows for a reference form under one fixed key. GetSourceData
 * fetches the candidate rows through a new non-transactional order facade. Generate then filters
 * rows the base class already holds by the ids the client selected, and returns them together with
 * the same key.
 */
using System.Data;
using SelsaRo.U8.Framework.UIProcess;

using SelsaRo.U8.Framework.BizBase;

using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Client.Controllers;

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    /// <summary>
    /// 采购计划来源参照
    /// </summary>
    public class ReferMRP : ReferBase
    {

        /// <summary>
        /// The same key goes to the facade query and comes back from getMckey, so the fetched data
        /// and the generated result carry matching keys.
        /// </summary>
        private const string mckey = "im_mrptojkdd";




        /// <summary>
        /// Each read creates a new facade and applies the login context to it, so no facade state
        /// is shared between calls.
        /// </summary>
        private OrderBF BF
        {
            get
            {
                OrderBF tempBF = new OrderBF();
                LoginProductContext.SetContext(tempBF);
                return tempBF;
            }
        }

        private NoTransOrderBF NoTransBF
        {
            get
            {
                NoTransOrderBF tempBF = new NoTransOrderBF();
                LoginProductContext.SetContext(tempBF);
                return tempBF;
            }
        }

        protected override string getMckey()
        {
            return mckey;
        }

        protected override DataSet GetSourceData(string filterString, bool showStyle)
        {
            return NoTransBF.GetReferSourceData(mckey, filterString, showStyle);
        }
        /// <summary>
        /// 参照生成
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Generate")]
        public override string Generate()
        {

            string mcKey = task.GetProperty("MCKEY").ToString();
            string autoIds = Task.GetProperty("AUTOIDS").ToString();

            // autoIds is pasted straight into the IN clause, so it must already be a bracketed
            // list such as (3,7,9). Rows come from the first table of data, so that dataset must
            // be loaded before Generate runs.
            DataRow[] rows = data.Tables[0].Select("demandid in " + autoIds);

            TaskResult.Add("SOURCEDATA", rows);
            TaskResult.Add("MCKEY", getMckey());

            return "OK";
        }
    }
}
