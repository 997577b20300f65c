/*
 * COM-visible query result. Beside return and extended infos, it exposes the request both as
 * FunctionRequest and as QueryRequest, along with get-only tables of page counts, row counts and
 * SQL scripts.
 */
using System;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	#region Interface IQueryResponse

	/// <summary>
	/// IQueryResponse 的摘要说明。
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C79C0F54-4810-4269-9845-97C4BEB64929")]
	public interface IQueryResponse
	{
		VBHashtable ReturnInfos{get;}
		VBHashtable ExtendedInfos{get;}
		FunctionRequest Request{get;}
		QueryRequest QueryRequest{get;}
		VBHashtable PageCounts{get;}
		VBHashtable RowCounts{get;}
		VBHashtable SqlScripts{get;}
	}

	#endregion Interface IQueryResponse

}
