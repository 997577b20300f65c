/*
 * Loads one XML configuration file into an MSXML DOM in the constructor and answers per-archive
 * lookups against it. Each lookup builds an XPath that picks the Archive element whose Keyword
 * child equals the key, then reads one child element, or for IsSort an attribute. The DOM field is
 * filled once and only read afterwards, so every lookup depends on the constructor having
 * succeeded. The methods differ on a missing element: some return an empty string, GetDataTable
 * returns null, and the grade, end-flag and code-rule lookups throw AppException, so callers must
 * expect the matching outcome.
 */
using System;
using System.Diagnostics;
using System.Xml;
using MSXML2;

namespace SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter
{
	/// <summary>
	/// ArchiveConfig 的摘要说明。解析这个类的时候请注意：这个类的特性是在每个档案的角度来进行描述的。
	/// </summary>
	public class ArchiveConfig
	{
		/// <summary>
		/// XML头定义
		/// </summary>
		public static string XmlHead = "<?xml version=\"1.0\" encoding=\"GB2312\"?>";

		/// <summary>
		/// 默认档案配置信息类型
		/// </summary>
		private MSXML2.DOMDocument30Class m_xmlDoc;
		/// <summary>
		/// 构造
		/// </summary>
		public ArchiveConfig()
		{
			// The path is the system directory plus a fixed file name; for example
			// C:\Windows\System32 becomes C:\Windows\System32\Archive.config.
			string sFileName = System.Environment.SystemDirectory;
			sFileName += @"\Archive.config";
			m_xmlDoc = new DOMDocument30Class();
			// With synchronous loading, load() returns only after parsing has finished, so its
			// boolean result covers the whole document and the DOM can be queried at once.
			m_xmlDoc.async = false;
			// External DTDs and entities referenced by the file are not fetched while it is
			// parsed.
			m_xmlDoc.resolveExternals = false;
			// load reports a missing or malformed file by returning false rather than throwing, so
			// the result is checked and turned into an AppException that names the path.
			bool bRel = m_xmlDoc.load(sFileName);
			if (!bRel)
				throw new AppException("加载"+sFileName+"失败!");
		}

		/// <summary>
		/// 取档案主编码字段
		/// </summary>
		/// <param name="strKey">档案键值</param>
		/// <returns>成功返回主编码字段 失败返回""</returns>
		public string GetCodeField(string strKey)
		{
			// For key 'ab' the path is ArchiveConfig/Archive[Keyword='ab']/CodeField, and only the
			// first match is used if several Archive entries share a keyword.
			string sNode = "ArchiveConfig/Archive[Keyword='" + strKey + "']/CodeField";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			// selectSingleNode yields null when either the archive or the element is absent; this
			// method then returns an empty string.
			if (node != null)
			{
				return node.text;
			}
			else
				return "";
		}

		/// <summary>
		/// 取档案主名称字段
		/// </summary>
		/// <param name="strKey">档案键值</param>
		/// <returns>成功返回主名称字段 失败返回""</returns>
		public string GetNameField(string strKey)
		{
			string sNode = "ArchiveConfig/Archive[Keyword='" + strKey + "']/NameField";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			if (node != null)
			{
				return node.text;
			}
			else
				return "";
		}

		/// <summary>
		/// 取档案级次字段
		/// </summary>
		/// <param name="strKey">档案键值</param>
		/// <returns>成功返回级次字段</returns>
		public string GetGradeField(string strKey)
		{
			string sNode = "ArchiveConfig/Archive[Keyword='" + strKey + "']/GradeField";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			// A missing GradeField counts as a configuration error here and raises AppException,
			// unlike the code and name lookups.
			if (node != null)
			{
				return node.text;
			}
			else
				throw new AppException("缺少元素'GradeField',请更换配置文件!");
		}

		/// <summary>
		/// 取档案是否末级字段
		/// </summary>
		/// <param name="strKey">档案键值</param>
		/// <returns>成功返回是否末级字段</returns>
		public string GetIsEndField(string strKey)
		{
			string sNode = "ArchiveConfig/Archive[Keyword='" + strKey + "']/IsEndField";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			if (node != null)
			{
				return node.text;
			}
			else
				throw new AppException("缺少元素'IsEndField',请更换配置文件!");
		}

		/// <summary>
		/// 取档案编码规则主关键字
		/// </summary>
		/// <param name="strKey">档案键值</param>
		/// <returns>成功返回编码规则主关键字</returns>
		public string GetCodeRuleKeyWord(string strKey)
		{
			string sNode = "ArchiveConfig/Archive[Keyword='" + strKey + "']/CodeRuleKeyWord";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			if (node != null)
			{
				return node.text;
			}
			else
				throw new AppException("缺少元素'CodeRuleKeyWord',请更换配置文件!");
		}

		/// <summary>
		/// 取档案编码栏目的名称集合
		/// </summary>
		/// <param name="strKey">档案键值</param>
		/// <returns>档案编码栏目的名称集合</returns>
		public string GetCodeColumn(string strKey)
		{
			// The parameter is reused to hold the XPath, so the original key is no longer
			// available after this line.
			strKey = "ArchiveConfig/Archive[Keyword='" + strKey + "']/CodeColumn";

			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(strKey);
			if(node != null)
			{
				// The element text comes back as one string; any splitting into several column
				// names is up to the caller.
				return node.text;
			}
			else
				return "";
		}

		/// <summary>
		/// 取档案名称栏目的名称集合
		/// </summary>
		/// <param name="strKey">档案键值</param>
		/// <returns>档案名称栏目的名称集合</returns>
		public string GetNameColumn(string strKey)
		{
			strKey = "ArchiveConfig/Archive[Keyword='" + strKey + "']/NameColumn";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(strKey);
			if(node != null)
			{
				return node.text;
			}
			else
				return "";
		}

		/// <summary>
		/// 取档案表名
		/// </summary>
		/// <returns></returns>
		public string GetDataTable(string strArcKey)
		{
			string sNode = "ArchiveConfig/Archive[Keyword='" + strArcKey + "']/DataTable";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			// The null return for a missing element differs from the empty string used by most
			// other lookups, so callers must test for null.
			if (node != null)
			{
				return node.text;
			}
			else
				return null;
		}

		/// <summary>
		/// 取档案获得栏目语句的连接字段
		/// </summary>
		/// <param name="strArcKey">档案键值</param>
		/// <returns></returns>
		public string GetColumnKey(string strArcKey)
		{
			string sValue;
			try
			{
				string sNode = "ArchiveConfig/Archive[Keyword='" + strArcKey + "']/ColumnKey";
				sValue = m_xmlDoc.selectSingleNode(sNode).text;
			}
			catch (System.Xml.XmlException exp)
			{
				Debug.WriteLine(exp.Message);
				sValue = null;
			}
			return sValue;
		}

		/// <summary>
		/// 取档案获得栏目语句的连接条件
		/// 语句的连接部分
		/// </summary>
		/// <param name="strArcKey">档案键值</param>
		/// <returns></returns>
		public string GetColumnJoinCondition(string strArcKey)
		{
			string sValue;
			try
			{
				string sNode = "ArchiveConfig/Archive[Keyword='" + strArcKey + "']/ColumnJoinCondition";
				sValue = m_xmlDoc.selectSingleNode(sNode).text;
			}
			catch (System.Xml.XmlException exp)
			{
				Debug.WriteLine(exp.Message);
				sValue = null;
			}
			return sValue;
		}

		/// <summary>
		/// 取档案相关档案
		/// </summary>
		/// <param name="strKey"></param>
		/// <returns></returns>
		public string GetOrgedArchive(string strKey)
		{
			string sNode = "ArchiveConfig/Archive[Keyword='" + strKey + "']/OrgedArchive";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			// OrgedArchive and OrgingArchive are separate elements read the same way; both give an
			// empty string when absent.
			if (node != null)
			{
				return node.text;
			}
			else
				return "";
		}

		/// <summary>
		/// 取所有相关档案
		/// </summary>
		/// <param name="strKey"></param>
		/// <returns></returns>
		public string GetOrgingArchive(string strKey)
		{
			string sNode = "ArchiveConfig/Archive[Keyword='" + strKey + "']/OrgingArchive";
			MSXML2.IXMLDOMNode node = m_xmlDoc.selectSingleNode(sNode);
			if (node != null)
			{
				return node.text;
			}
			else
				return "";
		}

		/// <summary>
		/// 某类型档案是否是分类档案
		/// </summary>
		/// <param name="cArcKey">档案码</param>
		/// <returns>是否是分类档案</returns>
		public bool IsSort(string cArcKey)
		{
			// The type attribute is read from the Archive element itself; the result is true only
			// when it equals Sort exactly, case-sensitively, so a value such as sort or Normal
			// gives false.
			MSXML2.IXMLDOMNode ndArc = m_xmlDoc.selectSingleNode("ArchiveConfig/Archive[Keyword='" + cArcKey + "']");
			string sType = ndArc.selectSingleNode("@type").nodeValue.ToString();
			if ( sType == "Sort")
				return true;
			else
				return false;
		}
	}
}
