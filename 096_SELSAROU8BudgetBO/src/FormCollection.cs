/*
 * Holds budget form models in two structures kept side by side: a Hashtable keyed by form code for
 * lookup, and an ArrayList for insertion order, enumeration and positional access. Add, Remove and
 * ReadXml change both together. GetXml emits each form's own XML inside a Forms root, GetNodeXml
 * writes only code and name pairs, and ReadXml rebuilds forms from the child elements of a root.
 * FormHypothesis is a small holder pairing a hypothesis code with a row, a column and a dimension.
 */
using System;
using System.Collections;
using System.Xml;
using System.Text;
using System.Resources;
namespace SELSARO.U8.Budget.BO
{
    #region 预算表假设类
    /// <summary>
	/// 预算表假设类
	/// </summary>
	public class FormHypothesis{
		/// <summary>
		/// 预算表假设编码
		/// </summary>
		private BGEnum.HypothesisDimension dimension;
		// 预算表假设编码
		private string cHypCode;
		//列号
		private int iCol=-1;
		//行号
		private int iRow=-1;
		/// <summary>
		/// 预算表假设编码
		/// </summary>
		public string HypCode
		{
			get{return cHypCode;   }
			set{cHypCode = value;}
		}
		/// <summary>
		/// 列号
		/// </summary>
		public int Col
		{
			// Row and column read -1 until they are assigned.
			get {return iCol;}
			set{iCol = value;}
		}
		/// <summary>
		/// 行号
		/// </summary>
		public int Row
		{
			get {return iRow;}
			set {iRow = value;}
		}

		/// <summary>
		/// 假设维度
		/// </summary>
		public BGEnum.HypothesisDimension Dimension
		{
			get{ return dimension;}
			set{ dimension=value;}
		}
        
	}
    #endregion

	/// <summary>
	/// 表模型业务类
	/// </summary>
	public class FormCollection : IXmlSerialization
	{
        #region 变量

        /// <summary>
        /// Forms keyed by their Code, used for lookup by code and for duplicate detection.
        /// </summary>
        Hashtable hashItems = new Hashtable();

        /// <summary>
        /// The same forms in insertion order; Count, enumeration and the integer indexer read this
        /// list.
        /// </summary>
        ArrayList items = new ArrayList();

        #endregion 变量

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        public FormCollection()
        {
        }
        #endregion

        #region 操作方法

        /// <summary>
        /// 把表模型加到集合中
        /// </summary>
        /// <param name="obj">表模型</param>
        public void Add(Form obj)
        {
            // Hashtable.Add throws ArgumentException for a code already present, before the list
            // is touched, so a duplicate leaves both structures unchanged.
            hashItems.Add(obj.Code, obj);

            items.Add(obj);
        }

        /// <summary>
        /// 从集合中删除一个表模型
        /// </summary>
        /// <param name="form"></param>
        public void Remove(Form form)
        {
            // Nothing happens for a code that is not present; otherwise the entry is removed by
            // code from the table and by object from the list.
            if (this.Contain(form.Code))
            {
                hashItems.Remove(form.Code);
                items.Remove(form);
            }
        }

        /// <summary>
        /// 是否包含给的编码的表模型
        /// </summary>
        /// <param name="code">String,表模型编码</param>
        /// <returns></returns>
        public bool Contain(string code)
        {
            return hashItems.ContainsKey(code);
        }

        /// <summary>
        /// 获取表模型集合的数量
        /// </summary>
        public int Count
        {
            get
            {
                return items.Count;
            }
        }

        /// <summary>
        /// 获取枚举器
        /// </summary>
        /// <returns>枚举器</returns>
        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
        #endregion

        #region 属性

        /// <summary>
        /// 列表控件，按居住index拿表模型。
        /// </summary>
        public Form this[int index]
        {
            get
            {
                return (Form)items[index];
            }
        }

        /// <summary>
        /// 列表控件，按照编码拿表模型
        /// </summary>
        public Form this[string code]
        {
            get
            {
                // Hashtable returns null for a missing code, so this indexer gives null rather
                // than throwing.
                return (Form)hashItems[code];
            }
        }

        ///<summary>
        /// 已审核表
        /// </summary>
        public FormCollection AuditedForms
        {
            get
            {
                // Builds a new collection on every read, holding the same Form objects whose
                // Auditor is neither null nor empty; changes to the result do not alter this
                // collection.
                FormCollection forms = new FormCollection();
                foreach (Form form in this)
                {
                    if (form.Auditor != null && form.Auditor != "")
                        forms.Add(form);
                }
                return forms;
            }
        }

        #endregion 属性

        #region IXmlSerialization 成员

        /// <summary>
        ///  序列化为xml的方法
        ///  </summary>
        /// <returns>返回的xml</returns>
        public string GetXml()
        {
            StringBuilder strbldXml = new StringBuilder("<Forms>");
            foreach (Form bgForm in items)
            {
                strbldXml.Append(bgForm.GetXml());
            }
            strbldXml.Append("</Forms>");
            return strbldXml.ToString();
        }

        #endregion

        /// <summary>
        ///  序列化为xml的方法,只序列化名称和代码，用于树型控件
        ///  </summary>
        /// <returns>返回的xml</returns>
        public string GetNodeXml()
        {
            //构造xml文档
            System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
            oXmlDoc.LoadXml("<Forms></Forms>");
            System.Xml.XmlElement oXmlElem = oXmlDoc.DocumentElement;
            System.Xml.XmlElement root;
            System.Xml.XmlNode childNode;

            // Writes only FormCode and FormName for each form, giving a light list for tree
            // display.
            foreach (Form form in this)
            {
                root = oXmlDoc.CreateElement("Form");
                childNode = oXmlDoc.CreateElement("FormCode");
                childNode.InnerText = form.Code.ToString();
                root.AppendChild(childNode);
                childNode = oXmlDoc.CreateElement("FormName");
                childNode.InnerText = form.Name.ToString();
                root.AppendChild(childNode);
                childNode = null;
                oXmlElem.AppendChild(root);
            }
            return oXmlDoc.InnerXml;
        }

        /// <summary>
        /// 由Xml反序列化
        /// </summary>
        /// <param name="xml">xml字符串</param>
        public void ReadXml(string xml)
        {
            //构造xml文档
            XmlDocument oXmlDoc = new XmlDocument();
            // With no resolver set, external entities and DTDs referenced by the input are not
            // fetched.
            oXmlDoc.XmlResolver = null;
            oXmlDoc.LoadXml(xml);

            Form form;
            // Each child of the root becomes one Form. Forms are added to whatever the collection
            // already holds, and a code already present makes Add throw partway through the loop.
            foreach(XmlNode item in oXmlDoc.DocumentElement.ChildNodes)
            {
                form = new Form();
                form.ReadXml(item);
                this.Add(form);
            }
        }

	}
}
