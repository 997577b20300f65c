/*
 * Serves a BOM list query. It unwraps the incoming query parameter and hands its "BatchBomFilter"
 * value to a BOBatchBom business object that carries the caller's user context. The returned list
 * is then wrapped back into the service reply.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.Framework.DBConnection;
using SelsaRo.U8.BO.BO;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.BO.BF
{
    [ServiceVisible(true)]
    public class BFBomBatch_N : BFObject
    {
        /// <summary>
        /// 取bom单列表
        /// </summary>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public IServiceReturn RetrieveBomList(IQueryParameterBase aPara)
        {
            this._UnWrapObject(aPara);

            // The filter is read as a plain object and passed on unchanged to GetBomList.
            object batchBomFilter = aPara["BatchBomFilter"];

            IServiceReturn result = new ServiceReturn();
            BOBatchBom bo = new BOBatchBom();

            UserContextHelper.TransUserContext(this, bo);
            // The read runs inside a scope from CreateSuppressTransactionScope. Complete is
            // reached only after GetBomList returns, so an exception skips it.
            using (IU8TransactionScope ts = TransactionCreator.CreateSuppressTransactionScope())
            {
                result.Datas.DataObject = bo.GetBomList(batchBomFilter);
                ts.Complete();
            }

            return this._WrapObject(aPara, result);
        }

    }
}
