/*
 * Produces a tv_ondbclick handler for a tree whose nodes carry '&'-separated NodeData, with the
 * third field used as a type code. The upper-cased rule decides which types may be returned
 * together with the node ID.
 */
using System;

namespace SELSARO.SYDAFEN.Common.Util
{
	public class ScriptlTreeFirmSort:Script
	{
		string selectRule = "";
		string clientID = "";
		public ScriptlTreeFirmSort(string selectRule,string clientID)
		{
			this.selectRule = selectRule.ToUpper();
			this.clientID = clientID;
		}

		public string GetScript()
		{
			string jsScript = null;
			if(selectRule.Equals("INDEX"))
			{
				// INDEX accepts a node whose type is not 'A' when the node itself or some
				// descendant has type E, S or R. IsIncludeEntity returns false at an 'A' node
				// without looking at its children.
				jsScript = @"<script language='javascript'>function tv_ondbclick(){" +
					"var tree = window.document.forms(0).all.item('" + this.clientID + "');" +
					"var node = tree.getTreeNode(tree.selectedNodeIndex);" +
					"var nodedata=node.getAttribute('NodeData');"+
					"var strNodeData=nodedata.split('&');"+
					"if(strNodeData[2]!='A'&&IsIncludeEntity(node)){" +
					"window.returnValue = tree.getTreeNode(tree.selectedNodeIndex).getAttribute('ID')+'&'"+
					"+tree.getTreeNode(tree.selectedNodeIndex).getAttribute('NodeData');window.close();}}"
					+"function IsIncludeEntity(node){"+
					"var nodeData=node.getAttribute('NodeData');"+
					"var strNodeData=nodeData.split('&');"+
					"if (strNodeData[2]=='E'||strNodeData[2]=='S'||strNodeData[2]=='R'){return true;}"+
					"else if(strNodeData[2]=='A'){return false;}"+
					"var nodeList = node.getChildren();"+
					"if(nodeList.length>0){"+
					"for(var i=0;i<nodeList.length;i++){if(IsIncludeEntity(nodeList[i]))return true;}}return false;}"+
					"</script>";
			}
			else
			{
				// Any other rule is treated as a set of allowed type letters checked with indexOf;
				// for example rule 'es' becomes 'ES', which accepts types E and S but not R.
				string strCondition =
					"if(node==null){WinMsgBox('请先选择!');return;};"+
					"var nodedata=node.getAttribute('NodeData');"+         
					"var strNodeData=nodedata.split('&');"+
					"if (\""+ this.selectRule+"\".indexOf(strNodeData[2])>=0)";
				jsScript = @"<script language='javascript'>function tv_ondbclick(){" +
					"var tree = window.document.forms(0).all.item('" + this.clientID + "');" +
					"var node = tree.getTreeNode(tree.selectedNodeIndex);"+
					strCondition + 
					"{window.returnValue = tree.getTreeNode(tree.selectedNodeIndex).getAttribute('ID')+'&'"+
					"+tree.getTreeNode(tree.selectedNodeIndex).getAttribute('NodeData');window.close();}}</script>";
			}
			return jsScript;
		}
	}
}
