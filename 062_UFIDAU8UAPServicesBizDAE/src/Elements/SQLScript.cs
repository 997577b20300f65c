using System;
using System.Text;
using System.Xml;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// A SQLScript instance is a SQL statement.
	/// </summary>
	[Serializable]
	public class SQLScript : ICloneable
	{
        #region "私有成员变量"
        private bool _distinct;
		private string _selectPart;
		private string _formPart;
		private string _wherePart;
		private string _orderByPart;
		private string _groupByPart;
		private string _havingPart;
        private string _script;
        private int _topNum;
        #endregion

        #region "属性"
        /// <summary>
        /// Gets or sets the value indicating whether enable 'distinct'.
        /// </summary>
        public bool Distinct
        {
            get { return _distinct;}
            set { _distinct=value;}
        }

        /// <summary>
        /// Gets or sets SelectPart of this SQLScript instance.
        /// </summary>
        public string SelectPart
        {
            get { return _selectPart; }
            set { _selectPart = value; }
        }

        /// <summary>
        /// Gets or sets FromPart of this SQLScript's instance.
        /// </summary>
        public string FromPart
        {
            get { return _formPart; }
            set { _formPart = value; }
        }

        /// <summary>
        /// Gets or sets WherePart of this SQLScript instance.
        /// </summary>
        public string WherePart
        {
            get { return _wherePart; }
            set { _wherePart = value; }
        }

        /// <summary>
        /// Gets or sets OrderByPart of this SQLScript instance.       
        /// </summary>
        public string OrderByPart
        {
            get { return _orderByPart; }
            set { _orderByPart = value; }
        }

        /// <summary>
        /// Gets or sets GroupByPart of this SQLScript instance.
        /// </summary>
        public string GroupByPart
        {
            get { return _groupByPart; }
            set { _groupByPart = value; }
        }

        /// <summary>
        /// Gets or sets HavingPart of this SQLScript instance.
        /// </summary>
        public string HavingPart
        {
            get { return _havingPart; }
            set { _havingPart = value; }
        }

        /// <summary>
        /// Gets or sets RawSqlString of the SQLScript instance.
        /// </summary>
        public string Script
        {
            get { return _script; }
            set { _script = value; }
        }

        /// <summary>
        /// Gets or sets TopNum.
        /// </summary>
        public int TopNum
        {
            get { return _topNum; }
            set { _topNum = value; }
        }

        #endregion

        #region "构造函数"
        /// <summary>
		/// New SQLScript instance.
		/// </summary>
        public SQLScript():this(false,"","","","","","",-1)
		{
		}

        /// <summary>
        /// New SQLScript instance with the specified distinct,selectPart,fromPart,wherePart,orderbyPart,groupByPart,havingPart,topNum.
        /// </summary>
        /// <param name="distinct"></param>
        /// <param name="selectPart"></param>
        /// <param name="fromPart"></param>
        /// <param name="wherePart"></param>
        /// <param name="orderByPart"></param>
        /// <param name="groupByPart"></param>
        /// <param name="havingPart"></param>
        /// <param name="topNum"></param>
        public SQLScript(bool distinct,string selectPart, string fromPart, string wherePart, 
            string orderByPart, string groupByPart, string havingPart,int topNum)
		{
            SelectPart=selectPart;
            FromPart =fromPart;
            WherePart =wherePart;
            OrderByPart = orderByPart;
            GroupByPart =groupByPart;
            HavingPart =havingPart;
            TopNum =topNum;
            Distinct=distinct;
		}


        /// <summary>
		/// New SQLScript instance with the specified script.
		/// </summary>
		/// <param name="script"></param>
        public SQLScript(string script):this()
		{
            Script = script;
		}
		#endregion

		#region "公共方法"
        /// <summary>
        /// To sql string.
        /// </summary>
        /// <returns></returns>
		public override string ToString()
		{
			return this.ToSqlString();
		}

        /// <summary>
        /// To sql string.
        /// </summary>
        /// <returns></returns>
		public string ToSqlString()
		{
            // A non-blank raw Script always takes precedence, and all the separate parts are
            // ignored.
            if (Script != null && Script.Trim() != "")
                return Script;

            string strSQLScript = "";

            // Remove(0, 6) drops the first six characters, which assumes SelectPart starts with
            // "SELECT". For example, "SELECT a, b" with TopNum 5 becomes "SELECT TOP 5 a, b". A
            // SelectPart shorter than six characters throws.
            if (TopNum>0)
                strSQLScript = String.Format("SELECT TOP {0} {1} \n", TopNum, SelectPart.Trim().Remove(0, 6));
            else
                strSQLScript = SelectPart;
  
            // This runs after the TOP step, so the same six-character cut is applied again to its
            // result. With both options set, the output is "SELECT DISTINCT TOP n ...".
            if (this.Distinct)
				strSQLScript = String.Format("SELECT DISTINCT {0}\n",strSQLScript.Trim().Remove(0, 6));

            // Parts are joined with single spaces in the order FROM, WHERE, GROUP BY, HAVING,
            // ORDER BY, whatever order the properties are listed in. Empty parts leave extra
            // spaces behind.
            strSQLScript = String.Format("{0} {1} {2} {3} {4} {5}",
                strSQLScript, this.FromPart, this.WherePart, this.GroupByPart, this.HavingPart, this.OrderByPart);

			return strSQLScript;
		}

        /// <summary>
        /// Serialize sql script into xml string.
        /// </summary>
        /// <returns></returns>
		public string Serialize()
		{
			StringBuilder sb = new StringBuilder();
            // topNum and distinct are always written as attributes, so Deserialize can restore
            // them whichever form the body takes.
            sb.AppendFormat("<SQLScript topNum='{0}' distinct='{1}'>", TopNum,Distinct);

            // When a raw script is present, only the Script element is written and the separate
            // parts are not saved.
            if (Script != null && Script.Trim() != "")
            {
                sb.AppendFormat("<Script>{0}</Script></SQLScript>", XmlEncodingUtil.Encode(Script));
                return sb.ToString();
            }
			sb.AppendFormat("<Select>{0}</Select>", XmlEncodingUtil.Encode(this.SelectPart));
            sb.AppendFormat("<From>{0}</From>", XmlEncodingUtil.Encode(this.FromPart));
            sb.AppendFormat("<Where>{0}</Where>", XmlEncodingUtil.Encode(this.WherePart));
            sb.AppendFormat("<OrderBy>{0}</OrderBy>", XmlEncodingUtil.Encode(this.OrderByPart));
            sb.AppendFormat("<GroupBy>{0}</GroupBy>", XmlEncodingUtil.Encode(this.GroupByPart));
            sb.AppendFormat("<Having>{0}</Having>", XmlEncodingUtil.Encode(this.HavingPart));
            sb.Append("</SQLScript>");

			return sb.ToString();
		}

        /// <summary>
        /// Deserialize sql script from xml string.
        /// </summary>
        /// <param name="node"></param>
        public void Deserialize(XmlNode node)
		{
            // Missing attributes leave the current values as they are. A topNum that is not an
            // integer makes int.Parse throw.
            if (node.Attributes["topNum"] != null)
                TopNum = (int.Parse (node.Attributes["topNum"].Value));
            if (node.Attributes["distinct"] !=null)
                Distinct = Convert.ToBoolean(node.Attributes["distinct"].Value);
            foreach (XmlNode childnode in node.ChildNodes)
            {
                // Elements are matched by exact, case-sensitive name; unknown elements and
                // non-element nodes are skipped.
                if (childnode is XmlElement)
                {
                    if (childnode.Name == "Select")
                        this.SelectPart= childnode.InnerText;
                    if (childnode.Name == "From")
                        this.FromPart = childnode.InnerText;
                    if (childnode.Name == "Where")
                        this.WherePart = childnode.InnerText;
                    if (childnode.Name == "OrderBy")
                        this.OrderByPart = childnode.InnerText;
                    if (childnode.Name == "GroupBy")
                        this.GroupByPart = childnode.InnerText;
                    if (childnode.Name == "Having")
                        this.HavingPart = childnode.InnerText;
                    if (childnode.Name == "Script")
                        this.Script = childnode.InnerText;
                }            
            }
		}

        /// <summary>
        /// Deserialize sql script from xml string.
        /// </summary>
        /// <param name="xml"></param>
        public void Deserialize(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			this.Deserialize(doc.DocumentElement);
		}

        /// <summary>
        /// Clone a sqlscript object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Copies all nine stored values; since strings are immutable, the clone shares no
            // mutable state with the source.
            SQLScript script= new SQLScript();
            script.FromPart=this.FromPart;
            script.GroupByPart=this.GroupByPart;
            script.HavingPart=this.HavingPart;
            script.OrderByPart=this.OrderByPart;
            script.Script=this.Script;
            script.SelectPart = this.SelectPart;
            script.TopNum=this.TopNum;
            script.Distinct=this.Distinct;
            script.WherePart=this.WherePart;

            return script;
        }
		#endregion
	}
}
