namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 字段数据类型, by the item type code of the HR data dictionary (hr_sys_itemdict.iitemtype).
	/// </summary>
	public enum FieldDataType
	{
		/// <summary>shown as a translated text rather than as stored</summary>
		Trans = 0,
		Char = 1,
		Varchar = 2,
		Int = 3,
		Numeric = 4,
		UFDate = 5,
		Bit = 6,
		UFreference = 9,
		UFtext = 12,
		GUID = 13,
		Timestamp = 15
	}
}
