using System;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>The order a voucher list was just given by a click on a column head, e.g. "dbegindate DESC".</summary>
	public class VoucherListSortEventArgs : EventArgs
	{
		private string _sortString;

		public VoucherListSortEventArgs(string sortString)
		{
			_sortString = sortString;
		}

		public string SortString
		{
			get { return _sortString; }
		}
	}

	public delegate void VoucherListSortEventHandler(object sender, VoucherListSortEventArgs e);
}
