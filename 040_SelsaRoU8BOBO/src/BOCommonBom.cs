/*
 * Loads and saves common-BOM datasets through DACCommonBom, passing this object's user context to
 * a new data-access object on each call.
 */
using SelsaRo.U8.WELNOREN.BO;

using SelsaRo.U8.BO.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;

namespace SelsaRo.U8.BO.BO
{
	/// <summary>
	/// 业务逻辑层
	/// </summary>
	public class BOCommonBom : SelsaRo.U8.WELNOREN.BO.BusinessObject
	{

		/// <summary>
		/// 获取CommonBomDs数据
		/// </summary>
		/// <param name="bomId"></param>
		/// <returns></returns>
		public CommonBomDs LoadById(int bomId)
		{		   
			DACCommonBom dac = new DACCommonBom();
			UserContextHelper.TransUserContext(this, dac);
			CommonBomDs ds = new CommonBomDs();
			int result = dac.RetrieveById(ds, bomId);
			// No matching row returns null here, unlike BOStandardBom.LoadById, which throws.
			if (result < 1)
			{
				return null;
			}
			return ds;
		}

		/// <summary>
		/// 保存公共Bom
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		public CommonBomDs Save(CommonBomDs ds)
		{
			DACCommonBom dac = new DACCommonBom();
			UserContextHelper.TransUserContext(this, dac);
			dac.Save(ds);
			// Returns the same dataset instance that was handed to the data-access save.
			return ds;
		}
	}
}
