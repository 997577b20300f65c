/*
 * Declares a WinForms AnchorStyles value for voucher elements.
 */
using System.Windows.Forms;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IVoucherCommon 的摘要说明。
	/// </summary>
	public interface IVoucherCommon
	{
		AnchorStyles AnchorStyle
		{
			set;
			get;
		}
	}
}
