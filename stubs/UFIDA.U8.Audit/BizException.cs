// Stand-in for the workflow/audit engine's business exception (UFIDA.U8.Audit.BusinessService): a voucher plug-in's
// refusal, with the business data and message it gave.
using System;

namespace UFIDA.U8.Audit.BusinessService
{
	public partial class BizException : Exception
	{
		public string BusinessData;
		public string ErrorMessage;
	}
}
