/*
 * Static helpers for the extension information of IXmlFormatter objects. Before a child is read in
 * or written out, they copy the owner's include flag and SecDevItems onto it and set its XPath. On
 * writing, any child whose project number differs from the owner's is added to the owner's
 * SecDevItems as a SecDevItem. Other helpers read those items from `<SecDevItems><Item>` XML,
 * write them back into it, filter them by XPath or project number (ignoring case and surrounding
 * spaces), and append them to an element's XML.
 */
using System;
using System.Collections;
using System.Xml;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// IXmlFormatter的加密狗辅助工具
	/// </summary>
	public class SecDevUtil
	{
		#region 公开常量节点
		/// <summary>
		/// SecDevItems节点名
		/// </summary>
		public const string SECDEVITEMS = "SecDevItems";
		/// <summary>
		/// Item节点名
		/// </summary>
		public const string ITEM = "Item";
		/// <summary>
		/// SecDevItems节点下的Item节点xpath
		/// </summary>
		public const string ITEMXPATH = "//" + SECDEVITEMS + "/" + ITEM;
		#endregion


		#region Deserialize（反序列化）

		#region Deserialize（通过xml结点反序列化）

		/// <summary>
		/// 通过xml结点反序列化
		/// </summary>
		/// <param name="iItem">要反序列化的IXmlFormatter子对象</param>
		/// <param name="iOwner">Item对象的owner容器元素</param>
		/// <param name="xpath">Item对象的xpath</param>
		/// <param name="node">xml结点</param>
		public static void Deserialize(IXmlFormatter iItem, IXmlFormatter iOwner, string xpath, XmlNode node)
		{
			// The owner's include flag and extension list, and the path, are set on the child
			// before its own Deserialize runs, so the child reads with these values already in
			// place.
			iItem.IncludeSecDevInfo = iOwner.IncludeSecDevInfo;
			iItem.SecDevItems = iOwner.SecDevItems;
			iItem.XPath = xpath;
			//反序列化
			iItem.Deserialize(node);

		}
		#endregion

		#region Deserialize（通过xml文本反序列化）

		/// <summary>
		/// 通过xml文本反序列化
		/// </summary>
		/// <param name="iItem">要反序列化的IXmlFormatter子对象</param>
		/// <param name="iOwner">Item对象的owner容器元素</param>
		/// <param name="xpath">Item对象的xpath</param>
		/// <param name="xml">xml文本</param>
		public static void Deserialize(IXmlFormatter iItem, IXmlFormatter iOwner, string xpath, string xml)
		{
			//准备解析
			XmlDocument xd = new XmlDocument();
			// Malformed text throws XmlException here, before the child has been changed.
			xd.LoadXml(xml);
			SecDevUtil.Deserialize(iItem, iOwner, xpath, xd.DocumentElement);
		}
		#endregion

		#endregion

		#region Serialize（序列化，并将可能需要加密的内容记录到owner.SecDevItems中）
		/// <summary>
		/// 序列化，并将可能需要加密的内容记录到owner.SecDevItems中
		/// </summary>
		/// <param name="iItem">要序列化的IXmlFormatter子对象</param>
		/// <param name="iOwner">Item对象的owner容器元素</param>
		/// <param name="xpath">Item对象的xpath</param>
		/// <param name="beSecDevItem">是否是可能需要加密的内容</param>
		/// <returns></returns>
		public static string Serialize(IXmlFormatter iItem, IXmlFormatter iOwner, string xpath,ref bool beSecDevItem)
		{
			// The settings are copied from the owner before the child's Serialize runs, the same
			// way Deserialize does it.
			iItem.IncludeSecDevInfo = iOwner.IncludeSecDevInfo;
			iItem.SecDevItems = iOwner.SecDevItems;
			iItem.XPath = xpath;
			beSecDevItem = false;
			string xml = iItem.Serialize();

			//如果是记录了不同的加密狗信息则同时记录到加密狗记录表中，以便实体在序列化时使用
			if (iItem.SecDevProjectNo != null && iItem.SecDevProjectNo.Trim() != "" && iItem.SecDevProjectNo.Trim().ToLower() != iOwner.SecDevProjectNo.Trim().ToLower())
			{
				SecDevItem secDevItem = new SecDevItem(iItem.SecDevProjectNo, xpath, xml);
				iOwner.SecDevItems.Add(secDevItem);
				beSecDevItem = true;
			}
			// The XML is returned even when the child was recorded, so the caller decides whether
			// to also write it inline.
			return xml;
		}

		#endregion

		#region GetSecDevItemFromXml（转换）

		/// <summary>
		/// 从xml中得到加密狗项:Item节点列表
		/// </summary>
		/// <param name="node">xml结点</param>
		/// <returns>加密狗项:Item节点列表</returns>
		public static ArrayList GetSecDevItemFromXml(XmlNode node)
		{
			ArrayList al = new ArrayList();
			if (node == null) return al;
			//加载节点下所有的Item结点
			XmlNodeList nlItems = node.SelectNodes(SecDevUtil.ITEMXPATH);
			SecDevItem item;
			foreach (XmlNode n in nlItems)
			{
				item = new SecDevItem();
				// A missing projectNo or xpath attribute leaves the default value of "". An Item
				// with no child nodes leaves ContentXml null.
				if (n.Attributes["projectNo"] != null)
				{
					item.ProjectNo = n.Attributes["projectNo"].Value;
				}
				if (n.Attributes["xpath"] != null)
				{
					item.XPath = n.Attributes["xpath"].Value;
				}
				if (n.ChildNodes != null && n.ChildNodes.Count > 0)
				{
					item.ContentXml = n.InnerXml;
				}
				//Item结点添加到列表中
				al.Add(item);
			}
			return al;
		}
		#endregion


		#region ToSecDevItemXml（转换）

		/// <summary>
		/// 转加密狗xml（传入的节点集合包装在SecDevItems中）
		/// </summary>
		/// <param name="alItems">加密狗:节点列表</param>
		/// <param name="needParentElement">是否需要父元素</param>
		/// <returns>加密狗xml（传入的节点集合包装在SecDevItems中）</returns>
		public static string ToSecDevItemXml(ArrayList alItems, bool needParentElement)
		{
			string xml = "";
			// A null or empty list gives "" even when needParentElement is true, so no empty
			// SecDevItems wrapper is produced.
			if (alItems == null || alItems.Count == 0) return xml;
			foreach (SecDevItem item in alItems)
			{
				xml += item.ToString();
			}

			if (needParentElement)
			{
				// For example, two items give `<SecDevItems><Item …>…</Item><Item
				// …>…</Item></SecDevItems>`.
				return "<" + SECDEVITEMS + ">" + xml + "</" + SECDEVITEMS + ">";
			}

			return xml;
		}

		/// <summary>
		/// 转加密狗xml（传入的节点集合包装在SecDevItems中）
		/// </summary>
		/// <param name="iterms">加密狗:节点数组</param>
		/// <param name="needParentElement">是否需要父元素</param>
		/// <returns></returns>
		public static string ToSecDevItemXml(SecDevItem[] iterms, bool needParentElement)
		{
			if (iterms == null || iterms.Length == 0) return "";
			return ToSecDevItemXml(new ArrayList(iterms), needParentElement);

		}

		#endregion

		#region FindByXPath（查询）

		/// <summary>
		/// 通过xpath查询加密狗:节点
		/// </summary>
		/// <param name="items">加密狗:节点列表</param>
		/// <param name="xpath">加密狗:节点xpath</param>
		/// <returns>加密狗:节点列表</returns>
		public static SecDevItem[] FindByXPath(SecDevItem[] items, string xpath)
		{
			if (items == null || items.Length == 0 || xpath == null || xpath.Trim() == "") return new SecDevItem[0];
			ArrayList al = new ArrayList();
			foreach (SecDevItem item in items)
			{
				//相同的xpath则加入到列表中
				if (item.XPath.Trim().ToLower() == xpath.Trim().ToLower())
				{
					al.Add(item);
				}
			}
			//转换为数组返回
			SecDevItem[] rtnItems = new SecDevItem[al.Count];
			al.CopyTo(rtnItems);
			return rtnItems;
		}

		/// <summary>
		/// 通过xpath查询加密狗:节点
		/// </summary>
		/// <param name="alItems">加密狗:节点列表</param>
		/// <param name="xpath">加密狗:节点xpath</param>
		/// <returns>加密狗:节点列表</returns>
		public static SecDevItem[] FindByXPath(ArrayList alItems, string xpath)
		{
			if (alItems == null || xpath == null || xpath.Trim() == "") return new SecDevItem[0];

			// Copies the list into a typed array and then uses the array overload. An empty list
			// passes through and gives an empty result.
			SecDevItem[] items = new SecDevItem[alItems.Count];
			alItems.CopyTo(items);
			return FindByXPath(items, xpath);
		}
		#endregion

		#region FindByProjectNo（查询）

		/// <summary>
		/// 通过狗号查询加密狗:节点
		/// </summary>
		/// <param name="items">加密狗:节点列表</param>
		/// <param name="ProjectNo">加密狗号</param>
		/// <returns>加密狗:节点列表</returns>
		public static SecDevItem[] FindByProjectNo(SecDevItem[] items, string projectNo)
		{
			if (items == null || items.Length == 0 || projectNo == null || projectNo.Trim() == "") return new SecDevItem[0];
			ArrayList al = new ArrayList();
			foreach (SecDevItem item in items)
			{
				// Project numbers match without regard to case or surrounding spaces. A blank or
				// null projectNo gives an empty array.
				if (item.ProjectNo.Trim().ToLower() == projectNo.Trim().ToLower())
				{
					al.Add(item);
				}
			}

			SecDevItem[] rtnItems = new SecDevItem[al.Count];
			al.CopyTo(rtnItems);
			return rtnItems;
		}

		/// <summary>
		/// 通过狗号查询加密狗:节点
		/// </summary>
		/// <param name="alItems">加密狗:节点列表</param>
		/// <param name="ProjectNo">加密狗号</param>
		/// <returns>加密狗:节点列表</returns>
		public static SecDevItem[] FindByProjectNo(ArrayList alItems, string projectNo)
		{
			if (alItems == null || projectNo == null || projectNo.Trim() == "") return new SecDevItem[0];
			SecDevItem[] items = new SecDevItem[alItems.Count];
			alItems.CopyTo(items);
			return FindByProjectNo(items, projectNo);
		}

		#endregion

		#region 增加节点的加密狗信息

		/// <summary>
		/// 增加节点的加密狗信息
		/// </summary>
		/// <param name="elementXml">节点的xml</param>
		/// <param name="secDevXml">加密狗xml</param>
		/// <returns>增加加密狗节点后的xml</returns>
		public static string AddSecDevInfo(string elementXml, string secDevXml)
		{
			// Malformed elementXml throws XmlException here.
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(elementXml);
			return SecDevUtil.AddSecDevInfo(xd.DocumentElement, secDevXml);
		}

		/// <summary>
		/// 增加节点的加密狗信息
		/// </summary>
		/// <param name="elementXml">节点</param>
		/// <param name="secDevXml">加密狗xml</param>
		/// <returns>增加加密狗节点后的xml</returns>
		public static string AddSecDevInfo(XmlNode elementNode, string secDevXml)
		{
			//增加Key信息
			elementNode.InnerXml +=  secDevXml;
			//返回结果
			return elementNode.OuterXml;
		}

		/// <summary>
		/// 增加节点的加密狗信息
		/// </summary>
		/// <param name="elementNode">节点</param>
		/// <param name="secDevItems">加密狗项</param>
		/// <returns>增加加密狗节点后的xml</returns>
		public static string AddSecDevInfo(XmlNode elementNode, ArrayList secDevItems)
		{
			// An empty or null list turns into "", and the element comes back with its content
			// unchanged.
			return SecDevUtil.AddSecDevInfo(elementNode, SecDevUtil.ToSecDevItemXml(secDevItems, true));
		}

		/// <summary>
		/// 增加节点的加密狗信息
		/// </summary>
		/// <param name="elementXml">节点的xml</param>
		/// <param name="secDevItems">加密狗项</param>
		/// <returns>增加加密狗节点后的xml</returns>
		public static string AddSecDevInfo(string elementXml, ArrayList secDevItems)
		{
			XmlDocument xd = new XmlDocument();
			xd.LoadXml(elementXml);
			return SecDevUtil.AddSecDevInfo(xd.DocumentElement, secDevItems);
		}
		#endregion

		#region BeSameProjectNo（是否相同加密狗号）
		/// <summary>
		/// 扩展对象与加密狗号的项目是否相同
		/// </summary>
		/// <param name="obj">扩展对象</param>
		/// <param name="projectNo">加密狗号</param>
		/// <returns>是否相同（都为空的情况为false）</returns>
		public static bool BeSameProjectNo(IXmlFormatter obj, string projectNo)
		{
			// Returns false if either side is null. Two empty strings, or strings that differ only
			// in case or surrounding spaces, count as the same.
			if (obj == null || obj.SecDevProjectNo == null || projectNo == null) return false;
			return (obj.SecDevProjectNo.Trim().ToLower() == projectNo.Trim().ToLower());
		}

		/// <summary>
		/// 扩展对象与加密狗号的项目是否相同
		/// </summary>
		/// <param name="obj1">扩展对象1</param>
		/// <param name="obj2">扩展对象2</param>
		/// <returns>是否相同（都为空的情况为false）</returns>
		public static bool BeSameProjectNo(IXmlFormatter obj1, IXmlFormatter obj2)
		{
			// Same rule as the overload above, applied to the project numbers of two objects.
			if (obj1 == null || obj1.SecDevProjectNo == null || obj2 == null || obj2.SecDevProjectNo == null) return false;
			return (obj1.SecDevProjectNo.Trim().ToLower() == obj2.SecDevProjectNo.Trim().ToLower());
		}
		#endregion

	}
}
