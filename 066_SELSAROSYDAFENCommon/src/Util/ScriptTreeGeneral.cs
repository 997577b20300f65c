/*
 * Produces the markup for a client-side double-click handler named after the tree control's client
 * ID. The handler hands back the selected node's ID, Text and NodeData, joined by '&', through
 * window.returnValue and then closes the window.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Util
{
	public class ScriptTreeGeneral : SELSARO.SYDAFEN.Common.Util.Script
	{
		string selectRule = "";
		string clientID = "";
		public ScriptTreeGeneral(string selectRule,string clientID)
		{
			this.selectRule = selectRule.ToUpper();
			this.clientID = clientID;
		}
		public string GetScript()
		{
			string strCondition = null;
			string jsScript = null;
			// The rule is matched after upper-casing. REF accepts any node, LEAF only nodes
			// without children and UNLEAF only nodes with children; any other rule leaves the
			// condition null, and the method then returns null.
			switch(selectRule)
			{
				case "REF":
					strCondition = "";
					break;
				case "LEAF":
					strCondition = "if(node.getChildren().length == 0)";
					break;
				case "UNLEAF":
					strCondition = "if(node.getChildren().length != 0)";
					break;
			}
			if(strCondition != null)
			{
				jsScript = @"<script language='javascript'>function " + clientID 
					+ "_ondbclick(){" +
					"var tree = window.document.forms(0).all.item('" + clientID + "');" +
					"var node = tree.getTreeNode(tree.selectedNodeIndex);" +
					"if(node==null){WinMsgBox('请先选择!');return;};" +
					strCondition + 
					"{window.returnValue = node.getAttribute('ID')+'&'+node.getAttribute('Text')+'&'+node.getAttribute('NodeData');window.close();}}</script>";
			}
			return jsScript;
		}
	}
}
