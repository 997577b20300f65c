// A table of the older data layer (class of SELSARO.U8.Budget.Common.Data, missing from part 053; written
// from its callers in the facades): the operator groups of an account.
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class GroupData : DataTable
	{
		public GroupData()
		{
			TableName = "UA_Group";
		}
	}
}
