using System.Windows.Forms;

namespace UFIDA.U8.HR.Win.Common
{
	/// <summary>
	/// 窗体基类: an HR window, working under the current sign-in.
	/// </summary>
	public class BaseForm : Form
	{
		public WinContext WinContext
		{
			get { return WinContext.Instance(); }
		}
	}
}
