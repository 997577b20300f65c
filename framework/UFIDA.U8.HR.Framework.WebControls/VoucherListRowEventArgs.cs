using System;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>A row of a voucher list, just made, for the page to finish.</summary>
	public class VoucherListRowEventArgs : EventArgs
	{
		private TableDataRow _row;

		public VoucherListRowEventArgs(TableDataRow row)
		{
			_row = row;
		}

		public TableDataRow Row
		{
			get { return _row; }
		}
	}

	public delegate void VoucherListRowEventHandler(object sender, VoucherListRowEventArgs e);
}
