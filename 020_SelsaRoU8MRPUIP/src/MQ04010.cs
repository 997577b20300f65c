/*
 * Reuses MQ04002's filters, loading, selection and parameter building but changes the two back-end
 * calls. GetSODs fetches rows through the MQ04010 query, and runProcess sends the ticked rows to
 * the SRP process.
 */
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions; 
using SelsaRo.U8.Framework.Resource; 
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BizBase;
using System.Collections;
using System.Data;

namespace SelsaRo.U8.MRP.UIP
{
    /// <summary>
    /// 物料需求处理
    /// 处理引用还没有实现的视图控件.
    /// </summary>
    public class MQ04010 : MQ04002
    {
        /// <summary>
        /// 物料需求处理
        /// </summary>
        public MQ04010() : base() { }

        protected override void runProcess()
        {
            Hashtable paras = CreateProcessParas();
            DataSet ds = (DataSet)paras[@"DataSet"];
            if (ds.Tables["MQ04002"].Rows.Count > 0)
            {
                // The project ids are read from the hashtable and passed separately, so the
                // DataSet entry stays in paras and is not sent on.
                MRPExecutor.BFMrpProcess_SrpProcess(ds, (int)paras[@"mpsProjectId"], (int)paras[@"mrpProjectId"],this);
            }
            CResource resource = CResource.CreateResource("U8.MPS.1015091");
            _IsShowMsg = true;
            _PushMessInfos(new object[] { resource });
        }

        protected override DataSet GetSODs(Hashtable paras)
        {
            return MRPExecutor.BFMrp_MQ04010GetSODs(paras, this);
        }
    }
}
