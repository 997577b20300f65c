/*
 * Loads BOM replacement rows into a typed BatchBomDs through a DACBatchBom that first receives
 * this business object's user context, and returns null when nothing is found.
 */
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.BO.DAC;


namespace SelsaRo.U8.BO.BO
{
	public class BOBatchBom : BusinessObject
	{
        /// <summary>
        /// 根据条件获取BOM替换列表
        /// </summary>
        /// <param name="aFilter"></param>
        /// <returns></returns>
        public BatchBomDs GetBomList(object aFilter)
        {
            BatchBomDs dsBatchBom = new BatchBomDs();
            DACBatchBom DACBatchBom = new DACBatchBom();
            UserContextHelper.TransUserContext(this, DACBatchBom);
            int result;
            // A null filter means no restriction, so every row is read with RetrieveAll; any other
            // object is handed to RetrieveByFilter unchanged.
            if (aFilter == null)
            {
                result = DACBatchBom.RetrieveAll(dsBatchBom);
            }
            else
            {
                result = DACBatchBom.RetrieveByFilter(dsBatchBom, aFilter);
            }
            // A result below one, zero included, yields null rather than an empty BatchBomDs, so
            // callers must null-check.
            if (result < 1)
            {
                return null;
            }
            return dsBatchBom;
        }
	}
}
