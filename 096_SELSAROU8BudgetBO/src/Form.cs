/*
 * Holds one form template's settings as properties over private fields and converts them to and
 * from a single Form element that stores every setting as an attribute. GetXml writes all
 * properties, plus the caliber keys as numbered attributes cCaliberKey1 onward, padded with empty
 * ones up to three. ReadXml, given a string or an already parsed node, requires Code, Name,
 * GenreCode, Type, MoneyUnit and Stamp. It fills the other settings only when their attributes are
 * present and appends up to three non-empty caliber keys to CaliberKeys.
 */
using System;
using System.Collections;
using System.Xml;


namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 表页样式
	/// </summary>
	public class Form:IXmlSerialization
	{
		#region cFormCode属性
		public string Code
		{
			get
			{
				return cCode;
			}
			set
			{
				cCode = value;
			}
		}
		#endregion

		#region cFormName属性
		public string Name
		{
			get
			{
				return cName;
			}
			set
			{
				cName = value;
			}
		}
		#endregion

		#region cGenreCode属性
		public string GenreCode
		{
			get
			{
				return cGenreCode;
			}
			set
			{
				cGenreCode = value;
			}
		}
		#endregion

		#region nType 表页类型属性
		private BGEnum.FormType eType;
		public BGEnum.FormType Type
		{
			get
			{
				return eType;
			}
			set
			{
				eType = value;
			}
		}
		#endregion

		#region nSource 表页来源属性
		private BGEnum.SourceEnum eSource;
		public BGEnum.SourceEnum Source
		{
			get
			{
				return eSource;
			}
			set
			{
				eSource = value;
			}
		}
		#endregion
		#region nMoneyUnit表页币种属性
		private BGEnum.MoneyUnit eMoneyUnit;
		public BGEnum.MoneyUnit MoneyUnit
		{
			get
			{
				return eMoneyUnit;
			}
			set
			{
				eMoneyUnit = value;
			}
		}
		#endregion

		#region cDesigner 编制人属性
		public string Designer
		{
			get
			{
				return cDesigner;
			}
			set
			{
				cDesigner = value;
			}
		}
		#endregion
		#region cAuditor 审批人属性
		public string Auditor
		{
			get
			{
				return cAuditor;
			}
			set
			{
				cAuditor = value;
			}
		}
		#endregion

		#region iRelativeYear相对年属性
		private int iRelativeYear;
		public int RelativeYear
		{
			get
			{
				return iRelativeYear;
			}
			set
			{
				iRelativeYear = value;
			}
		}
		#endregion

		#region bMakingDutyOrganSame制表部门与责任单位是否一致属性
		/// <summary>
		/// Like the other flags, it keeps its current value when ReadXml finds no matching
		/// attribute.
		/// </summary>
		private bool bMakingDutyOrganSame;
		public bool IsMakingDutyOrganSame
		{
			get
			{
				return bMakingDutyOrganSame;
			}
			set
			{
				bMakingDutyOrganSame = value;
			}
		}
		#endregion

		#region bDynamic 是否是动态模板属性
		private bool bDynamic  = false;
		public bool IsDynamic
		{
			get
			{
				return bDynamic;
			}
			set
			{
				bDynamic = value;
			}
		}
		#endregion

		#region bListForm 是否是列表模式属性
		private bool bListForm  = false;

		public bool IsListForm
		{
			get
			{
				return bListForm;
			}
			set
			{
				bListForm = value;
			}
		}
		#endregion
		#region bRowMaking 是否是行录入方式属性
		private bool bRowMaking;
		public bool IsRowMaking
		{
			get
			{
				return bRowMaking;
			}
			set
			{
				bRowMaking = value;
			}
		}
		#endregion
		#region bVoucherMaking 是否有按选择项分组录入方式属性
		private bool bVoucherMaking;
		public bool IsVoucherMaking
		{
			get
			{
				return bVoucherMaking;
			}
			set
			{
				bVoucherMaking = value;
			}
		}
		#endregion
		#region bPeriodAudit 是否按月审核属性
		private bool bPeriodAudit;
		public bool IsPeriodAudit
		{
			get
			{
				return bPeriodAudit;
			}
			set
			{
				bPeriodAudit = value;
			}
		}
		#endregion
		#region 表页维度键ArrayList的CaliberKeys属性
		/// <summary>
		/// String fields start empty rather than null, so a Form that was never filled still writes
		/// every text attribute, with an empty value.
		/// </summary>
		private string cCode="";
		private string cName="";
		private string cGenreCode="";
		private string cDesigner="";
		private string cAuditor="";

		/// <summary>
		/// Exposed only through a getter that returns this same list, so callers add and remove
		/// caliber keys on it directly; GetXml numbers them in list order.
		/// </summary>
		private ArrayList caliberKeys = new ArrayList();
		/// <summary>
		/// 表页维度键集合
		/// </summary>
		public ArrayList CaliberKeys
		{
			get
			{
				return caliberKeys;
			}
		}
		#endregion

		#region cStamp属性
		private string tStamp = "";
		public string Stamp
		{
			get
			{
				return tStamp;
			}
			set
			{
				tStamp = value;
			}
		}
		#endregion



		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public Form()
		{
		}
		#endregion
		#region 2.0新增
		#region 获得表页样式XML
		/// <summary>
		/// 获得表页样式XML
		/// </summary>
		/// <returns></returns>
		public string GetXml()
		{
			XmlDocument  xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<Form/>");
			
			xmlDoc.DocumentElement.SetAttribute("Code",this.Code);
			xmlDoc.DocumentElement.SetAttribute("Name",this.Name);
			xmlDoc.DocumentElement.SetAttribute("GenreCode",this.GenreCode);
			// Enum values are written by name through ToString; ReadXml turns the text back with
			// the matching BGEnum conversion.
			xmlDoc.DocumentElement.SetAttribute("Type",this.Type.ToString());
			xmlDoc.DocumentElement.SetAttribute("MoneyUnit",this.MoneyUnit.ToString());
			xmlDoc.DocumentElement.SetAttribute("Designer",this.Designer);
			xmlDoc.DocumentElement.SetAttribute("Auditor",this.Auditor);
			xmlDoc.DocumentElement.SetAttribute("RelativeYear",this.RelativeYear.ToString());
			// Booleans are written in lower case as true or false; Convert.ToBoolean in ReadXml
			// accepts either case.
			xmlDoc.DocumentElement.SetAttribute("IsMakingDutyOrganSame",this.IsMakingDutyOrganSame.ToString().ToLower());
			xmlDoc.DocumentElement.SetAttribute("IsDynamic",this.IsDynamic.ToString().ToLower());
			xmlDoc.DocumentElement.SetAttribute("IsListForm",this.IsListForm.ToString().ToLower());
			xmlDoc.DocumentElement.SetAttribute("IsRowMaking",this.IsRowMaking.ToString().ToLower());
			xmlDoc.DocumentElement.SetAttribute("IsVoucherMaking",this.IsVoucherMaking.ToString().ToLower());
			xmlDoc.DocumentElement.SetAttribute("IsPeriodAudit",this.IsPeriodAudit.ToString().ToLower());
			xmlDoc.DocumentElement.SetAttribute("Source",this.Source.ToString());
			// i counts the keys written, so after the loop it equals the number of keys. With two
			// keys, cCaliberKey1 and cCaliberKey2 hold them, and the next loop adds cCaliberKey3
			// as empty.
			int i = 0;
			foreach(string cCaliberKey in this.caliberKeys)
			{
				i++;
				xmlDoc.DocumentElement.SetAttribute("cCaliberKey"+i.ToString(),cCaliberKey);
			}
			// Pads only up to three. With three or more keys this loop does not run, and the loop
			// above still writes any keys beyond the third as cCaliberKey4 and so on, though
			// ReadXml reads back only the first three.
			for(int j=i+1;j<=3;j++)
			{
				xmlDoc.DocumentElement.SetAttribute("cCaliberKey"+j.ToString(),"");
			}
			xmlDoc.DocumentElement.SetAttribute("Stamp",this.Stamp);
			return xmlDoc.InnerXml;
		}
		#endregion
		#region 解析表页样式XML
		/// <summary>
		/// 解析表页样式XML
		/// </summary>
		/// <param name="xmlForm">表页样式XML</param> 
		public void ReadXml(string xmlForm)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(xmlForm);
			XmlElement Root = xmlDoc.DocumentElement;
			// Passes the document element to the node overload, so both overloads apply the same
			// attribute rules.
			ReadXml(Root);
		}
		/// <summary>
		/// 解析表页样式XML节点
		/// </summary>
		/// <param name="root">表页样式XML节点</param> 
		public void ReadXml(XmlNode root)
		{
			// Code, Name, GenreCode, Type and MoneyUnit are required. A missing attribute makes
			// the indexer return null, and reading Value then throws NullReferenceException.
			this.Code = root.Attributes["Code"].Value;
			this.Name = root.Attributes["Name"].Value;
			this.GenreCode = root.Attributes["GenreCode"].Value;
			this.Type = BGEnum.ToFormType(root.Attributes["Type"].Value);
			this.MoneyUnit = BGEnum.ToMoneyUnit(root.Attributes["MoneyUnit"].Value);
			// Optional attributes: when one is absent, the property keeps the value it had before,
			// such as the field default on a new Form.
			if (root.Attributes["Designer"] != null)
			{
				this.Designer = root.Attributes["Designer"].Value;
			}
			if (root.Attributes["Auditor"] != null)
			{
				this.Auditor = root.Attributes["Auditor"].Value;
			}
			// An empty RelativeYear is treated like a missing one; any other text must parse as an
			// Int32, or Convert throws.
			if (root.Attributes["RelativeYear"] != null 
				&& root.Attributes["RelativeYear"].Value != "")
			{
				this.RelativeYear = Convert.ToInt32(root.Attributes["RelativeYear"].Value);
			}
			if (root.Attributes["IsMakingDutyOrganSame"] != null)
			{
				this.IsMakingDutyOrganSame = Convert.ToBoolean(root.Attributes["IsMakingDutyOrganSame"].Value);
			}
			if (root.Attributes["IsDynamic"] != null)
			{
				this.IsDynamic = Convert.ToBoolean(root.Attributes["IsDynamic"].Value);
			}
			if (root.Attributes["IsListForm"] != null)
			{
				this.IsListForm = Convert.ToBoolean(root.Attributes["IsListForm"].Value);
			}
			if (root.Attributes["IsRowMaking"] != null)
			{
				this.IsRowMaking = Convert.ToBoolean(root.Attributes["IsRowMaking"].Value);
			}
			if (root.Attributes["IsVoucherMaking"] != null)
			{
				this.IsVoucherMaking = Convert.ToBoolean(root.Attributes["IsVoucherMaking"].Value);
			}
			if (root.Attributes["IsPeriodAudit"] != null)
			{
				this.IsPeriodAudit = Convert.ToBoolean(root.Attributes["IsPeriodAudit"].Value);
			}
			// An absent Source means Custom, unlike the other optional settings, which keep their
			// earlier values.
			if (root.Attributes["Source"] == null)
			{
				this.Source = BGEnum.SourceEnum.Custom;
			}
			else
			{
				this.Source = BGEnum.ToSourceEnum(root.Attributes["Source"].Value);
			}
			// Reads only cCaliberKey1 to cCaliberKey3 and skips empty values such as GetXml's
			// padding. It appends to caliberKeys without clearing the list, so reading into a Form
			// that already has keys adds to them.
			for(int i=1;i<=3;i++)
			{
				XmlAttribute attributeCaliber = root.Attributes["cCaliberKey"+i.ToString()];
				if (attributeCaliber != null && attributeCaliber.Value != "")
				{
					this.caliberKeys.Add(attributeCaliber.Value);
				}
			}
			// Stamp is also required; a missing attribute throws NullReferenceException after all
			// the other settings have already been assigned.
			this.Stamp = root.Attributes["Stamp"].Value;
		}
		#endregion
		#endregion

	}
}
