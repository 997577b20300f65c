using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
	/// <summary>
	/// 设置基础信息: the wizard page for the business object's and function's names and its core entity. The wizard
	/// builds the page but never adds it (the welcome page takes the names, the entity page the core entity), so it
	/// holds nothing.
	/// </summary>
	public class SetBoBaseInfoCtrl : UserControl
	{
	}
}
