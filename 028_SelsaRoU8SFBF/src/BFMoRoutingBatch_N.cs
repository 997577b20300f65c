/*
 * Returns a routing list as a DataSet by passing a condition hashtable to
 * BOSfcProcess.GetMoRoutings under the caller's user context.
 */
using System.Collections;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.SF.BO;

namespace SelsaRo.U8.SF.BF
{
    /// <summary>
    /// 有关工艺路线流程控制的批处理服务
    /// </summary>
    [EnterpriseService(EnterpriseServiceOption.Query)]
    [ServiceVisible(true)]
    public class BFMoRoutingBatch_N : SelsaRo.U8.WELNOREN.BF.BFObject
    {
        #region 查询单据列表
        /// <summary>
        /// 查询工艺路线列表。
        /// </summary>
        /// <param name="param">查询条件集合，Condition项为查询条件。</param>
		public IServiceReturn RetrieveMoRoutingList(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // Condition must be a Hashtable and is handed over as is; the DataSet that comes back
            // becomes the DataObject.
            Hashtable ht = (Hashtable)param["Condition"];
            BOSfcProcess oProcess = new BOSfcProcess();
            UserContextHelper.TransUserContext(this, oProcess);
            System.Data.DataSet ds = oProcess.GetMoRoutings(ht);

            IServiceReturn aReturn = new ServiceReturn();
            aReturn.Datas.DataObject = ds;
            return this._WrapObject(param, aReturn);
        }
        #endregion
    }
}
