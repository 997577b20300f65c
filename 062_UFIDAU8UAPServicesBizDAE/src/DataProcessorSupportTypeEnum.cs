/*
 * Processor kind, with explicit values 0, 1 and 2 for Query, Persist and Both.
 */
using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE
{
	/// <summary>
	/// Processor 类型
	/// </summary>
	[Guid("BAD5322D-B3C6-4a92-AC84-E8D3444AEA2A")]
	public enum DataProcessorSupportTypeEnum
	{
		Query = 0,
		Persist = 1,
		Both = 2
	}
}
