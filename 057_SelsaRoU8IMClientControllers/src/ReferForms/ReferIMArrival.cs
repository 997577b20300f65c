/*
 * Refer form for generating from arrival vouchers under the template key im_arrivaltoreject.
 * GetSourceData queries through a reject facade. Generate picks rows from the loaded table by
 * autoid and returns them with the MCKEY the caller passed.
 */
using System.Data;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Server.BusinessFacade;


namespace SelsaRo.U8.IM.Client.Controllers.ReferForms
{
    /// <summary> 
    /// ReferIMArrival 的摘要说明。
    /// </summary>
    public class ReferIMArrival : ReferBase
    {
        /// <summary>
        /// 模板标识码.正向、逆向协同的到货单的模板标识码都是 “im_arrivaltoreject”
        /// </summary>
        const string mckey = "im_arrivaltoreject";
        #region constructure
        public ReferIMArrival()
            : base()
        {
        }
        #endregion

        #region override member

        /// <summary>
        /// 模板标识码
        /// </summary>
        /// <returns></returns>
        protected override string getMckey()
        {
            return mckey;
        }

        /// <summary>
        /// 查询参照来源数据
        /// </summary>
        /// <param name="filterString">过滤条件</param>
        /// <param name="showStyle"></param>
        /// <returns></returns>
        protected override DataSet GetSourceData(string filterString, bool showStyle)
        {
            return NoTransBF.GetReferSourceData(mckey, filterString, showStyle);
        }


        #endregion

         #region bf 的创建

        /// <summary>
        /// Always builds a NoTransRejectBF, with no object-id choice as in ArrivalList, and creates
        /// a new instance with the login context attached on each read.
        /// </summary>
        private INoTransArrivalBF NoTransBF
        {
            get
            {
                INoTransArrivalBF bf = new NoTransRejectBF();

                LoginProductContext.SetContext(bf as SelsaRo.U8.Framework.BizBase.IContextContainer);
                return bf;
            }
        }

        #endregion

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
            // AUTOIDS must be a parenthesised list; for example, "(12)" yields the expression
            // "autoid in (12)". A malformed list makes Select throw.
            DataRow[] sourceDatas = data.Tables[0].Select(@"autoid in " + autoids);
            TaskResult.Add("SOURCEDATA", sourceDatas);
            // The task's own MCKEY is echoed back, where ImOrderToImInvoice returns its fixed key
            // instead.
            TaskResult.Add("MCKEY", mckey);
            return "OK";
        }
    }
}
