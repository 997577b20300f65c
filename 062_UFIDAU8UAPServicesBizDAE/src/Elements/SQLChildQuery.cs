/*
 * Describes a child query as a SQL query setting plus two runtime flags about passing the parent
 * query's result through a temporary table. XML output is the base Content element followed by a
 * Runtime element holding the flags; on reading, the Runtime element is handled here and other
 * elements go to the base.
 */
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	using System;
	using System.Xml;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 子查询设置.
	/// </summary>
	[Serializable, ClassInterface(ClassInterfaceType.AutoDual),ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.SQLChildQuery"),Guid("5CABE1D5-ED8E-4754-9659-1F677E070F99")]
	public class SQLChildQuery : SQLQuerySetting, IChildQuerySetting
	{
		#region private
		private bool _useTempTable = false; // 是否使用临时表.
		private bool _tempTableShared = false;  // 临时表是否转SA
		/// <summary>
		/// Parent formatter; SecDevProjectNo falls back to its value when this object's own number
		/// is blank.
		/// </summary>
		private IXmlFormatter _owner;
		private string _secDevProjectNo;
		#endregion

		#region public properties
		/// <summary>
		/// Alias for the inherited Content string, the same storage ProcedureName uses; it is
		/// separate from the inherited Script object.
		/// </summary>
		public string SQLScript
		{
			get { return Content; }
			set { Content=value; }

		}
        /// <summary>
        /// 母查询结果作为子查询的查询条件时，是否需要使用临时表
        /// </summary>
		public bool UseTempTable
		{
			set { _useTempTable = value; }
			get { return _useTempTable; }
		}
        /// <summary>
        /// 如果需要使用临时表，是否需要通过sa机制共享临时表
        /// </summary>
        public bool TempTableShared
		{
			set { _tempTableShared = value; }
			get { return _tempTableShared; }
		}
		#endregion

		#region IXmlFormatter overrides
		IXmlFormatter IXmlFormatter.Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		string IXmlFormatter.SecDevProjectNo
		{
			get 
			{ 
				// A null, empty or whitespace-only number defers to the owner, so "  " returns the
				// owner's number, or "" when there is no owner.
				if (_secDevProjectNo == null || _secDevProjectNo.Trim() == "")
				{
					if (((IXmlFormatter)this).Owner != null)
						return ((IXmlFormatter)this).Owner.SecDevProjectNo;
					else
						return "";
				}
				else
				{
					return _secDevProjectNo;
				}
			}
			set 
            { 
                _secDevProjectNo = value; 
            }
		}

        #endregion

		public SQLChildQuery()
		{			
		}
        

		public SQLChildQuery(string name,SQLScript script, string description) : base(name,script, description)
		{
			
		}
        

		public SQLChildQuery(string name,string procedureName, string description) : base(name,procedureName, description)
		{
			
		}

		#region XML反序列化
		protected override void DeserializeContent(XmlNode node)
		{
			// Text, comment and other non-element nodes stop here instead of reaching the base,
			// which casts the node to XmlElement.
			if (!(node is System.Xml.XmlElement))
			{
				return;
			}
			else if (node.Name == "Runtime")
			{
				if ((node as XmlElement).Attributes["useTempTable"] != null)
				{
					// Convert.ToBoolean reads back the "True"/"False" text written by
					// SerializeContent and throws FormatException on other text; a missing
					// attribute keeps the current flag.
					this.UseTempTable = Convert.ToBoolean((node as XmlElement).Attributes["useTempTable"].Value);
				}
				if ((node as XmlElement).Attributes["tempTableShared"] != null)
				{
					this.TempTableShared = Convert.ToBoolean((node as XmlElement).Attributes["tempTableShared"].Value);
				}
			}
			else
			{
				base.DeserializeContent(node);
			}
		}

		protected override string SerializeContent()
		{
			return base.SerializeContent() 
				+ string.Format(@" <Runtime useTempTable=""{0}"" tempTableShared=""{1}"">{2}</Runtime>", this.UseTempTable, this.TempTableShared,XmlEncodingUtil.Encode(this.SQLScript));
		}
		#endregion
	}
}
