// A table of the older data layer (class of SELSARO.U8.Budget.Common.Data, missing from part 053; written
// from its callers in the facades): budget genres (form categories), one row per genre.
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class GenreData : DataTable
	{
		public GenreData()
		{
			TableName = "BG_Genre";
		}
	}
}
