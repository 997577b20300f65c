/*
 * Describes a function call on a business object: the target by id or name, the function name,
 * parameter and extended-info tables, connection strings for the application and metadata
 * databases, language and log writer.
 */
using System;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	#region Interface IFunctionRequest

	/// <summary>
	/// 方法请求接口
	/// </summary>
	[System.Runtime.InteropServices.Guid("9A2EB316-C1C4-4ee7-B65E-7DD9C8359602")]
	public interface IFunctionRequest
	{
		string BusinessObjectID{get;set;}
		string BusinessObjectName{get;set;}
		string FunctionName{get;set;}
		VBHashtable Parameters{get;}
		VBHashtable ExtendedInfos{get;}
		string AppDBConnStr{get;set;}
		string MetaDBConnStr{get;set;}
		string LanguageId{get; set;}
		LogWriter LogWriter{get;set;}
		void LoadParames(string xml);
	}

	#endregion Interface IFunctionRequest
}
