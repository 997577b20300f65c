/*
 * Defines the budget data object and its ledger-list subclass, which turn an XML list of budget
 * detail rows into typed budget rows plus a flat list table, and back again. ReadXml first gives
 * every row with an empty cFBDId a GUID. Rows whose composite key from GetKeyByXmlNode matches
 * share the same GUID. It then adds one list row per XML row and one budget row per distinct GUID,
 * merging later rows by period. GetXml writes the inherited XML and nests the matching list rows
 * under each record. Both methods work on whatever table DSBudgetDataLists holds.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;

namespace SELSARO.U8.Budget.BO.MakingData
{
	/// <summary>
	/// 预算流量对象
	/// </summary>
    public class BudgetData : BudgetDataAntetype
    {

        public const String TableName = "BG_FormBGDatas";
        public const String ExecTableName = "BG_FormFactDatas";
        public const String GroupTableName = "BG_GroupFormBGDatas";

        /// <summary>
        /// Attribute names read from each XML row; the item, the target and the three caliber
        /// key/code pairs together form the composite key built by GetKeyByXmlNode.
        /// </summary>
        public const String ItemCode_Field = "cItemCode";
        public const String TargetCode_Field = "cTargetCode";
        public const String CaliberKey1_Field = "cCaliberKey1";
        public const String CaliberCode1_Field = "cCaliberCode1";        
        public const String CaliberKey2_Field = "cCaliberKey2";
        public const String CaliberCode2_Field = "cCaliberCode2";        
        public const String CaliberKey3_Field = "cCaliberKey3";
        public const String CaliberCode3_Field = "cCaliberCode3";        

        public const String VersionCode_Field = "cVersionCode";

        /// <summary>
        /// ReadXml and its merge step build these names as "fPeriod" plus a number instead of using
        /// the constants, so the 1 to 12 numbering must stay in step with them.
        /// </summary>
        public const String fPeriod1_Field = "fPeriod1";
        public const String fPeriod2_Field = "fPeriod2";
        public const String fPeriod3_Field = "fPeriod3";
        public const String fPeriod4_Field = "fPeriod4";
        public const String fPeriod5_Field = "fPeriod5";
        public const String fPeriod6_Field = "fPeriod6";
        public const String fPeriod7_Field = "fPeriod7";
        public const String fPeriod8_Field = "fPeriod8";
        public const String fPeriod9_Field = "fPeriod9";
        public const String fPeriod10_Field = "fPeriod10";
        public const String fPeriod11_Field = "fPeriod11";
        public const String fPeriod12_Field = "fPeriod12";

        /// <summary>
        /// Period-type attribute, parsed with Convert.ToInt16 into iPeriodType; tPeriod_Field below
        /// is the separate "iPeriod" attribute that picks the period column during a merge.
        /// </summary>
        public const String iPeriod_Field = "iPeriodType";
        public const String FormCode_Field = "cFormCode";
        public const String Input_Field = "bInput";
        public const String RowID_Field = "iRowID";
        //20051005 计划-动态数据
        public const String Dynamic_Field = "bDynamic";

        /// <summary>
        /// 构造预算数据基本数据结构
        /// </summary>
        public BudgetData()
        {
            // BuildDataTables has an empty body, so a BudgetData instance holds only what its base
            // type sets up.
            BuildDataTables();


        }


        private void BuildDataTables()
        {
        }

    }
    /// <summary>
    /// 流水账数据集，固定了格式
    /// bIsText是指流水账是文本模式还是数据模式，数据模式值为false,文本模式值为true
    /// </summary>
    public class BudgetDataList : BudgetData
    {
        /// <summary>
        /// BudgetDataListText aliases these list names, so a change here changes the element and
        /// column names both classes use.
        /// </summary>
        public const string AppTableName = "BG_FormListBGDatas";

        public const string GUID_Field = "cFBDId";
        public const string tPeriod_Field = "iPeriod";
        public const string State_Field = "iState";
        public const string Order_Field = "iOrder";


        public const string Organizer_Field = "cOrganizer";
        public const string Submitter_Field = "cSubmitter";
        public const string Auditor_Field = "cAuditor";
        public const string IsText_Field = "bIsText";

        /// <summary>
        /// Ledger-list table built in the constructor; the setter can swap in another table, which
        /// ReadXml then appends to and GetXml reads, so a replacement needs the same nine column
        /// names.
        /// </summary>
        private System.Data.DataTable dsBudgetDataLists = null;

        public DataTable DSBudgetDataLists
        {
            get { return this.dsBudgetDataLists; }
            set { dsBudgetDataLists = value; }
        }


        public BudgetDataList()
        {
            BuildDataListTables();

        }
   
        /// <summary>
        /// Emits the inherited XML, then under each top-level record appends one BG_FormListBGDatas
        /// element per list row whose GUID string equals the record's cFBDId child text. A record
        /// with two matching list rows gets two such elements. Each element has seven children,
        /// iPeriod through bIsText; iPeriodType is not written, and DBNull values print as empty
        /// text.
        /// </summary>
        public string GetXml()
        {
            XmlDocument dom = new XmlDocument();
            // The namespace is emptied before base.GetXml because an unprefixed XPath name such as
            // cFBDId only matches elements in no namespace.
            Namespace = "";
            dom.LoadXml(base.GetXml());
            XmlElement root = dom.DocumentElement;
            foreach (XmlNode node in root.ChildNodes)
            {
                // Every top-level record must have a cFBDId child element; otherwise nodeT is null
                // and reading InnerText throws.
                XmlNode nodeT = node.SelectSingleNode(GUID_Field);
                foreach (System.Data.DataRow dr in this.DSBudgetDataLists.Rows)
                {
                    // Plain string comparison: the Guid column prints in lowercase hyphenated
                    // form, so the element text must be in that same form to match.
                    if (dr[GUID_Field].ToString() == nodeT.InnerText)
                    {
                        XmlElement table = dom.CreateElement(AppTableName);
                        node.AppendChild(table);

                        XmlElement e3 = dom.CreateElement(tPeriod_Field);
                        e3.InnerText = dr[tPeriod_Field].ToString();
                        table.AppendChild(e3);
                        e3 = dom.CreateElement(State_Field);
                        e3.InnerText = dr[State_Field].ToString();
                        table.AppendChild(e3);
                        e3 = dom.CreateElement(Order_Field);
                        e3.InnerText = dr[Order_Field].ToString();
                        table.AppendChild(e3);
                        e3 = dom.CreateElement(Organizer_Field);
                        e3.InnerText = dr[Organizer_Field].ToString();
                        table.AppendChild(e3);
                        e3 = dom.CreateElement(Submitter_Field);
                        e3.InnerText = dr[Submitter_Field].ToString();
                        table.AppendChild(e3);
                        e3 = dom.CreateElement(Auditor_Field);
                        e3.InnerText = dr[Auditor_Field].ToString();
                        table.AppendChild(e3);
                        e3 = dom.CreateElement(IsText_Field);
                        e3.InnerText = dr[IsText_Field].ToString();
                        table.AppendChild(e3);
                    }
                }

            }

            return dom.InnerXml;
        }
        //20050815 取得已存在的数据的主键
        //20051111 caliberCode2、3也要
        //获取现有的预算明细中的主键值组成的HashTable，键值为主键值连接而成的串，value为guid值
        private Hashtable GetExistingKeys(string xml)
        {
            // Maps each composite key to the cFBDId of the first row that already has a non-empty
            // one. Later rows with the same key are ignored, so rows (A01'T1, G1) then (A01'T1,
            // G2) leave the key with G1. Every row must carry a cFBDId attribute, even an empty
            // one, or aGuid.Value throws.
            Hashtable result = new Hashtable();


            XmlDocument dom = new XmlDocument();
            Namespace = "";
            dom.LoadXml(xml);
            XmlElement root = dom.DocumentElement;
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlAttribute aGuid = (XmlAttribute)node.Attributes.GetNamedItem(GUID_Field);
                if (aGuid.Value != "")
                {
                    string guid = aGuid.Value;
                    string key = GetKeyByXmlNode(node);
                    if (!result.ContainsKey(key))
                    {
                        result.Add(key, guid);
                    }
                }
            }
            return result;
        }
        //20050815 抽出xml中预算明细的主键值，组成字符串返回
        //20051111 caliberCode2、3也要
        private string GetKeyByXmlNode(XmlNode ele)
        {
            // Joins the item code and target code, then each caliber key 1 to 3 and caliber code 1
            // to 3 that is present, with a single quote between parts. For example, A01, T1, K1
            // and C1 give A01'T1'K1'C1. Absent caliber attributes add nothing, not even a
            // separator, while ItemCode and TargetCode must be present.
            string key = "";

            XmlAttribute aItemCode = (XmlAttribute)ele.Attributes.GetNamedItem(ItemCode_Field);
            key += aItemCode.Value;

            XmlAttribute aTargetCode = (XmlAttribute)ele.Attributes.GetNamedItem(TargetCode_Field);
            key += "'" + aTargetCode.Value;

            XmlAttribute aCaliberKey1 = (XmlAttribute)ele.Attributes.GetNamedItem(CaliberKey1_Field);
            if (aCaliberKey1 != null) key += "'" + aCaliberKey1.Value;
            XmlAttribute aCaliberKey2 = (XmlAttribute)ele.Attributes.GetNamedItem(CaliberKey2_Field);
            if (aCaliberKey2 != null) key += "'" + aCaliberKey2.Value;
            XmlAttribute aCaliberKey3 = (XmlAttribute)ele.Attributes.GetNamedItem(CaliberKey3_Field);
            if (aCaliberKey3 != null) key += "'" + aCaliberKey3.Value;

            XmlAttribute aCaliberCode1 = (XmlAttribute)ele.Attributes.GetNamedItem(CaliberCode1_Field);
            if (aCaliberCode1 != null) key += "'" + aCaliberCode1.Value;
            XmlAttribute aCaliberCode2 = (XmlAttribute)ele.Attributes.GetNamedItem(CaliberCode2_Field);
            if (aCaliberCode2 != null) key += "'" + aCaliberCode2.Value;
            XmlAttribute aCaliberCode3 = (XmlAttribute)ele.Attributes.GetNamedItem(CaliberCode3_Field);
            if (aCaliberCode3 != null) key += "'" + aCaliberCode3.Value;

            return key;
        }
        public void ReadXml(string xml)
        {
            // Maps a GUID string to the first budget row created for it in this call; later XML
            // rows with that GUID merge into that row instead of adding a new one.
            Hashtable hashItems = new Hashtable();

            //20050815 取得已存在的数据的主键，以保证如果主键相同，为其设置相同的guid，使主表明细表可对应
            Hashtable xmlKeys = GetExistingKeys(xml);

            XmlDocument dom = new XmlDocument();
            Namespace = "";
            dom.LoadXml(xml);
            XmlElement root = dom.DocumentElement;
            XmlAttribute aGuid;

            // Pass one fills every empty cFBDId in the local DOM before any row is built, so pass
            // two sees final GUIDs; the input string itself is not changed.
            foreach (object obj in root.ChildNodes)
            {
                XmlNode node = (XmlNode)obj;
                aGuid = (XmlAttribute)node.Attributes.GetNamedItem(GUID_Field);

                //表体数据取 用主键从xml中取guid，没有的话new
                if (aGuid.Value == "")
                {
                    //20051109 预算明细新建时要为其设置主键
                    //1.抽出预算明细的主键组成键值
                    string key = GetKeyByXmlNode(node);

                    //2.在选出的数据中遍历，看key是否存在
                    if (xmlKeys.Count > 0 && xmlKeys.ContainsKey(key))
                    {
                        aGuid.Value = xmlKeys[key].ToString();
                    }
                    else
                    {
                        //都没有取到则设为新的guid
                        aGuid.Value = System.Guid.NewGuid().ToString();
                        // Recording the new GUID makes a later blank row with the same key reuse
                        // it, so two blank rows keyed A01'T1 end up with one new GUID.
                        xmlKeys[key] = aGuid.Value;
                    }
                }
            }
            // Pass two adds one list row per XML row but only one budget row per GUID.
            foreach (object obj in root.ChildNodes)
            {
                XmlNode node = (XmlNode)obj;
                BudgetDataAntetype.BG_FormBGDatasRow rt = BG_FormBGDatas.NewBG_FormBGDatasRow();
                aGuid = (XmlAttribute)node.Attributes.GetNamedItem(GUID_Field);
                rt.cFBDId = new Guid(aGuid.Value);
                XmlAttribute rt0 = (XmlAttribute)node.Attributes.GetNamedItem(ItemCode_Field);
                rt.cItemCode = rt0.Value;
                XmlAttribute rt1 = (XmlAttribute)node.Attributes.GetNamedItem(TargetCode_Field);
                rt.cTargetCode = rt1.Value;

                XmlAttribute rt2 = (XmlAttribute)node.Attributes.GetNamedItem(CaliberKey1_Field);
                if (rt2 != null) rt.cCaliberKey1 = rt2.Value;
                XmlAttribute rt3 = (XmlAttribute)node.Attributes.GetNamedItem(CaliberKey2_Field);
                if (rt3 != null) rt.cCaliberKey2 = rt3.Value;
                XmlAttribute rt4 = (XmlAttribute)node.Attributes.GetNamedItem(CaliberKey3_Field);
                if (rt4 != null) rt.cCaliberKey3 = rt4.Value;

                XmlAttribute rt5 = (XmlAttribute)node.Attributes.GetNamedItem(CaliberCode1_Field);
                if (rt5 != null) rt.cCaliberCode1 = rt5.Value;
                XmlAttribute rt6 = (XmlAttribute)node.Attributes.GetNamedItem(CaliberCode2_Field);
                if (rt6 != null) rt.cCaliberCode2 = rt6.Value;
                XmlAttribute rt7 = (XmlAttribute)node.Attributes.GetNamedItem(CaliberCode3_Field);
                if (rt7 != null) rt.cCaliberCode3 = rt7.Value;
                XmlAttribute rt8 = (XmlAttribute)node.Attributes.GetNamedItem(iPeriod_Field);
                // iPeriodType is required and must parse as a 16-bit integer.
                rt.iPeriodType = Convert.ToInt16(rt8.Value);

                // Only fPeriod attributes that are present are set, each parsed as a double;
                // absent ones keep the new row's default.
                for (int i = 1; i <= 12; i++)
                {
                    XmlAttribute fPeriod = (XmlAttribute)node.Attributes.GetNamedItem("fPeriod" + i.ToString());
                    if (fPeriod != null)
                        rt["fPeriod" + i.ToString()] = Convert.ToDouble(fPeriod.Value);
                }

                //bg_formlhgdatas
                System.Data.DataRow drNew = DSBudgetDataLists.NewRow();

                // Attribute strings go into the typed columns built by BuildDataListTables;
                // iPeriodType and iPeriod are required, and the other five are optional.
                drNew[GUID_Field] = aGuid.Value;
                XmlAttribute atPeriod = (XmlAttribute)node.Attributes.GetNamedItem(iPeriod_Field);
                drNew[iPeriod_Field] = atPeriod.Value;
                XmlAttribute attPeriod = (XmlAttribute)node.Attributes.GetNamedItem(tPeriod_Field);
                drNew[tPeriod_Field] = attPeriod.Value;
                XmlAttribute atState = (XmlAttribute)node.Attributes.GetNamedItem(State_Field);
                if (atState != null) drNew[State_Field] = atState.Value;

                XmlAttribute atOrder = (XmlAttribute)node.Attributes.GetNamedItem(Order_Field);
                if (atOrder != null) drNew[Order_Field] = atOrder.Value;

                XmlAttribute atOrganizer = (XmlAttribute)node.Attributes.GetNamedItem(Organizer_Field);
                if (atOrganizer != null) drNew[Organizer_Field] = atOrganizer.Value;

                XmlAttribute atSubmitter = (XmlAttribute)node.Attributes.GetNamedItem(Submitter_Field);
                if (atSubmitter != null) drNew[Submitter_Field] = atSubmitter.Value;

                XmlAttribute atAuditor = (XmlAttribute)node.Attributes.GetNamedItem(Auditor_Field);
                if (atAuditor != null) drNew[Auditor_Field] = atAuditor.Value;

                XmlAttribute atIsText = (XmlAttribute)node.Attributes.GetNamedItem(IsText_Field);
                if (atIsText != null) drNew[IsText_Field] = atIsText.Value;

                // List rows accumulate because nothing is cleared, so calling ReadXml twice leaves
                // both calls' rows in the table.
                DSBudgetDataLists.Rows.Add(drNew);

                //如果hashItems中现有的主键，必然是合计期间数不为0的数据
                if (!hashItems.ContainsKey(aGuid.Value))
                {
                    hashItems.Add(aGuid.Value, rt);
                    BG_FormBGDatas.Rows.Add(rt);
                }
                else
                {
                    BudgetDataAntetype.BG_FormBGDatasRow ds = ((BudgetDataAntetype.BG_FormBGDatasRow)hashItems[aGuid.Value]);
                    // A repeated GUID contributes only the column named by its own iPeriod. With
                    // iPeriod 5, it copies fPeriod5 into the first row for that GUID and drops its
                    // other values. iPeriod must be 1 to 12 for that column to exist.
                    string tp = "fPeriod" + attPeriod.Value;
                    if (rt[tp] != DBNull.Value)//合计区的数据不为0
                    {


                        ds[tp] = Convert.ToDouble(rt[tp]);
                    }
                }

            }

        }

        /// <summary>
        /// Builds the nine-column list table that ReadXml fills and GetXml reads, with column types
        /// int, string and bool besides the Guid key.
        /// </summary>
        private void BuildDataListTables()
        {
            //列表流水账1
            dsBudgetDataLists = new System.Data.DataTable();
            dsBudgetDataLists.Columns.Add(GUID_Field, typeof(Guid));
            dsBudgetDataLists.Columns.Add(iPeriod_Field, typeof(int));
            dsBudgetDataLists.Columns.Add(tPeriod_Field, typeof(int));
            dsBudgetDataLists.Columns.Add(State_Field, typeof(int));
            dsBudgetDataLists.Columns.Add(Order_Field, typeof(int));
            dsBudgetDataLists.Columns.Add(Organizer_Field, typeof(string));
            dsBudgetDataLists.Columns.Add(Submitter_Field, typeof(string));
            dsBudgetDataLists.Columns.Add(Auditor_Field, typeof(string));
            dsBudgetDataLists.Columns.Add(IsText_Field, typeof(bool));


        }
    }






}
