/*
 * Result of a function call: return values and extended infos in VBHashtable form, plus the
 * request that produced them.
 */
using System;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	#region Interface IFunctionResponse

	/// <summary>
	/// 方法响应接口
	/// </summary>
	[System.Runtime.InteropServices.Guid("D300B39B-01A4-461f-BE6F-02ADC499E2C9")]
	public interface IFunctionResponse
	{
		VBHashtable ReturnInfos{get;}
		VBHashtable ExtendedInfos{get;}
		FunctionRequest Request{get;}
	}

	#endregion Interface IFunctionResponse
}
