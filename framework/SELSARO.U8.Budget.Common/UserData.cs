// A table of the older data layer (class of SELSARO.U8.Budget.Common.Data, missing from part 053; written
// from its callers in the facades): the users of an account.
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class UserData : DataTable
	{
		public UserData()
		{
			TableName = "UA_User";
		}
	}
}
