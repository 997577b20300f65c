// Stand-in for the U8 fetch-calculation COM service (U8SrvInterface.U8FetchCalculateClass): evaluating a
// fetch formula; the service is not installed here, so the call fails the way an unregistered COM server does.
using System.Runtime.InteropServices;

namespace U8SrvInterface
{
	public partial class U8FetchCalculateClass
	{
		public object GetExpressionValue(ref string expression, ref int retType)
		{
			throw new COMException("U8 fetch-calculation service is not installed on this machine", unchecked((int)0x80040154));
		}
	}
}
