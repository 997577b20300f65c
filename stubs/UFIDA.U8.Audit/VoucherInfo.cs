// Stand-in for the workflow/audit engine's voucher key (UFIDA.U8.Audit.BusinessInfo).
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class VoucherInfo
	{
		public string VoucherId;
		public string VoucherType;
		public string VoucherCode;
	}
}
