/*
 * Declares a value struct for one state's display settings: value, image, tooltip, confirmation
 * text, enabled flag, event name and script block.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.modules.component
{
	/// <summary>
	/// 状态控件组.
	/// </summary>
	/// 
	public struct State
	{
		public string Value;
		public string ImageUrl;
		public string ToolTip;
		public string ConfirmMsg;
		public bool Enabled;
		public string EventName;
		public string ScriptBlock;
	}
}
