/*
 * User control whose Page_Load is empty, so it adds no server-side behaviour beyond the base
 * UserControl.
 */
#region 引用部分
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
#endregion

namespace SELSARO.SYDAFEN.WEB.SYDAFEN.modules.control
{
	/// <summary>
	///		RegulateWorkParaControl 的摘要说明。
	/// </summary>
	public  class RegulateWorkParaControl : System.Web.UI.UserControl
	{
		#region 页面初始化
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
		
		}
		#endregion
	}
}
