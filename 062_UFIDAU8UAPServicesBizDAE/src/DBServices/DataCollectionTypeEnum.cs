using System;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	/// <summary>
	/// Summary description for DataCollectionTypeEnum.
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("51BFF0E9-E1C6-424c-AFA5-37CBB3A22ED2")]
	public enum DataCollectionTypeEnum
	{
		/// <summary>
		/// 采用ADO DataTable类型
		/// </summary>
		DataTable,
		/// <summary>
		/// 采用ADO RecordSet类型
		/// </summary>
		RecordSet,
		/// <summary>
		/// 采用ADO RecordSet类型，但返回Xml字符串
		/// </summary>
		RecordSetXml,
		/// <summary>
		/// 采用ADO.NET DataReader类型
		/// </summary>
		DataReader,
		// the names the proxies and clients use for the same collection types
		XmlStr = RecordSetXml,
		XMLStream = RecordSetXml,
		ADODataTable = DataTable,
	}
}
