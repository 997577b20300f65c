/*
 * Static helpers that parse enum member names, turning document-type and type-code strings into
 * EnumDocType and TypeCode values.
 */
using System;
using System.Resources;
using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// Summary description for UtilityClass.
	/// </summary>
	internal class UtilityClass
	{
		private UtilityClass()
		{
		}

		#region 数据转换
		public static EnumDocType ConvertDocTypeEnumType(string enumTypeName)
		{
			// This Enum.Parse call is case-sensitive and throws ArgumentException for an unknown
			// name; numeric strings such as "3" also parse.
			return (EnumDocType)Enum.Parse(typeof(EnumDocType), enumTypeName);
		}
		public static TypeCode ConvertTypeCodeEnumType(string enumTypeName)
		{
			return (TypeCode)Enum.Parse(typeof(TypeCode), enumTypeName);
		}
		#endregion
	}
}
