/*
 * Holds in-memory business collections for budget data and converts them to and from XML strings.
 * Most collections keep two structures side by side: a hash keyed by an identifier for lookup, and
 * an ArrayList that fixes insertion order for enumeration, integer indexing and XML output. Every
 * mutating method shown updates both, so they stay the same size. Each GetXml builds a fresh
 * XmlDocument from the items in list order, and the matching ReadXml parses that shape back,
 * appending to whatever the collection already holds. ExchangeRateData instead defines an empty
 * two-table DataSet schema, and WF_ActivityCollection can derive a WF_EntityCollection with one
 * entity per distinct data key.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;

namespace SELSARO.U8.Budget.BO
{
    #region public class SchemeFormulaCollection : DictionaryBase, IXmlSerialization 方案公式集合类
    /// <summary>
    /// 方案公式集合类
    /// </summary>
    public class SchemeFormulaCollection : DictionaryBase, IXmlSerialization  
    {
        /// <summary>
        /// 值集合，此处不开放出去
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SchemeFormulaCollection() { }

        /// <summary>
        /// 添加方案公式类
        /// </summary>
        /// <param name="obj"></param>
        public void Add(SchemeFormula obj) 
        { 
            // The dictionary insert comes first, so a PKID that is already present (or null)
            // throws there, before the list is changed; Count and the list therefore stay equal.
            Dictionary.Add(obj.PKID, obj); 
            this.Values.Add(obj); 
        }

        /// <summary>
        /// 值集合的属性
        /// </summary>
        public ArrayList Values
        {
            // Created on first access rather than in the constructor, so the list is never null;
            // every member reaches it through this property. The returned list is the live store:
            // adding or removing through it bypasses the dictionary, after which Count (taken from
            // the dictionary) and enumeration (taken from the list) disagree.
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// 键集合的属性
        /// </summary>
        public ICollection Keys
        {
            // Keys come from the underlying hash, so their order is unrelated to the insertion
            // order that Values and the integer indexer follow.
            get { return (Dictionary.Keys); }
        }

        /// <summary>
        /// 删除方案公式类
        /// </summary>
        /// <param name="pkid">方案公式类ID</param>
        public void Remove(string pkid) 
        {
            // The object is fetched before its key is removed, because afterwards the dictionary
            // can no longer supply it. For an unknown pkid the lookup yields null,
            // ArrayList.Remove finds nothing to remove, and Dictionary.Remove ignores the missing
            // key, so the call changes nothing.
            this.Values.Remove((SchemeFormula)(Dictionary[pkid]));
            Dictionary.Remove(pkid);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear() 
        {
            // Both stores are emptied together, so Count and enumeration drop to zero at the same
            // time.
            Dictionary.Clear(); 
            this.Values.Clear();
        }

        /// <summary>
        /// 判断方案公式类是否在集合里面
        /// </summary>
        /// <param name="pkid">方案公式类ID</param>
        /// <returns></returns>
        public bool Contains(string pkid) 
        {
            // Checks only the key set; Values is not searched.
            return (Dictionary.Contains(pkid)); 
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public SchemeFormula this[string pkid] { get { return ((SchemeFormula)(Dictionary[pkid])); } }

        /// <summary>
        /// 索引器
        /// </summary>
        public SchemeFormula this[int index] { get { return (SchemeFormula)this.Values[index]; } }

        /// <summary>
        /// 集合中的元素数目
        /// </summary>
        public int Count { get { return Dictionary.Count; } }

        /// <summary>
        /// 获取当前集合值的迭代器
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the list, not the dictionary, so foreach yields SchemeFormula objects in
            // insertion order rather than DictionaryEntry pairs, and GetXml writes in that same
            // order.
            return (this.Values.GetEnumerator());
        }

        /// <summary>
        /// 读取XML字符串来初始化方案公式集合
        /// </summary>
        /// <param name="strXml">XML字符串</param>
        public void ReadXml(string strXml)
        {
            // LoadXml throws XmlException on malformed text before anything is added. Items are
            // appended to the current contents; the collection is not cleared first.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(strXml);

            XmlElement root = xmldoc.DocumentElement;

            #region 依次获取方案公式
            SchemeFormula obj;
            
            // Each child node of the document element is read as one formula, whatever its own
            // name. All 23 named child elements must exist: SelectSingleNode returns null for a
            // missing one, and reading its InnerText then throws NullReferenceException, while the
            // formulas already added stay in place.
            foreach (XmlNode temp in root.ChildNodes)
            {
                obj = new SchemeFormula();
                // InnerText is already a string, so Convert.ToString passes it through unchanged.
                // Values are taken as text with no trimming or type conversion, and an empty
                // element gives an empty string.
                obj.PKID = Convert.ToString(temp.SelectSingleNode("PKID").InnerText);
                obj.SchemeCode = Convert.ToString(temp.SelectSingleNode("SchemeCode").InnerText);
                obj.SchemeType = Convert.ToString(temp.SelectSingleNode("SchemeType").InnerText);
                obj.ItemCode = Convert.ToString(temp.SelectSingleNode("ItemCode").InnerText);
                obj.ItemName = Convert.ToString(temp.SelectSingleNode("ItemName").InnerText);
                obj.TargetCode = Convert.ToString(temp.SelectSingleNode("TargetCode").InnerText);
                obj.TargetName = Convert.ToString(temp.SelectSingleNode("TargetName").InnerText);
                obj.CaliberKey1 = Convert.ToString(temp.SelectSingleNode("CaliberKey1").InnerText);
                obj.CaliberKeyName1 = Convert.ToString(temp.SelectSingleNode("CaliberKeyName1").InnerText);
                obj.CaliberCode1 = Convert.ToString(temp.SelectSingleNode("CaliberCode1").InnerText);
                obj.CaliberName1 = Convert.ToString(temp.SelectSingleNode("CaliberName1").InnerText);
                obj.CaliberKey2 = Convert.ToString(temp.SelectSingleNode("CaliberKey2").InnerText);
                obj.CaliberKeyName2 = Convert.ToString(temp.SelectSingleNode("CaliberKeyName2").InnerText);
                obj.CaliberCode2 = Convert.ToString(temp.SelectSingleNode("CaliberCode2").InnerText);
                obj.CaliberName2 = Convert.ToString(temp.SelectSingleNode("CaliberName2").InnerText);
                obj.CaliberKey3 = Convert.ToString(temp.SelectSingleNode("CaliberKey3").InnerText);
                obj.CaliberKeyName3 = Convert.ToString(temp.SelectSingleNode("CaliberKeyName3").InnerText);
                obj.CaliberCode3 = Convert.ToString(temp.SelectSingleNode("CaliberCode3").InnerText);
                obj.CaliberName3 = Convert.ToString(temp.SelectSingleNode("CaliberName3").InnerText);
                obj.Period = Convert.ToString(temp.SelectSingleNode("Period").InnerText);
                obj.PeriodType = Convert.ToString(temp.SelectSingleNode("PeriodType").InnerText);
                obj.DownValue = Convert.ToString(temp.SelectSingleNode("DownValue").InnerText);
                obj.UpValue = Convert.ToString(temp.SelectSingleNode("UpValue").InnerText);
                // Goes through Add, so a PKID that repeats within the XML, or matches an item
                // already held, throws ArgumentException and stops the read midway.
                this.Add(obj);
                obj = null;
            }
            #endregion
        }

        /// <summary>
        /// 将集合转换成XML字符串形式
        /// </summary>
        /// <returns>XML字符串</returns>
        public string GetXml()
        {
            // Starts from an empty SchemeFormulas root; with no items, that root element is the
            // whole result.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<SchemeFormulas></SchemeFormulas>");

            XmlElement root = xmldoc.DocumentElement;
            XmlElement node;
            XmlNode nodename;

            #region SchemeFormula

            // Walks Values, so elements appear in insertion order. Each formula becomes a
            // SchemeFormula element with one child per field. ReadXml finds these children by
            // name, not position, so their order here is not significant to it.
            foreach (SchemeFormula obj in this.Values)
            {
                node = xmldoc.CreateElement("SchemeFormula");
                nodename = xmldoc.CreateElement("PKID");
                // InnerText escapes markup characters such as < and &, so any text round-trips
                // through ReadXml. A null property makes the ToString call throw
                // NullReferenceException, so every field must be set before serializing.
                nodename.InnerText = obj.PKID.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("SchemeCode");
                nodename.InnerText = obj.SchemeCode.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("SchemeType");
                nodename.InnerText = obj.SchemeType.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("ItemCode");
                nodename.InnerText = obj.ItemCode.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("ItemName");
                nodename.InnerText = obj.ItemName.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("TargetCode");
                nodename.InnerText = obj.TargetCode.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("TargetName");
                nodename.InnerText = obj.TargetName.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberKey1");
                nodename.InnerText = obj.CaliberKey1.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberKeyName1");
                nodename.InnerText = obj.CaliberKeyName1.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberCode1");
                nodename.InnerText = obj.CaliberCode1.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberName1");
                nodename.InnerText = obj.CaliberName1.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberKey2");
                nodename.InnerText = obj.CaliberKey2.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberKeyName2");
                nodename.InnerText = obj.CaliberKeyName2.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberCode2");
                nodename.InnerText = obj.CaliberCode2.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberName2");
                nodename.InnerText = obj.CaliberName2.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberKey3");
                nodename.InnerText = obj.CaliberKey3.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberKeyName3");
                nodename.InnerText = obj.CaliberKeyName3.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberCode3");
                nodename.InnerText = obj.CaliberCode3.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CaliberName3");
                nodename.InnerText = obj.CaliberName3.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Period");
                nodename.InnerText = obj.Period.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("PeriodType");
                nodename.InnerText = obj.PeriodType.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("DownValue");
                nodename.InnerText = obj.DownValue.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("UpValue");
                nodename.InnerText = obj.UpValue.ToString();
                node.AppendChild(nodename);
                nodename = null;
                // The record element is attached to the root only after all of its fields have
                // been written.
                root.AppendChild(node);
            }

            #endregion 

            // The document's InnerXml is the markup of its children. The document was loaded
            // without an XML declaration, so the string starts directly with the root element.
            return xmldoc.InnerXml;
        }
    }
    #endregion
    
    #region public class ExchangeRateData : DataSet 汇率数据集合
    /// <summary>
    /// 汇率数据集合
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    public class ExchangeRateData : DataSet 
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExchangeRateData() 
        {
            //初始化表结构
            BuildTables();
        }

        /// <summary>
        /// 初始化表结构
        /// </summary>
        private void BuildTables() 
        {
        
            //构建数据集
            DataTable t;

            #region t = new DataTable("ForeignCurrency");

            // Only the schema is defined here: both tables start with no rows, no primary key and
            // no relation between them, even though each carries a cexch_name column.
            t = new DataTable("ForeignCurrency");

            // Column types are fixed here. Values stored later must convert to string, bool, Int16
            // and Double respectively, or setting them throws.
            t.Columns.Add(new DataColumn("cexch_name", typeof(string)));
            t.Columns.Add(new DataColumn("bcal", typeof(bool)));
            t.Columns.Add(new DataColumn("idec", typeof(System.Int16)));
            t.Columns.Add(new DataColumn("nerror", typeof(System.Double)));
            
            // Adding to Tables makes the name usable as Tables["ForeignCurrency"]; adding a second
            // table with the same name would throw DuplicateNameException.
            this.Tables.Add(t);

            #endregion

            #region t = new DataTable("Rate");
            // Reassigning t does not affect the ForeignCurrency table, which Tables already holds;
            // this creates a separate DataTable.
            t = new DataTable("Rate");

            t.Columns.Add(new DataColumn("cexch_name", typeof(string)));
            // Int16 limits iperiod values to the range -32768 through 32767.
            t.Columns.Add(new DataColumn("iperiod", typeof(System.Int16)));
            t.Columns.Add(new DataColumn("nflat", typeof(System.Double)));
      
            this.Tables.Add(t);

            #endregion
        }
    }
    #endregion
    
    #region  public class CaliberItemCollection : IXmlSerialization 科目类集合
    /// <summary>
    /// 科目类集合
    /// </summary>
    public class CaliberItemCollection : IXmlSerialization  
	{
		/// <summary>
		/// 系统类名称
		/// </summary>
		private Hashtable hashItems = new Hashtable();
		
		/// <summary>
		/// CaliberItem列表
		/// </summary>
		private ArrayList items = new ArrayList();

        /// <summary>
        /// 构造函数
        /// </summary>
        public CaliberItemCollection() { }

        /// <summary>
        /// 对系统类进行排序
        /// </summary>
        public void Sort()
        {
            // ArrayList.Sort uses the default comparer, so CaliberItem must implement IComparable
            // or InvalidOperationException is thrown. Only the list is reordered: integer indexes,
            // enumeration and GetXml order change, while lookups by code are unaffected.
            items.Sort();
        }

        /// <summary>
        ///  添加系统类
        /// </summary>
        /// <param name="item">系统类</param>
        public void Add(CaliberItem item)
        {
            // The hash insert runs first, so a duplicate or null CaliberCode throws before the
            // list grows, and Count stays equal to the number of hash entries.
            hashItems.Add(item.CaliberCode, item);
            items.Add(item);
        }

        /// <summary>
        /// 删除系统类
        /// </summary>
        /// <param name="code"></param>
        public void Remove(string code)
        {
            // Guarding with Contain makes removing an unknown code a silent no-op. The item is
            // fetched by code so that ArrayList.Remove can find that same object in the list.
            if (Contain(code))
            {
                CaliberItem item = this[code];
                items.Remove(item);
                hashItems.Remove(code);
            }
        }


        /// <summary>
        /// 返回枚举器
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates the list, so foreach follows insertion order, or the order left by the
            // last Sort.
            return items.GetEnumerator();
        }

        /// <summary>
        /// 检测是否包含指定的项
        /// </summary>
        /// <param name="caliberCode">CaliberItem唯一码</param>
        /// <returns>bool 是否包含</returns>
        /// <example>
        /// status.CaliberId = "1120122376051860-student";
        /// if (condition.Contain(status.CaliberId))
        /// {//满足当前状态条件里的科目类状态      
        /// }
        /// </example>
        public bool Contain(string caliberCode)
        {
            // Looks only at the hash. A null argument makes Hashtable.ContainsKey throw
            // ArgumentNullException.
            return hashItems.ContainsKey(caliberCode);
        }
        /// <summary>
        /// 根据索引给定指定值
        /// </summary>
        /// <param name="index">索引</param>
        public CaliberItem this[int index]
        {
            get
            {
                // Positions follow the list, so they shift after Remove or Sort. For example, with
                // three items, removing the one at index 0 moves the former index 1 to 0 and the
                // former index 2 to 1.
                return (CaliberItem)items[index];
            }
        }

        /// <summary>
        /// 根据code给定指定值
        /// </summary>
        /// <param name="code">code</param>
        public CaliberItem this[string code]
        {
            get
            {
                // Hashtable returns null for an unknown code instead of throwing, so test Contain
                // or check the result for null.
                return (CaliberItem)hashItems[code];
            }
        }


		/// <summary>
		/// 对象个数
		/// </summary>
		public int Count
		{
			get
			{
				// Counted from the list; Add and Remove keep this equal to the number of hash
				// entries.
				return items.Count;
			}
		}



        /// <summary>
        /// 将当前对象序列化为XML
        /// </summary>
        /// <returns>XML</returns>
        public string GetXml()
        {
            //初始化XML文档

            XmlDocument doc = new XmlDocument();
            // The root element is named root. ReadXml ignores the root's name and reads each of
            // its children, so this output loads back.
            doc.LoadXml(@"<root/>");

            //对每个CaliberItem操作
            foreach (CaliberItem item in this)
            {
                //添加CaliberItem节点
                XmlElement node = doc.CreateElement("CaliberItem");
                // The item element is appended before its children are created. Because DOM nodes
                // are live, the children appended afterwards still appear in the output.
                doc.DocumentElement.AppendChild(node);


                //添加CaliberCode

                XmlElement subNode = doc.CreateElement("CaliberCode");
                // InnerText escapes the value, so codes containing markup characters round-trip as
                // text.
                subNode.InnerText = item.CaliberCode;
                node.AppendChild(subNode);

                 //添加CaliberName

                 subNode = doc.CreateElement("CaliberName");
               subNode.InnerText = item.CaliberName;
                node.AppendChild(subNode);
            }

            // The document's OuterXml yields just the root element and its content, because the
            // source string had no declaration.
            return doc.OuterXml;
        }

       
        /// <summary>
        /// 从XMLNode读取列表
        /// </summary>
        /// <param name="root">XMLNode</param>
        public void ReadXml(System.Xml.XmlNode root)
        {
            //填充列表
            foreach (XmlNode node in root.ChildNodes)
            {
                // Each child node of the given root is taken as one item. A missing CaliberCode or
                // CaliberName child makes SelectSingleNode return null and throws
                // NullReferenceException; items read before that point are kept.
                string caliberCode = node.SelectSingleNode("CaliberCode").InnerText;

                string caliberName = node.SelectSingleNode("CaliberName").InnerText;

            
                // Add throws on a code already present, so the XML must not repeat a code, either
                // within itself or against items the collection already holds.
                CaliberItem item = new CaliberItem(caliberCode, caliberName);
                Add(item);
            }


        }

        /// <summary>
        /// 从XML字符中读取数据
        /// </summary>
        /// <param name="xml">XML字符串</param>
        public void ReadXml(string xml)
        {
            // Parses the string and passes its document element to the node overload, so both
            // overloads accept the same shape. Malformed text throws XmlException before any item
            // is added.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            ReadXml(doc.DocumentElement);
        }
    }

	#endregion 科目类集合

    /// <summary>
    /// 审核计算标志
    /// </summary>
    public class CalcFlag
    {
        /// <summary>
        /// Plain storage with no validation. The strings start null and BeCalced starts false until
        /// they are set.
        /// </summary>
        private string _VersionCode;
        private string _OrganCode;
        private string _OrganName;
        private bool _BeCalced;
        /// <summary>
        /// 任务书版本
        /// </summary>
        public string VersionCode
        {
            get { return _VersionCode; }
            set { _VersionCode = value; }
        }
        /// <summary>
        /// 单位编码
        /// </summary>
        public string OrganCode
        {
            get { return _OrganCode; }
            set { _OrganCode = value; }
        }
        /// <summary>
        /// 是否计算过
        /// </summary>
        public bool BeCalced
        {
            get { return _BeCalced; }
            set { _BeCalced = value; }
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string OrganName
        {
            get { return _OrganName; }
            set { _OrganName = value; }
        }
    }

    /// <summary>
    /// 控制规则与科目的关系对象
    /// </summary>
    public class CtrlRule_CtrlObjectDetail
    {
        //构造处理
        #region 

        /// <summary>
        /// 构造处理
        /// </summary>
        public CtrlRule_CtrlObjectDetail()
        { }

        #endregion 

        //私有变量
        #region 

        //CtrlRuleId变量
        private string mCtrlRuleId;
        //科目ID
        private string mCtrlAccountId;
        /// <summary>
        /// Backing fields for the pass-through properties below. None is initialised, so the
        /// strings start null and mIsStart starts false.
        /// </summary>
        private string mSysId;
        private bool mIsStart;

        private string mName;
        private string mStamp;

        #endregion 

        //传入值定义
        #region 

        /// <summary>
        /// 控制规则编码
        /// </summary>
        public string CtrlRuleId
        {
            get { return mCtrlRuleId; }
            set { mCtrlRuleId = value; }
        }
        /// <summary>
        /// 科目ID
        /// </summary>
        public string CtrlAccountId
        {
            get { return mCtrlAccountId; }
            set { mCtrlAccountId = value; }
        }

        
        /// <summary>
        /// 控制系统类
        /// </summary>
        public string SysId
        {
            get { return mSysId; }
            set { mSysId = value; }
        }

        /// <summary>
        /// 是否启用科目
        /// </summary>
        public bool IsStart
        {
            get { return mIsStart; }
            set { mIsStart = value; }
        }

        /// <summary>
        /// 科目名称
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// Holds a stamp string that is passed through unchanged; nothing in this class reads or
        /// compares it.
        /// </summary>
        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }

        #endregion 
    }
    
    #region public class SubjectContradistinguishPacketCollection : DictionaryBase, IXmlSerialization 科目对应集合类
    /// <summary>
    /// 科目对应集合类
    /// </summary>
    public class SubjectContradistinguishPacketCollection : DictionaryBase, IXmlSerialization  
    {
        /// <summary>
        /// 值集合，此处不开放出去
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SubjectContradistinguishPacketCollection() { }

        /// <summary>
        /// 添加科目对应集合类
        /// </summary>
        /// <param name="obj"></param>
        public void Add(SubjectContradistinguishPacket obj) 
        { 
            // Keyed by AccountID. The hash insert precedes the list insert, so a duplicate or null
            // AccountID throws before Values grows.
            Dictionary.Add(obj.AccountID, obj); 
            this.Values.Add(obj); 
        }

        /// <summary>
        /// 值集合的属性
        /// </summary>
        public ArrayList Values
        {
            // Created lazily so that it is never null. Writing to this list directly bypasses the
            // dictionary, after which Count and enumeration can disagree.
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// 键集合的属性
        /// </summary>
        public ICollection Keys
        {
            // Hash order, not the insertion order used by enumeration and GetXml.
            get { return (Dictionary.Keys); }
        }

        /// <summary>
        /// 删除科目对应集合类
        /// </summary>
        /// <param name="AccountID">科目对应集合类ID</param>
        public void Remove(string AccountID) 
        {
            // Fetches the packet while the key still maps to it. An unknown AccountID yields null,
            // which neither store contains, so nothing changes.
            this.Values.Remove((SubjectContradistinguishPacket)(Dictionary[AccountID]));
            Dictionary.Remove(AccountID);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear() 
        {
            // Clears both stores together, so Count and enumeration reach zero at once.
            Dictionary.Clear(); 
            this.Values.Clear();
        }

        /// <summary>
        /// 判断科目对应集合类是否在集合里面
        /// </summary>
        /// <param name="AccountID">科目对应集合类ID</param>
        /// <returns></returns>
        public bool Contains(string AccountID) 
        {
            // Hash lookup only; the list is not scanned.
            return (Dictionary.Contains(AccountID)); 
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public SubjectContradistinguishPacket this[string AccountID] { 
        	get { return ((SubjectContradistinguishPacket)(Dictionary[AccountID])); }
            // The setter writes to the dictionary and the values list, replacing an existing item
            // in place or appending a new one, so enumeration and GetXml match key lookup.
            set
            {
                // Worked case: with keys A, B and C stored in that order, assigning this["B"]
                // finds B at list index 1 before the dictionary entry is overwritten, then puts
                // the new packet at index 1, keeping the order and a Count of 3. Assigning
                // this["D"] finds no key, so i is -1 and the packet is appended at index 3. The
                // index must be read first, because after the overwrite the old object is no
                // longer available for IndexOf.
                int i = this.Dictionary.Contains(AccountID) ? this.Values.IndexOf(this.Dictionary[AccountID]) : -1;
                this.Dictionary[AccountID] = value;
                if (i >= 0) { this.Values[i] = value; } else { this.Values.Add(value); }
            }
        }

        /// <summary>
        /// 集合中的元素数目
        /// </summary>
        public int Count { get { return Dictionary.Count; } }

        /// <summary>
        /// 获取当前集合值的迭代器
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // foreach yields packets in list order, which is the order GetXml writes them.
            return (this.Values.GetEnumerator());
        }

        /// <summary>
        /// 读取XML字符串来初始化科目对应集合
        /// </summary>
        /// <param name="strXml">XML字符串</param>
        public void ReadXml(string strXml)
        {
            // Appends to the current contents. Malformed text throws XmlException before any
            // packet is added.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(strXml);

            XmlElement root = xmldoc.DocumentElement;

            #region 依次获取科目对应
            SubjectContradistinguishPacket obj;
            
            // Every child node of the root is one packet and must have AccountID, ItemCode,
            // TargetGroup and Content children; a missing one throws NullReferenceException when
            // its text is read.
            foreach (XmlNode temp in root.ChildNodes)
            {
                obj = new SubjectContradistinguishPacket();
                obj.AccountID = Convert.ToString(temp.SelectSingleNode("AccountID").InnerText);
                obj.ItemCode = Convert.ToString(temp.SelectSingleNode("ItemCode").InnerText);
                obj.TargetGroup = Convert.ToString(temp.SelectSingleNode("TargetGroup").InnerText);
                // Content holds the nested collection's XML as child markup, so InnerXml (not
                // InnerText) is read and passed to the nested collection's ReadXml. An empty
                // Content leaves the nested collection as the new packet created it.
                if (temp.SelectSingleNode("Content").InnerXml != "")
                {
                    obj.SubjectContradistinguishCollection.ReadXml(Convert.ToString(temp.SelectSingleNode("Content").InnerXml));
                }                
                // A repeated AccountID throws from Add and stops the read, keeping the packets
                // read before it.
                this.Add(obj);
                obj = null;
            }
            #endregion
        }

        /// <summary>
        /// 将集合转换成XML字符串形式
        /// </summary>
        /// <returns>XML字符串</returns>
        public string GetXml()
        {
            // Starts from an empty SubjectContradistinguishPackets root; with no packets, that
            // root is the whole output.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<SubjectContradistinguishPackets></SubjectContradistinguishPackets>");

            XmlElement root = xmldoc.DocumentElement;
            XmlElement node;
            XmlNode nodename;

            #region SubjectContradistinguishPacket

            // Packets are written in list order. Each field goes through ToString, so a null field
            // throws NullReferenceException.
            foreach (SubjectContradistinguishPacket obj in this.Values)
            {
                node = xmldoc.CreateElement("SubjectContradistinguishPacket");
                nodename = xmldoc.CreateElement("AccountID");
                nodename.InnerText = obj.AccountID.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("ItemCode");
                nodename.InnerText = obj.ItemCode.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("TargetGroup");
                nodename.InnerText = obj.TargetGroup.ToString();
                node.AppendChild(nodename);
                nodename = xmldoc.CreateElement("Content");
                // Setting InnerXml parses the nested collection's string into real child elements
                // rather than escaped text, which is why ReadXml reads Content back with InnerXml.
                // The nested string must be well-formed markup, or this throws XmlException.
                nodename.InnerXml = obj.SubjectContradistinguishCollection.GetXml();
                node.AppendChild(nodename);
                root.AppendChild(node);
            }

            #endregion 

            // Returns the markup of the document's children, starting directly with the root
            // element because no declaration was loaded.
            return xmldoc.InnerXml;
        }
    }
    #endregion
    
    #region public class CtrlVersionCollection : DictionaryBase, IXmlSerialization 版本类集合类
    /// <summary>
    /// 版本类集合类
    /// </summary>
    public class CtrlVersionCollection : DictionaryBase, IXmlSerialization  
    {
        /// <summary>
        /// 值集合，此处不开放出去
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlVersionCollection() { }

        /// <summary>
        /// 添加版本类类
        /// </summary>
        /// <param name="obj"></param>
        public void Add(CtrlVersion obj) 
        { 
            // Keyed by VersionCode. A duplicate or null code throws from the dictionary before the
            // list is changed.
            Dictionary.Add(obj.VersionCode, obj); 
            this.Values.Add(obj); 
        }

        /// <summary>
        /// 值集合的属性
        /// </summary>
        public ArrayList Values
        {
            // Lazily created so it is never null; changing it directly bypasses the dictionary
            // that Count reads.
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// 键集合的属性
        /// </summary>
        public ICollection Keys
        {
            // Hash order, unrelated to insertion order.
            get { return (Dictionary.Keys); }
        }

        /// <summary>
        /// 删除版本类类
        /// </summary>
        /// <param name="versioncode">版本类类ID</param>
        public void Remove(string versioncode) 
        {
            // Looks up the version before its key is removed. An unknown code finds null, and both
            // removals then do nothing.
            this.Values.Remove((CtrlVersion)(Dictionary[versioncode]));
            Dictionary.Remove(versioncode);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear() 
        {
            // Empties both stores so they stay the same size.
            Dictionary.Clear(); 
            this.Values.Clear();
        }

        /// <summary>
        /// 判断版本类类是否在集合里面
        /// </summary>
        /// <param name="versioncode">版本类类ID</param>
        /// <returns></returns>
        public bool Contains(string versioncode) 
        {
            return (Dictionary.Contains(versioncode)); 
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public CtrlVersion this[string versioncode] { 
        	get { return ((CtrlVersion)(Dictionary[versioncode])); }
            // Same as the other keyed collections: this setter updates the dictionary and the
            // values list, so enumeration and GetXml see the assigned object.
            set
            {
                // The list position is read before the dictionary entry is replaced, because
                // IndexOf needs the old object. A known code keeps its place; an unknown one is
                // appended, so Count rises by one only in that case.
                int i = this.Dictionary.Contains(versioncode) ? this.Values.IndexOf(this.Dictionary[versioncode]) : -1;
                this.Dictionary[versioncode] = value;
                if (i >= 0) { this.Values[i] = value; } else { this.Values.Add(value); }
            }
        }

        /// <summary>
        /// 集合中的元素数目
        /// </summary>
        public int Count { get { return Dictionary.Count; } }

        /// <summary>
        /// 获取当前集合值的迭代器
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumeration follows list order, matching GetXml output.
            return (this.Values.GetEnumerator());
        }

        /// <summary>
        /// 读取XML字符串来初始化版本类集合
        /// </summary>
        /// <param name="strXml">XML字符串</param>
        public void ReadXml(string strXml)
        {
            // Appends to the current contents. Malformed text throws XmlException before any
            // version is added.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(strXml);

            XmlElement root = xmldoc.DocumentElement;

            #region 依次获取版本类
            CtrlVersion obj;
            
            // Each child of the root must have VersionCode and Stamp children. A missing one
            // throws NullReferenceException, and a repeated VersionCode throws from Add; in both
            // cases the versions read earlier are kept.
            foreach (XmlNode temp in root.ChildNodes)
            {
                obj = new CtrlVersion();
                obj.VersionCode = Convert.ToString(temp.SelectSingleNode("VersionCode").InnerText);
                obj.Stamp = Convert.ToString(temp.SelectSingleNode("Stamp").InnerText);
                this.Add(obj);
                obj = null;
            }
            #endregion
        }

        /// <summary>
        /// 将集合转换成XML字符串形式
        /// </summary>
        /// <returns>XML字符串</returns>
        public string GetXml()
        {
            // Starts from an empty CtrlVersions root; with no versions, that root is the whole
            // output.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<CtrlVersions></CtrlVersions>");

            XmlElement root = xmldoc.DocumentElement;
            XmlElement node;
            XmlNode nodename;

            #region CtrlVersion

            // Writes VersionCode, then Stamp, for each version in list order. A null value throws
            // on its ToString call.
            foreach (CtrlVersion obj in this.Values)
            {
                node = xmldoc.CreateElement("CtrlVersion");
                nodename = xmldoc.CreateElement("VersionCode");
                nodename.InnerText = obj.VersionCode.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Stamp");
                nodename.InnerText = obj.Stamp.ToString();
                node.AppendChild(nodename);
                nodename = null;
                root.AppendChild(node);
            }

            #endregion 

            // Markup of the document's children, with no XML declaration.
            return xmldoc.InnerXml;
        }
    }
    #endregion
    
    /// <summary>
    /// 档案项存取字典
    /// </summary>
    public class ArchiveItemData
    {
        //成员
        private Hashtable ht = new Hashtable();

        //构造处理
        #region 

        /// <summary>
        /// 构造处理
        /// </summary>
        public ArchiveItemData()
        { }

        #endregion 

        //公开方法
        #region 

        /// <summary>
        /// 是否包含指定项
        /// </summary>
        /// <param name="key">档案类别标识</param>
        /// <returns>bool</returns>
        public bool Contain(string key)
        {
            // Keyed lookup only. A null key makes the Hashtable throw ArgumentNullException.
            return ht.ContainsKey(key);
        }

        /// <summary>
        /// 添加档案类
        /// </summary>
        /// <param name="key">档案类别标识</param>
        public void Add(string key)
        {
            // Each key gets its own new, empty ArchiveItemCollection. Adding a key that already
            // exists throws ArgumentException, so test Contain first when a key may repeat, then
            // fill the collection through this[key].
            ht.Add(key, new ArchiveItemCollection());
        }

        /// <summary>
        /// 移除项
        /// </summary>
        /// <param name="key">档案类别标识</param>
        public void Remove(string key)
        {
            // Drops the key together with its collection; an unknown key is ignored.
            ht.Remove(key);
        }

        /// <summary>
        /// 根据key给定指定值
        /// </summary>
        /// <param name="key">档案类别标识</param>
        public ArchiveItemCollection this[string key]
        {
            get
            {
                // Hashtable yields nothing for an unknown key, so check Contain before indexing.
                return (ArchiveItemCollection)ht[key];
            }
        }

        /// <summary>
        /// 获取键值枚举器
        /// </summary>
        /// <returns>IEnumerator</returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates keys, not collections, and Hashtable gives no defined order, so the
            // sequence may differ from insertion order; index with each key to reach its
            // collection.
            return ht.Keys.GetEnumerator();
        }

        #endregion 公开方法
    }

    /// <summary>
    /// 档案内容集合
    /// </summary>
    public class ArchiveContentCollection
    {
        //成员
        private ArrayList list = new ArrayList();

        //键=》档案类Key，值=档案内容
        private Hashtable ht = new Hashtable();

        //构造处理
        #region 

        /// <summary>
        /// 构造处理
        /// </summary>
        public ArchiveContentCollection()
        { }

        #endregion 

        //公开方法
        #region 

        /// <summary>
        /// 是否包含某个档案类的内容
        /// </summary>
        /// <param name="cKey">档案类标识</param>
        /// <returns>bool</returns>
        public bool ContainArchive(string cKey)
        {
            // Checks the key hash only. The keys are each content's Archive.Key, captured when it
            // was added.
            return ht.ContainsKey(cKey);
        }

        /// <summary>
        /// 添加档案内容对象
        /// </summary>
        /// <param name="content"></param>
        public void Add(ArchiveContent content)
        {
            // The content is stored twice: list keeps insertion order for enumeration, index
            // access and GetXml, while ht maps Archive.Key for lookup. Archive must be non-null
            // and its Key unique within this collection, because ht.Add throws on a repeat.
            list.Add(content);
            // The key value is read now; changing Archive.Key later does not move the entry in ht.
            ht.Add(content.Archive.Key, content);
        }

        /// <summary>
        /// 获取档案内容枚举
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates the list in insertion order, which GetXml relies on for its output order.
            return list.GetEnumerator();
        }

        /// <summary>
        /// 档案内容索引器
        /// </summary>
        public ArchiveContent this[int index]
        {
            get
            {
                // Position in insertion order, running from 0 to Count - 1.
                return (ArchiveContent)list[index];
            }
        }

        /// <summary>
        /// 给定键值的档案内容
        /// </summary>
        /// <param name="key">档案类标识</param>
        /// <returns></returns>
        public ArchiveContent this[string key]
        {
            // Looked up by Archive.Key as it was when the content was added.
            get { return (ArchiveContent)ht[key]; }
        }

        /// <summary>
        /// 记录总数
        /// </summary>
        public int Count
        {
            // Counted from the list.
            get { return list.Count; }
        }

        /// <summary>
        /// 序列化档案内容
        /// </summary>
        /// <returns>XML格式</returns>
        public string GetXml()
        {
            // Starts from an empty ArchiveContents root, which ReadXml later uses as its document
            // element.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<ArchiveContents/>");

            foreach (ArchiveContent content in this)
            {
                // Each pass reads the current body as text, appends the content's own XML and
                // reparses the whole, so each content's GetXml must return well-formed markup or
                // this throws XmlException.
                xmlDoc.DocumentElement.InnerXml += content.GetXml();
            }

            // Markup of the document's children, with no XML declaration.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// 反序列化档案内容
        /// </summary>
        /// <param name="data">序列化数据</param>
        public void ReadXml(string data)
        {
            // Parses the full string first; malformed text throws XmlException before anything is
            // added.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(data);

            // Only direct children of the root named ArchiveContent are read, and other elements
            // are skipped. A round trip therefore needs each content's GetXml to emit an
            // ArchiveContent element.
            XmlNodeList nodeList = xmlDoc.DocumentElement.SelectNodes("ArchiveContent");

            ArchiveContent content;
            foreach (XmlNode node in nodeList)
            {
                content = new ArchiveContent();

                // The content fills itself from its node before Add, because Add needs its
                // Archive.Key for the hash entry.
                content.ReadXml(node);

                // Appends to the current contents; a repeated Archive.Key throws from the hash
                // insert.
                this.Add(content);
            }
        }

        #endregion 公开方法
    }

    #region public class WF_EntityCollection : DictionaryBase, IXmlSerialization 实体集合类
    /// <summary>
    /// 实体集合类
    /// </summary>
    public class WF_EntityCollection : DictionaryBase, IXmlSerialization  
    {
        /// <summary>
        /// 值集合，此处不开放出去
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WF_EntityCollection() { }

        /// <summary>
        /// 添加实体类
        /// </summary>
        /// <param name="obj"></param>
        public void Add(WF_Entity obj) 
        { 
            // Keyed by PKID. The dictionary insert precedes the list insert, so a duplicate or
            // null PKID throws before the list grows.
            Dictionary.Add(obj.PKID, obj); 
            this.Values.Add(obj); 
        }

        /// <summary>
        /// 值集合的属性
        /// </summary>
        public ArrayList Values
        {
            // Lazily created so it is never null; editing it directly bypasses the dictionary that
            // Count reads.
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// 键集合的属性
        /// </summary>
        public ICollection Keys
        {
            // Hash order, unrelated to insertion order.
            get { return (Dictionary.Keys); }
        }

        /// <summary>
        /// 删除实体类
        /// </summary>
        /// <param name="pkid">实体类ID</param>
        public void Remove(string pkid) 
        {
            // Fetches the entity before its key is removed. An unknown pkid yields null, and
            // neither store changes.
            this.Values.Remove((WF_Entity)(Dictionary[pkid]));
            Dictionary.Remove(pkid);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear() 
        {
            // Empties both stores so they stay the same size.
            Dictionary.Clear(); 
            this.Values.Clear();
        }

        /// <summary>
        /// 判断实体类是否在集合里面
        /// </summary>
        /// <param name="pkid">实体类ID</param>
        /// <returns></returns>
        public bool Contains(string pkid) 
        {
            // Key check only; the list is not scanned.
            return (Dictionary.Contains(pkid)); 
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public WF_Entity this[string pkid] { 
        	get { return ((WF_Entity)(Dictionary[pkid])); }
            // Setting by key also updates the values list, so GetXml and the integer indexer see
            // the assigned entity.
            set
            {
                // Example: with entities P1 and P2 stored in that order, setting this["P1"] puts
                // the new entity at index 0, so this[0] returns it. Setting this["P9"] appends it
                // at index 2, and Count becomes 3.
                int i = this.Dictionary.Contains(pkid) ? this.Values.IndexOf(this.Dictionary[pkid]) : -1;
                this.Dictionary[pkid] = value;
                if (i >= 0) { this.Values[i] = value; } else { this.Values.Add(value); }
            }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public WF_Entity this[int index] { get { return (WF_Entity)this.Values[index]; } }

        /// <summary>
        /// 集合中的元素数目
        /// </summary>
        public int Count { get { return Dictionary.Count; } }

        /// <summary>
        /// 获取当前集合值的迭代器
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // List order, matching the integer indexer and GetXml.
            return (this.Values.GetEnumerator());
        }

        /// <summary>
        /// 读取XML字符串来初始化实体集合
        /// </summary>
        /// <param name="strXml">XML字符串</param>
        public void ReadXml(string strXml)
        {
            // Appends to the current contents. Malformed text throws XmlException before any
            // entity is added.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(strXml);

            XmlElement root = xmldoc.DocumentElement;

            #region 依次获取实体
            WF_Entity obj;
            
            // Each child node of the root is one entity and must contain all 15 named children; a
            // missing one throws NullReferenceException, and the entities read before it are kept.
            foreach (XmlNode temp in root.ChildNodes)
            {
                obj = new WF_Entity();
                obj.PKID = Convert.ToString(temp.SelectSingleNode("PKID").InnerText);
                obj.DataKey = Convert.ToString(temp.SelectSingleNode("DataKey").InnerText);
                // Convert.ToBoolean accepts only the text true or false, ignoring case and
                // surrounding whitespace, which matches Boolean.ToString's "True" and "False".
                // Anything else, including an empty element, throws FormatException.
                obj.IsJoin = Convert.ToBoolean(temp.SelectSingleNode("IsJoin").InnerText);
                obj.CurActPKID = Convert.ToString(temp.SelectSingleNode("CurActPKID").InnerText);
                obj.CurUserID = Convert.ToString(temp.SelectSingleNode("CurUserID").InnerText);
                obj.Key1 = Convert.ToString(temp.SelectSingleNode("Key1").InnerText);
                obj.Code1 = Convert.ToString(temp.SelectSingleNode("Code1").InnerText);
                obj.Key2 = Convert.ToString(temp.SelectSingleNode("Key2").InnerText);
                obj.Code2 = Convert.ToString(temp.SelectSingleNode("Code2").InnerText);
                obj.Key3 = Convert.ToString(temp.SelectSingleNode("Key3").InnerText);
                obj.Code3 = Convert.ToString(temp.SelectSingleNode("Code3").InnerText);
                obj.Key4 = Convert.ToString(temp.SelectSingleNode("Key4").InnerText);
                obj.Code4 = Convert.ToString(temp.SelectSingleNode("Code4").InnerText);
                // Convert.ToInt16 accepts whole numbers from -32768 to 32767: "3" gives 3, "40000"
                // throws OverflowException, and empty or non-numeric text throws FormatException.
                obj.State = Convert.ToInt16(temp.SelectSingleNode("State").InnerText);
                obj.Stamp = Convert.ToString(temp.SelectSingleNode("Stamp").InnerText);
                // A repeated PKID throws from Add and stops the read.
                this.Add(obj);
                obj = null;
            }
            #endregion
        }

        /// <summary>
        /// 将集合转换成XML字符串形式
        /// </summary>
        /// <returns>XML字符串</returns>
        public string GetXml()
        {
            // Starts from an empty WF_Entitys root; with no entities, that root is the whole
            // output.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<WF_Entitys></WF_Entitys>");

            XmlElement root = xmldoc.DocumentElement;
            XmlElement node;
            XmlNode nodename;

            #region WF_Entity

            // Entities are written in list order. Each field goes through ToString, so a null
            // reference field throws NullReferenceException.
            foreach (WF_Entity obj in this.Values)
            {
                node = xmldoc.CreateElement("WF_Entity");
                nodename = xmldoc.CreateElement("PKID");
                nodename.InnerText = obj.PKID.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("DataKey");
                nodename.InnerText = obj.DataKey.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("IsJoin");
                // Written with ToString, the form that ReadXml parses back with Convert.ToBoolean.
                nodename.InnerText = obj.IsJoin.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CurActPKID");
                nodename.InnerText = obj.CurActPKID.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("CurUserID");
                nodename.InnerText = obj.CurUserID.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Key1");
                nodename.InnerText = obj.Key1.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Code1");
                nodename.InnerText = obj.Code1.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Key2");
                nodename.InnerText = obj.Key2.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Code2");
                nodename.InnerText = obj.Code2.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Key3");
                nodename.InnerText = obj.Key3.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Code3");
                nodename.InnerText = obj.Code3.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Key4");
                nodename.InnerText = obj.Key4.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Code4");
                nodename.InnerText = obj.Code4.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("State");
                // Written with ToString, the form that ReadXml parses back with Convert.ToInt16.
                nodename.InnerText = obj.State.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Stamp");
                nodename.InnerText = obj.Stamp.ToString();
                node.AppendChild(nodename);
                nodename = null;
                root.AppendChild(node);
            }

            #endregion 

            // Markup of the document's children, with no XML declaration.
            return xmldoc.InnerXml;
        }
    }
    #endregion
    
    #region public class WF_ActivityCollection : DictionaryBase, IXmlSerialization 活动集合类
    /// <summary>
    /// 活动集合类
    /// </summary>
    public class WF_ActivityCollection : DictionaryBase, IXmlSerialization  
    {
        /// <summary>
        /// 值集合，此处不开放出去
        /// </summary>
        private ArrayList mValues;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WF_ActivityCollection() { }

        /// <summary>
        /// 添加活动类
        /// </summary>
        /// <param name="obj"></param>
        public void Add(WF_Activity obj) 
        { 
            // Keyed by ActPKID. The dictionary insert precedes the list insert, so a duplicate or
            // null ActPKID throws before the list grows.
            Dictionary.Add(obj.ActPKID, obj); 
            this.Values.Add(obj); 
        }

        /// <summary>
        /// 根据活动集合创建实体集合
        /// </summary>
        /// <returns>实体集合</returns>
        public WF_EntityCollection CreateEntitys()
        {
            // The result is a new collection; nothing is added to or removed from this one.
            WF_EntityCollection entitys = new WF_EntityCollection();

            // Serves as a set of the data keys already turned into entities; only its keys are
            // consulted.
            Hashtable htKeys = new Hashtable();

            string datakey="";
            WF_Entity entity;

            // Activities are visited in list order, and each activity's Defines in their own
            // order. When several defines share a data key, the first one met supplies the
            // entity's activity, user and key/code fields. Example: activity A with defines giving
            // k1 and k2, followed by activity B with a define giving k1, yields two entities, both
            // filled from A's defines.
            foreach (WF_Activity act in this)
            {
                foreach (WF_ActivityDefine define in act.Defines)
                {
                    // The string returned here is the deduplication key, so equal strings from
                    // different defines produce a single entity.
                    datakey = define.GetDataKey();

                    if (!htKeys.Contains(datakey))
                    {
                        entity = new WF_Entity();
                        entity.DataKey = datakey;
                        entity.CurActPKID = define.ActPKID;
                        entity.CurUserID = define.UserID;
                        entity.Key1 = define.Key1;
                        entity.Code1 = define.Code1;
                        entity.Key2 = define.Key2;
                        entity.Code2 = define.Code2;
                        entity.Key3 = define.Key3;
                        entity.Code3 = define.Code3;
                        entity.Key4 = define.Key4;
                        entity.Code4 = define.Code4;
                        // Every generated entity starts with State 0.
                        entity.State = 0;
                        // A fresh GUID string becomes the PKID, so entitys.Add below cannot
                        // collide on PKID, and two calls over the same activities give entities
                        // with different PKIDs.
                        entity.PKID = System.Guid.NewGuid().ToString();

                        // The key is recorded as soon as its entity is built, so later defines
                        // with the same key are skipped.
                        htKeys.Add(datakey, "");
                        entitys.Add(entity);
                        
                    }
                }
            }

            // With no activities, or only activities without defines, the collection is empty.
            return entitys;
        }

        /// <summary>
        /// 值集合的属性
        /// </summary>
        public ArrayList Values
        {
            // Lazily created so it is never null; editing it directly bypasses the dictionary that
            // Count reads.
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        /// <summary>
        /// 键集合的属性
        /// </summary>
        public ICollection Keys
        {
            // Hash order, unrelated to the order CreateEntitys walks.
            get { return (Dictionary.Keys); }
        }

        /// <summary>
        /// 删除活动类
        /// </summary>
        /// <param name="ActPKID">活动类ID</param>
        public void Remove(string ActPKID) 
        {
            // Fetches the activity before its key is removed. An unknown ActPKID yields null, and
            // neither store changes.
            this.Values.Remove((WF_Activity)(Dictionary[ActPKID]));
            Dictionary.Remove(ActPKID);
        }

        /// <summary>
        /// 清空集合
        /// </summary>
        public void Clear() 
        {
            // Empties both stores so they stay the same size.
            Dictionary.Clear(); 
            this.Values.Clear();
        }

        /// <summary>
        /// 判断活动类是否在集合里面
        /// </summary>
        /// <param name="ActPKID">活动类ID</param>
        /// <returns></returns>
        public bool Contains(string ActPKID) 
        {
            // Key check only; the list is not scanned.
            return (Dictionary.Contains(ActPKID)); 
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public WF_Activity this[string ActPKID] { 
        	get { return ((WF_Activity)(Dictionary[ActPKID])); }
            // Setting by key also updates the values list, so enumeration, CreateEntitys and
            // GetXml use the assigned object.
            set
            {
                // The old activity's list index is found before the dictionary entry is
                // overwritten. For example, replacing the second of three activities keeps it at
                // index 1, so CreateEntitys still visits it second.
                int i = this.Dictionary.Contains(ActPKID) ? this.Values.IndexOf(this.Dictionary[ActPKID]) : -1;
                this.Dictionary[ActPKID] = value;
                if (i >= 0) { this.Values[i] = value; } else { this.Values.Add(value); }
            }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        public WF_Activity this[int index] { get { return (WF_Activity)this.Values[index]; } }

        /// <summary>
        /// 集合中的元素数目
        /// </summary>
        public int Count { get { return Dictionary.Count; } }

        /// <summary>
        /// 获取当前集合值的迭代器
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // List order, which CreateEntitys and GetXml both follow.
            return (this.Values.GetEnumerator());
        }

        /// <summary>
        /// 读取XML字符串来初始化活动集合
        /// </summary>
        /// <param name="strXml">XML字符串</param>
        public void ReadXml(string strXml)
        {
            // Appends to the current contents. Malformed text throws XmlException before any
            // activity is added.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(strXml);

            XmlElement root = xmldoc.DocumentElement;

            #region 依次获取活动
            WF_Activity obj;

            // Each child of the root must have ActPKID, TaskID, ProIndex, ProName and Stamp
            // children. Only these five fields are set, so Defines stays as a new WF_Activity has
            // it, and CreateEntitys on a freshly read collection sees only those defines.
            foreach (XmlNode temp in root.ChildNodes)
            {
                obj = new WF_Activity();
                obj.ActPKID = Convert.ToString(temp.SelectSingleNode("ActPKID").InnerText);
                obj.TaskID = Convert.ToString(temp.SelectSingleNode("TaskID").InnerText);
                // Convert.ToInt32 accepts whole numbers from -2147483648 to 2147483647. Larger
                // text throws OverflowException, and empty or non-numeric text throws
                // FormatException.
                obj.ProIndex = Convert.ToInt32(temp.SelectSingleNode("ProIndex").InnerText);
                obj.ProName = Convert.ToString(temp.SelectSingleNode("ProName").InnerText);
                obj.Stamp = Convert.ToString(temp.SelectSingleNode("Stamp").InnerText);
                // A repeated ActPKID throws from Add and stops the read, keeping the activities
                // read before it.
                this.Add(obj);
                obj = null;
            }
            #endregion
        }

        /// <summary>
        /// 将集合转换成XML字符串形式
        /// </summary>
        /// <returns>XML字符串</returns>
        public string GetXml()
        {
            // Starts from an empty WF_Activitys root; with no activities, that root is the whole
            // output.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<WF_Activitys></WF_Activitys>");

            XmlElement root = xmldoc.DocumentElement;
            XmlElement node;
            XmlNode nodename;

            #region WF_Activity

            // Writes the same five fields that ReadXml reads, in list order. A null reference
            // field throws on its ToString call.
            foreach (WF_Activity obj in this.Values)
            {
                node = xmldoc.CreateElement("WF_Activity");
                nodename = xmldoc.CreateElement("ActPKID");
                nodename.InnerText = obj.ActPKID.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("TaskID");
                nodename.InnerText = obj.TaskID.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("ProIndex");
                // Written with ToString, the form that ReadXml parses back with Convert.ToInt32.
                nodename.InnerText = obj.ProIndex.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("ProName");
                nodename.InnerText = obj.ProName.ToString();
                node.AppendChild(nodename);
                nodename = null;
                nodename = xmldoc.CreateElement("Stamp");
                nodename.InnerText = obj.Stamp.ToString();
                node.AppendChild(nodename);
                nodename = null;
                root.AppendChild(node);
            }

            #endregion 

            // Markup of the document's children, with no XML declaration.
            return xmldoc.InnerXml;
        }
    }
    #endregion
}
