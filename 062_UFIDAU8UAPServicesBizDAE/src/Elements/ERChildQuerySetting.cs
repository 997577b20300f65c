/*
 * Represents a child query that adds a raw SQL script and two temporary-table flags to the ER
 * query setting it extends. These are stored in a Runtime element appended after the inherited XML
 * content. Reading dispatches on element name: Runtime is handled here, and anything else goes to
 * the base class. Its development project number falls back to the owner's value when its own is
 * blank.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	///ERChildQuerySetting 的摘要说明。
	/// </summary>
	[Serializable]
	[Guid("91519CF1-0E85-4397-8902-D43E7EF00535")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ERChildQuerySetting")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ERChildQuerySetting:ERQuerySetting, IChildQuerySetting
	{
		#region 字段
		private string _sqlScript;
		private bool _useTempTable;
		private bool _tempTableShared;

		private IXmlFormatter _owner;

		/// <summary>
		/// 安全性开发工程代号
		/// </summary>
		private string _secDevProjectNo;
		#endregion
		#region 属性
		/// <summary>
		/// 构造的子查询语句
		/// </summary>
		public string SQLScript
		{
			get
			{
				return this._sqlScript;
			}
			set
			{
				this._sqlScript=value;
			}
		}

		#region 仓储汇总需要，BeSharedTempTable
		public bool UseTempTable
		{
			get
			{
				return this._useTempTable;
			}
			set
			{
				this._useTempTable = value;
			}
		}
		public bool TempTableShared
		{
			get
			{
				return this._tempTableShared;
			}
			set
			{
				this._tempTableShared = value;
			}
		}
		#endregion
		#region IXmlFormatter 成员
		IXmlFormatter IXmlFormatter.Owner
		{
			get
			{
				return this._owner;
			}
			set
			{
				this._owner = value;
			}
		}

		string IXmlFormatter.SecDevProjectNo
		{
			get
			{
				// Blank means null or whitespace only. For example, own value "  " with an owner
				// returning "P1" yields "P1", and with no owner it yields "".
				if(this._secDevProjectNo==null || this._secDevProjectNo.Trim()=="")
				{
					if(((IXmlFormatter)this).Owner!=null)
					{
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					}
					return "";
				}
				else
				{
					return this._secDevProjectNo;
				}
			}
			set
			{
				this._secDevProjectNo = value;
			}
		}

		#endregion
		#endregion

		#region 构造方法
		public ERChildQuerySetting():this("","")
		{
		}
		public ERChildQuerySetting(string name,string description):base(name,description)
		{
			this.SQLScript="";
			this.UseTempTable = false;
			this.TempTableShared = false;
		}
		#endregion

		#region 序列化和反序列化
		protected override void DeserializeContent(XmlNode node)
		{
			// Text, comment and whitespace nodes are ignored.
			if(!(node is XmlElement)) return;
			if(node.Name=="Runtime")
			{
				// Missing attributes keep the constructor defaults of false. Convert.ToBoolean
				// accepts "True" or "False" in any letter case and throws FormatException on other
				// text.
				if(node.Attributes["useTempTable"]!=null)
				{
					this.UseTempTable = Convert.ToBoolean(node.Attributes["useTempTable"].Value);
				}
				if(node.Attributes["tempTableShared"]!=null)
				{
					this.TempTableShared = Convert.ToBoolean(node.Attributes["tempTableShared"].Value);
				}
				if(node.InnerText!=null)
				{
					this.SQLScript = node.InnerText;
				}
			}
			else
			{
				base.DeserializeContent (node);
			}
		}

		/// <summary>
		/// SQLScript is written encoded inside Runtime, so SQL containing &lt; or &amp; loads back
		/// through InnerText.
		/// </summary>
		protected override string SerializeContent()
		{
			// string.Format writes the booleans as "True" or "False", which the Convert.ToBoolean
			// calls in DeserializeContent read back.
			return base.SerializeContent() + string.Format(" <Runtime useTempTable=\"{0}\" tempTableShared=\"{1}\">{2}</Runtime>",this.UseTempTable,this.TempTableShared,XmlEncodingUtil.Encode(this.SQLScript));
		}

		#endregion
	}
}
