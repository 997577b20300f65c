/*
 * Root of the calculation tree: CalcNodes holds the top level, and its NodeType tells which kind
 * of CalcParm the first lookup step must be. GetValue and GetTextValue start a lookup by matching
 * the current step's key, advancing the cursor and delegating to that child. GetXml exports the
 * whole structure, and CalcTarget forwards recalculation of a value slot to every top-level node.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CalcTree
	{
		public CalcNodeCollection CalcNodes = new CalcNodeCollection();
		private bool mIsPeriodValid = true;
		public CalcTree()
		{
		}
		public decimal GetValue(CalcParmCollection parms,int valueindex)
		{
			// The root needs an exact level and key match; a wrong level or unknown key gives 0
			// without moving the cursor.
			if(parms.CurrentCalcParm.NodeType == CalcNodes.NodeType)
			{
				if(CalcNodes.Contains(parms.CurrentCalcParm.Key))
				{
					string key = parms.CurrentCalcParm.Key;
					parms.MoveToNext();

					// A non-authorized top-level node reads as 0 even though its key matched and
					// the cursor has moved on.
					if(CalcNodes[key].IsAuthed)
                        return CalcNodes[key].GetValue(parms,valueindex);
                    else
                        return 0;
				}
			}

			return 0;
		}
        public string GetTextValue(CalcParmCollection parms, int valueindex)
        {
            if (parms.CurrentCalcParm.NodeType == CalcNodes.NodeType)
            {
                if (CalcNodes.Contains(parms.CurrentCalcParm.Key))
                {
                    string key = parms.CurrentCalcParm.Key;
                    parms.MoveToNext();
                    // Text lookups skip the IsAuthed check made by GetValue.
                    return CalcNodes[key].GetTextValue(parms, valueindex);
                }
            }

            return "";
        }
		public string GetXml()
		{
			XmlDocument doc = new XmlDocument();
			// All top-level nodes become children of a single root element, and the returned
			// string is the document's InnerXml.
			doc.LoadXml("<root></root>");
			XmlElement root = doc.DocumentElement;

			foreach(CalcNode n in CalcNodes)
			{
				GetXml(n,CalcNodes,doc,root);
			}
			return doc.InnerXml;
		}

		private string GetCalcNodeTypeName(CalcNodeType type)
		{
			switch(type)
			{
				case CalcNodeType.Caliber:
					return "Caliber";
				case CalcNodeType.Item:
					return "Item";
				case CalcNodeType.Period:
					return "Period";
				case CalcNodeType.Target:
					return "Target";
				case CalcNodeType.TargetGroup:
					return "TargetGroup";
				case CalcNodeType.TargetGroupEnd:
					return "TargetGroupEnd";
				case CalcNodeType.Version:
					return "Version";
				default:
					return "";
			}
		}
		/// <summary>
		/// The element name comes from the NodeType of the collection holding the node, so all
		/// siblings share one name. Caliber nodes add their CaliberKey as Type, period nodes their
		/// slot-0 Value and TextValue, and target nodes their period type and period range;
		/// children nest under the node's element.
		/// </summary>
		private void GetXml(CalcNode node, CalcNodeCollection parentNode, XmlDocument doc, XmlElement root)
		{
			string name = GetCalcNodeTypeName(parentNode.NodeType);
			XmlElement objNode = doc.CreateElement(name);
			XmlAttribute objAttr = doc.CreateAttribute("Key");
			objAttr.InnerText = node.Key;
			objNode.Attributes.Append(objAttr);
			
			if(node is CaliberCalcNode)
			{
				objAttr = doc.CreateAttribute("Type");
				objAttr.InnerText = ((CaliberCalcNode)node).CaliberKey;
				objNode.Attributes.Append(objAttr);
			}

			root.AppendChild(objNode);

			if(node is PeriodCalcNode)
			{
				objAttr = doc.CreateAttribute("Value");
				objAttr.InnerText = ((PeriodCalcNode)node).Value[0].ToString();
				objNode.Attributes.Append(objAttr);
                objAttr = doc.CreateAttribute("TextValue");
				objAttr.InnerText = ((PeriodCalcNode)node).TextValue[0].ToString();
				objNode.Attributes.Append(objAttr);
			}

			if(node is TargetCalcNode)
			{
				objAttr = doc.CreateAttribute("Type");
				objAttr.InnerText = ((TargetCalcNode)node).PeriodType.ToString();
				objNode.Attributes.Append(objAttr);
				objAttr = doc.CreateAttribute("BeginPeriod");
				objAttr.InnerText = ((TargetCalcNode)node).BeginPeriod.ToString();
				objNode.Attributes.Append(objAttr);
				objAttr = doc.CreateAttribute("EndPeriod");
				objAttr.InnerText = ((TargetCalcNode)node).EndPeriod.ToString();
				objNode.Attributes.Append(objAttr);
			}

			foreach(CalcNode n in node.CalcNodes)
			{
				GetXml(n,node.CalcNodes,doc,objNode);
			}
		}

		public bool IsPeriodValid
		{
			get {return mIsPeriodValid;}
			set {mIsPeriodValid = value;}
		}

        public void CalcTarget(int valueindex)
        {
            foreach (CalcNode objNode in CalcNodes)
            {
                objNode.CalcTarget(valueindex);
            }
        }
    }
}
