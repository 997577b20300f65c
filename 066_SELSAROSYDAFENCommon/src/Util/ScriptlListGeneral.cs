/*
 * Produces script for a list handler with the fixed name ls_ondbclick; it returns the selected
 * item's value and text, joined by '&', through window.returnValue.
 */
namespace SELSARO.SYDAFEN.Common.Util
{
	public class ScriptlListGeneral:Script
	{
		string clientID;
		public ScriptlListGeneral(string clientID)
		{
			this.clientID = clientID;
		}
		public string GetScript()
		{
			return @"<script language='javascript'>function ls_ondbclick(){" + 
				          "var ls = window.document.forms(0).all.item('" + clientID + "');{window.returnValue "
				          + " = ls(ls.selectedIndex).value+'&'+ls(ls.selectedIndex).text;window.close();}}</script>";
		}
	}
}
