/*
 * Loads an archive configuration XML document from the system directory once per instance and
 * answers per-archive lookups against it. Each getter builds an XPath that selects the Archive
 * element whose Keyword child equals the given key, then returns the text of one named child
 * element. The getters differ only in what a missing element yields: an empty string, null, or an
 * AppException for elements treated as required. ArchiveColumn is a separate read-only holder for
 * a column's name, field, query field and must-select flag, all fixed at construction.
 */
using System;
using System.Data;
using MSXML2;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// Summary description for ArchiveColumn.
	/// </summary>
	public class ArchiveColumn
	{
		/// <summary>
		/// All four values are set only here; the class exposes getters but no setters, so an
		/// instance cannot change after construction.
		/// </summary>
		public ArchiveColumn(string strName,string strField,string strQryField,bool bMustSelect)
		{
			m_strName=strName;
			m_strField=strField;
			m_strQryField=strQryField;
			m_bMustSelect=bMustSelect;
		}

		private string m_strName;
		public string Name
		{
			get {return m_strName;}
		}

		private string m_strField;
		public string Field
		{
			get {return m_strField;}
		}

		private string m_strQryField;
		public string QryField
		{
			get {return m_strQryField;}
		}

		private bool m_bMustSelect;
		public bool IsMustSelect
		{
			get {return m_bMustSelect;}
		}
		
	}
	/// <summary>
	/// Summary description for ArchiveConfig.
	/// </summary>
	public class ArchiveConfig
	{
		/// <summary>
		/// ArchiveConfig.config文件的头文件
		/// </summary>
		public static string XmlHead="<?xml version=\"1.0\" encoding=\"GB2312\"?>";

		private DOMDocument30Class m_xmlDoc = null;
		/// <summary>
		/// The path comes from Environment.SystemDirectory, so the file must sit in that directory
		/// rather than beside the application. Any exception thrown by load is rethrown as
		/// AppException with the original message appended.
		/// </summary>
		public ArchiveConfig()
		{
			string FileName ;
			FileName =System.Environment.SystemDirectory+"\\Archive.config";
			this.m_xmlDoc = new DOMDocument30Class() ;
			if(this.m_xmlDoc == null)
			{
				throw new AppException("加载XML组件失败!");
			}
			try
			{
				this.m_xmlDoc.load(FileName);
			}
			catch(Exception ex)
			{
				throw new AppException("加载ArchiveConfig失败!"+ex.Message);
			}
		}
		
		public string GetCodeField(string strKey)
		{
			// For key Dept the path is ArchiveConfig/Archive[Keyword='Dept']/CodeField.
			// selectSingleNode returns the first match in document order, so an earlier Archive
			// with the same Keyword shadows a later one. A missing element gives an empty string.
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/CodeField";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				return "";
		}

		public string GetNameField(string strKey)
		{
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/NameField";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				return "";
		}

		public string GetGradeField(string strKey)
		{
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/GradeField";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			// Unlike the code and name getters, a missing GradeField is treated as a broken
			// configuration and raised as AppException.
			if(objNode!=null)
				return objNode.text;
			else
				throw new AppException("缺少元素'GradeField',请更换配置文件!");
		}
		
		public string GetIsEndField(string strKey)
		{
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/IsEndField";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				throw new AppException("缺少元素'IsEndField',请更换配置文件!");
		}

		
		/// <summary>
		/// CodingRuleManager calls this for each changeable archive key, so a missing element here
		/// aborts its whole rule loading.
		/// </summary>
		public string GetCodeRuleKeyWord(string strKey)
		{
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/CodeRuleKeyWord";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				throw new AppException("缺少元素'CodeRuleKeyWord',请更换配置文件!");
		}

		public string GetCodeColumn(string strKey)
		{
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/CodeColumn";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				return "";
		}

		public string GetNameColumn(string strKey)
		{
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/NameColumn";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				return "";
		}

		//缓冲区名
		public string GetDataTable(string strArcKey)
		{
			// Returns null rather than an empty string when the element is absent, so callers must
			// test for null.
			string xPath = "ArchiveConfig/Archive[Keyword='"+strArcKey+"']/DataTable";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				return null;
		}
		
		//缓冲区主键名
		public string GetColumnKey(string strArcKey)
		{
			try
			{
				// The node's text is read without a null check; only an XmlException is caught and
				// turned into a null result.
				string xPath = "ArchiveConfig/Archive[Keyword='"+strArcKey+"']/ColumnKey";
				return  this.m_xmlDoc.selectSingleNode(xPath).text;
			}
			catch(System.Xml.XmlException)
			{

			}
			return null;

			
		}

		//缓冲区连接条件
		public string GetColumnJoinCondition(string strArcKey)
		{
			try
			{
				string xPath = "ArchiveConfig/Archive[Keyword='"+strArcKey+"']/ColumnJoinCondition";
				return  this.m_xmlDoc.selectSingleNode(xPath).text;
			}
			catch(System.Xml.XmlException)
			{

			}
			return null;
		}

		//父档案关键字
		public string GetOrgedArchive(string strKey)
		{
			// Both related-archive lookups, this one and GetOrgingArchive, return an empty string
			// when the element is absent.
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/OrgedArchive";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				return "";
		}

		//子档案关键字
		public string GetOrgingArchive(string strKey)
		{
			string xPath = "ArchiveConfig/Archive[Keyword='"+strKey+"']/OrgingArchive";
			IXMLDOMNode objNode = this.m_xmlDoc.selectSingleNode(xPath);
			if(objNode!=null)
				return objNode.text;
			else
				return "";
		}

	}
}
