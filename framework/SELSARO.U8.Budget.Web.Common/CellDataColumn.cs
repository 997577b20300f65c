// A column of the data a reference shows in a Cell grid (class of SELSARO.U8.Budget.Web.Common, missing
// from the repo; written from its callers): the caption shown over it and whether it is a check box.
using System.Data;

namespace SELSARO.U8.Budget.Web.Common
{
	public class CellDataColumn : DataColumn
	{
		public CellDataColumn()
			: base(null, typeof(string))
		{
		}

		/// <summary>
		/// 显示的标题(没有时用列名)
		/// </summary>
		public string ShowName
		{
			get { return Caption; }
			set { Caption = value; }
		}

		/// <summary>
		/// 显示为勾选框
		/// </summary>
		public bool CheckBox { get; set; }
	}
}
