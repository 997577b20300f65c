using System.Xml;
using SELSARO.U8.Budget.SystemFramework;


namespace SELSARO.U8.Budget.BO
{
	//数据分类树
	public class SortData
	{
		CodeRule rule;
		SortItemCollection items;
	
		public SortData(CodeRule rule, SortItemCollection items)
		{
			this.rule = rule;
			this.items = items;
		}

		/// <summary>
		/// Links each item under the parent that the rule derives from its code. An empty parent
		/// code places the item at the top. Children lists are appended to without clearing, and
		/// links already present are skipped.
		/// </summary>
		private SortItem Build()
		{
			SortItem topParent = new SortItem("","");
			foreach(SortItem item in items)
			{
				string parentCode = rule.GetParentCode(item.Code);
				if (parentCode == "")
				{
					topParent.Children.Add(item);
				}
				else
				{
					if(!items.Contain(parentCode))
					{
						// Every non-top code needs its parent in the same collection, otherwise
						// the whole build fails.
						throw new AppException("can not find parentCode("+parentCode+") for "+ rule.ObjectName, 0);
					}
					SortItem parent = items[parentCode];
					if (!parent.Children.Contain(item.Code))
					{
						parent.Children.Add(item);
					}
				}
			}
			return topParent;
		}
		
		/// <summary>
		/// Writes children depth-first. Each element carries the item code as Id, its data as Text,
		/// and the rule's ObjectKey as NodeData.
		/// </summary>
		private void CreateTree(XmlNode root, SortItem item)
		{
			foreach(SortItem child in item.Children)
			{
				XmlElement node =root.OwnerDocument.CreateElement("SortItem");
				node.SetAttribute("Id", child.Code);
				node.SetAttribute("Text", child.ItemData.ToString());
				node.SetAttribute("NodeData", this.rule.ObjectKey );
				root.AppendChild(node);
				CreateTree(node, child);
			}
		}

		
		public XmlDocument ToDoc(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<SortData/>");
			doc.DocumentElement.SetAttribute("Text",text);
			SortItem topParent = this.Build();
			this.CreateTree(doc.DocumentElement, topParent);

			return doc;
		}

	}


}
