namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 数据项接口: an item shown in a DataListFrame, which links between frames join.
	/// </summary>
	public interface IDataItem
	{
		/// <summary>项名称 (a column item's column name)</summary>
		string Name { get; }

		/// <summary>项所代表的数据 (a column item's table column)</summary>
		object Tag { get; }

		/// <summary>显示该项的框架</summary>
		DataListFrame OwnerFrame { get; }
	}
}
