/*
 * COM-visible query counterpart of the function request. It adds the result collection type,
 * dynamic query settings, the query action, the user and login object, and authorization settings.
 * Parameters, ExtendedInfos, DynamicQuerySettings and RowAuthInfos are get-only, so callers fill
 * the collections they return instead of replacing them.
 */
using System;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	#region Interface IQueryRequest

	/// <summary>
	/// IQueryRequest 的摘要说明。
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3A560EFB-BE68-4ba6-849D-616D0F169658")]
	public interface IQueryRequest
	{
		string BusinessObjectID{get;set;}
		string BusinessObjectName{get;set;}
		string FunctionName{get;set;}
		VBHashtable Parameters{get;}
		VBHashtable ExtendedInfos{get;}
		string AppDBConnStr{get;set;}
		string MetaDBConnStr{get;set;}
		string LanguageId{get; set;}
		DataCollectionTypeEnum DataCollectionType{get; set;}
		VBArrayList DynamicQuerySettings{get;}
		QueryActionEnum Action{get;set;}
		LogWriter LogWriter{get;set;}
		string UserId{get;set;}
        object U8Login { get; set; }
		bool BeControlAuth {get;set;}
		string AuthClassCode {get;set;}
		string AuthFunctionID {get;set;}
		VBArrayList RowAuthInfos {get;}
		void LoadParames(string xml);
	}
	#endregion Interface IQueryRequest

}
