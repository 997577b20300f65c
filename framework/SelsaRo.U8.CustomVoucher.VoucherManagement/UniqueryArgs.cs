using System;
using System.Data;

namespace SelsaRo.U8.CustomVoucher.VoucherManagement
{
	/// <summary>Raised when the user asks for what lies behind a voucher (a row of a list, or the open voucher).</summary>
	public delegate void UniqueryHookInHandler(string vouchtype, UniqueryArgs e);

	public class UniqueryArgs : EventArgs
	{
		public UniqueryArgs(Guid id, DataRow row)
		{
			ID = id;
			Row = row;
		}

		/// <summary>The voucher's Guid.</summary>
		public Guid ID { get; private set; }

		/// <summary>The voucher's header (or list) row.</summary>
		public DataRow Row { get; private set; }
	}
}
