/*
 * Business-object wrappers over DACCBom for manufactured-part BOM lookups: each method creates a
 * data-access object, copies this object's user context onto it and forwards the call.
 */
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.DAC;

using SelsaRo.U8.BO.DAC;
using System.Data;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BO.BO
{
	/// <summary>
	/// 业务逻辑层
	/// </summary>
	public class BOCBom : SelsaRo.U8.WELNOREN.BO.BusinessObject
	{
		/// <summary>
		/// 通过父件物料号获取制造件BomId
		/// </summary>
		public int[] GetCBomIdsByParentId(int partId)
		{
			DACCBom dac = new DACCBom();
            UserContextHelper.TransUserContext(this, dac);
			// Returns the array of BOM ids exactly as the data-access call produces it.
			return dac.GetCBomIdsByParentId(partId);
		}

		/// <summary>
		/// 获得制造件ATO物料构成信息
		/// </summary>
		/// <param name="bomId">制造件BomId</param>
		/// <param name="scale">数量</param>
		/// <returns></returns>
		public DataSet GetATOComponentDsInterface(int bomId, int scale)
		{
			DACCBom dac = new DACCBom();
			UserContextHelper.TransUserContext(this, dac);
			DataSet ds = new DataSet();
			int result = dac.GetATOComponentDsInterface(ds,bomId,scale);
			// A result below 1 means nothing was filled, so callers receive null instead of an
			// empty DataSet and must check for it.
			if (result < 1)
				return null;
			return ds;
		}

        /// <summary>
        /// 检查编码是否重复
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsCodeExist(string code)
        {
            DACCBom dac = new DACCBom();
            UserContextHelper.TransUserContext(this, dac);
            return dac.IsCodeExist(code);
        }
	}
}
