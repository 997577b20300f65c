// Stand-in for the U8 fetch-calculation COM service (U8SrvInterface.U8FetchCalculateClass) that
// checks and evaluates fetch formulas against the U8 ledgers; that service does not run here, so
// Initialize fails the way an unregistered COM server does and callers report it.
using System.Runtime.InteropServices;

namespace U8SrvInterface
{
	public partial class U8FetchCalculateClass
	{
		public void Initialize(ref string accountId, ref string yearId, ref string opDate)
		{
			throw new COMException("U8 fetch-calculation service is not installed on this machine", unchecked((int)0x80040154));
		}

		public void InitAccountSqlConnectionString(ref string ufDbName)
		{
		}

		public bool CheckExpression(ref string expression, ref int retType)
		{
			throw new COMException("U8 fetch-calculation service is not installed on this machine", unchecked((int)0x80040154));
		}
	}
}
