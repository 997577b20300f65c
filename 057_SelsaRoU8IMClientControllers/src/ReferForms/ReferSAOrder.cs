/*
 * Refer form keyed "im_xsddtojkdd" that lists sales-order source rows through NoTransOrderBF. It
 * then hands the rows the user selected to the generating screen.
 */
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Server.BusinessFacade;

namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    public class ReferSAOrder : ReferBase
    {
        private const string mckey = "im_xsddtojkdd";

        SelsaRo.U8.IM.Server.BusinessFacade.OrderBF BF { get { SelsaRo.U8.IM.Server.BusinessFacade.OrderBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.OrderBF(); LoginProductContext.SetContext(bf); return bf; } }

        /// <summary>
        /// Source rows are read through this facade. Like BF, it is rebuilt with the login context
        /// on every access.
        /// </summary>
        SelsaRo.U8.IM.Server.BusinessFacade.NoTransOrderBF NoTransBF { get { SelsaRo.U8.IM.Server.BusinessFacade.NoTransOrderBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.NoTransOrderBF(); LoginProductContext.SetContext(bf); return bf; } }

        protected override string getMckey()
        {
            return mckey;
        }

        protected override DataSet GetSourceData(string filterString, bool showStyle)
        {
            // The form's own key is passed, so the facade selects the data for this refer type.
            return NoTransBF.GetReferSourceData(mckey, filterString, showStyle);
        }

        /// <summary>
        /// 生成[进口入库单]
        /// </summary>
        /// <returns>Task's Status</returns>
        [Task("Generate")]
        public override string Generate()
        {
            string MCKEY = task.GetProperty("MCKEY").ToString();
            int ID = (int)Task.GetProperty("ID");
            string sAUTOIDS = Task.GetProperty("AUTOIDS").ToString();
            // Selection works on the rows GetData cached. AUTOIDS must be a parenthesized ID list
            // to form a valid IN expression.
            DataRow[] sourceData = data.Tables[0].Select("autoid in " + sAUTOIDS);
            TaskResult.Add("SOURCEDATA", sourceData);
            // The key returned comes from this class, not from the MCKEY property.
            TaskResult.Add("MCKEY", getMckey());
            return "OK";

        }


    }
}
