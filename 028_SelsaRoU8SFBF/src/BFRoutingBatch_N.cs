/*
 * Runs one routing list query. The "Condition" hashtable is taken from the unwrapped parameter and
 * passed to a new BORoutingBatch that carries the caller's user context. The resulting DataSet
 * goes back unchanged as the wrapped data object.
 */
using System.Collections;
using System.Data;
using System.EnterpriseServices;

using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BF;

using SelsaRo.U8.SF.BO;

namespace SelsaRo.U8.SF.BF
{
		/// <summary>
		/// This is the Biz Facade of SelsaRo.U8.SF.BF.BFRoutingBatch operations
		/// </summary>
    [EnterpriseService(EnterpriseServiceOption.Disable)]
    [ServiceVisible(true)]
    public class BFRoutingBatch_N : BFObject
    {
        #region PublicMethod

        public IServiceReturn RetrieveRoutingList(IQueryParameterBase param)
        {
            this._UnWrapObject(param);
            // Because of the "as" cast, a missing or non-Hashtable condition reaches GetPRoutings
            // as null.
            Hashtable anHashtable = param["Condition"] as Hashtable;

            DataSet anDataSet;
            BORoutingBatch anBO = new BORoutingBatch();
            UserContextHelper.TransUserContext(this, anBO);
            anDataSet = anBO.GetPRoutings(anHashtable);

            IServiceReturn anIServiceReturn = new ServiceReturn();
            anIServiceReturn.Datas.DataObject = anDataSet;
            return this._WrapObject(param, anIServiceReturn);
        }
        #endregion
    }

} //SelsaRo.U8.SF.BF
