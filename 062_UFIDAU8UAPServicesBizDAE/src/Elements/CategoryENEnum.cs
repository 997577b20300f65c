/*
 * Holds three serializable, GUID-tagged enums: entity property data types, sort direction, and
 * data source kinds. None of them sets explicit values, so each member's number is its position.
 * For example, String is 9, Desc is 1 and ScriptID is 2.
 */
using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region Enum DataTypeEnum

	/// <summary>
	/// 实体属性数据类型
	/// 在插入数据库表的时候会用到。首先要做相关数据类型等的转换，然后才插入
	/// </summary>
	[Serializable]
	[Guid("7E5ABB5B-C545-455c-B505-1AD9728AF794")]
	public enum DataTypeEnum
	{
		Byte,
		Int16,
		Int32,
		Int64,
		Single,
		Decimal,
		Double,
		Boolean,
		DateTime,
		String,
		Array,
		Guid,
		Object
	}

	#endregion Enum DataTypeEnum
    #region Enum SortValueEnum

    [Serializable]
    [Guid("A19F6B52-7977-4f73-88C4-466172284655")]
    public enum SortValueEnum
    {
        Asc,
        Desc
    }
    #endregion Enum SortValueEnum
    #region Enum DataSourceTypeEnum

    /// <summary>
    /// 数据源类型
    /// </summary>
    [Serializable]
    [Guid("2741A832-93AD-421f-8325-46AAD32FEF2A")]
    public enum DataSourceTypeEnum
    {
        Script,
        Procedure,
        ScriptID
    }

    #endregion Enum DataSourceTypeEnum
}
