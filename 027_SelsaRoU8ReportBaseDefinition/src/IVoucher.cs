/*
 * Declares voucher window settings: audit style, a header source string, and the WinForms start
 * position, top-most flag and window state.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IVoucher 的摘要说明。
	/// </summary>
	public interface IVoucher
	{
		AuditStyle AuditStyle
		{
			set;
			get;
		}
		string HeaderSource
		{
			set;
			get;
		}

		System.Windows.Forms.FormStartPosition StartPosition
		{
			set;
			get;
		}
		
		
		bool TopMost
		{
			set;
			get;
		}
		
		System.Windows.Forms.FormWindowState WindowState
		{
			set;
			get;
		}	   
	}
}
