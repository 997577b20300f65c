/*
 * Contract for running function requests, either one at a time or in a batch, each with a
 * Hashtable of extended information.
 */
using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
	#region Interface IDBService

	/// <summary>
	/// 数据服务接口
	/// </summary>
	public interface IDBService
	{
		FunctionResponse Execute(FunctionRequest request, Hashtable extendedInfos);
		FunctionResponse[] Execute(FunctionRequest[] requests, Hashtable extendedInfos);
	}

	#endregion Interface IDBService
}
