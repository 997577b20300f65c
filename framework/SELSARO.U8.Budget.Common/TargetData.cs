// The target table of the older data layer (class of SELSARO.U8.Budget.Common.Data, missing from part
// 053; written from its caller in the regulate rules): one row per budget target with its four latitude names.
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class TargetData : DataTable
	{
		public TargetData()
		{
			TableName = "BG_Target";
		}
	}
}
