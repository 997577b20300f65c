using UFIDA.U8.HR.Framework.Biz;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 人员查询: the person list of the self-service site, the personnel service's (PsnInfo.GetPsnList).
	/// </summary>
	public class PersonFacade : PsnInfo
	{
	}
}
