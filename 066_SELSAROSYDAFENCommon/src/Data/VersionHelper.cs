using System;
using SELSARO.SYDAFEN.Common.Enum;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// VersionHelper 负责管理分类指标版本。
	/// </summary>
	public class VersionHelper
	{
		/// <summary>
		/// 获取对应版本。
		/// </summary>
		/// <param name="categoryID">指标分类ID。</param>
		/// <param name="ver">指定获取的版本类型。</param>
		/// <returns></returns>
		public static string GetVersion(int categoryID,VersionEnum ver)
		{
			string retVer = string.Empty;
			

			// The spacing between categories is the number of enum names plus one.
			string[] types = System.Enum.GetNames(typeof(VersionEnum));

			// For example, with 3 names in VersionEnum, category 2 and a version value of 1, the
			// result is 4*2+1 = 9. The sum is computed in the enum type, so it is converted to a
			// string from that type.
			retVer = Convert.ToString((types.Length+1)*categoryID + ver);

			return retVer;
		}
	}
}
