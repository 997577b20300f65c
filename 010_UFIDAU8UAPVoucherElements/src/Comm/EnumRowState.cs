using System;

namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
	/// <summary>
	/// EnumRowState is an enumeration for identify the current row state
	/// </summary>
	[Serializable]
	public enum EnumRowState
	{
		/// <summary>
		/// Present  row is  unchanged
		/// </summary>
		Unchanged,

		/// <summary>
		/// Row is new!
		/// </summary>
		Added,

		/// <summary>
		/// Present Row is Deleted.
		/// </summary>
		Deleted,

		/// <summary>
		/// Present Row is Modified.
		/// </summary>
		Modified
	}
 
}
