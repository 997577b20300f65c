/*
 * Text-mode counterpart of BudgetDataList that moves the same XML budget rows between a
 * ledger-list table and the budget rows of its BudgetDataText base. It uses the same GUID
 * assignment, key building and per-period merge. ReadXml fills blank cFBDId values first, then
 * adds one list row per XML row and one budget row per GUID. GetXml writes the inherited XML and
 * nests the matching list rows. Period values are stored as the raw attribute strings instead of
 * being parsed as doubles.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;

namespace SELSARO.U8.Budget.BO.MakingData
{
	public class BudgetDataListText : BudgetDataText
	{

        /// <summary>
        /// Aliases of BudgetDataList's constants, so both classes read and write identical
        /// attribute, column and element names.
        /// </summary>
        public const string AppTableName = BudgetDataList.AppTableName;
        public const string GUID_Field = BudgetDataList.GUID_Field;
        public const string iPeriod_Field = BudgetDataList.iPeriod_Field;
        public const string tPeriod_Field = BudgetDataList.tPeriod_Field;
        public const string State_Field = BudgetDataList.State_Field;
        public const string Order_Field = BudgetDataList.Order_Field;


        public const string Organizer_Field = BudgetDataList.Organizer_Field;
        public const string Submitter_Field = BudgetDataList.Submitter_Field;
        public const string Auditor_Field = BudgetDataList.Auditor_Field;
        public const string IsText_Field = BudgetDataList.IsText_Field;
		
        /// <summary>
        /// List table created in the constructor; a table set through DSBudgetDataLists needs the
        /// same nine columns, since ReadXml and GetXml index them by name.
        /// </summary>
        private System.Data.DataTable dsBudgetDataLists = null;
		
        public DataTable DSBudgetDataLists
        {
            get { return this.dsBudgetDataLists; }
            set { dsBudgetDataLists = value; }
        }

		public BudgetDataListText()
		{
			BuildDataListTables();
			
		}

        /// <summary>
        /// Under each top-level record of the inherited XML, appends one BG_FormListBGDatas element
        /// per list row whose GUID text matches the record's cFBDId child. Each element has seven
        /// children, iPeriod to bIsText. iPeriodType is not written back, and DBNull prints as
        /// empty text.
        /// </summary>
        public string GetXml()
        {
            XmlDocument dom = new XmlDocument();
            Namespace = "";
            dom.LoadXml(base.GetXml());
            XmlElement root = dom.DocumentElement;
            foreach (XmlNode node in root.ChildNodes)
            {
                // A record without a cFBDId child leaves nodeT null, and reading InnerText throws.
                // The match compares the Guid column's printed form with the element text.
                XmlNode nodeT = node.SelectSingleNode(GUID_Field);
                foreach (System.Data.DataRow dr in this.DSBudgetDataLists.Rows)
                {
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
            // Collects a key-to-GUID map for rows that already have a cFBDId, keeping the first
            // GUID when several rows share a key; each row needs the attribute, even if it is
            // empty.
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
            // Key parts are joined with a single quote, and absent caliber parts are skipped: A01,
            // T1 and only CaliberCode2 C2 give A01'T1'C2. Field names are taken from BudgetData.
            string key = "";

            XmlAttribute aItemCode = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.ItemCode_Field);
            key += aItemCode.Value;

            XmlAttribute aTargetCode = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.TargetCode_Field);
            key += "'" + aTargetCode.Value;

            XmlAttribute aCaliberKey1 = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.CaliberKey1_Field);
            if (aCaliberKey1 != null) key += "'" + aCaliberKey1.Value;
            XmlAttribute aCaliberKey2 = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.CaliberKey2_Field);
            if (aCaliberKey2 != null) key += "'" + aCaliberKey2.Value;
            XmlAttribute aCaliberKey3 = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.CaliberKey3_Field);
            if (aCaliberKey3 != null) key += "'" + aCaliberKey3.Value;

            XmlAttribute aCaliberCode1 = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.CaliberCode1_Field);
            if (aCaliberCode1 != null) key += "'" + aCaliberCode1.Value;
            XmlAttribute aCaliberCode2 = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.CaliberCode2_Field);
            if (aCaliberCode2 != null) key += "'" + aCaliberCode2.Value;
            XmlAttribute aCaliberCode3 = (XmlAttribute)ele.Attributes.GetNamedItem(BudgetData.CaliberCode3_Field);
            if (aCaliberCode3 != null) key += "'" + aCaliberCode3.Value;

            return key;
        }
		public void ReadXml( string xml )
		{
            // Maps a GUID to the first budget row made in this call; later XML rows with the same
            // GUID merge into it.
            Hashtable hashItems = new Hashtable();

            //20050815 取得已存在的数据的主键，以保证如果主键相同，为其设置相同的guid，使主表明细表可对应
            Hashtable xmlKeys = GetExistingKeys(xml);

			XmlDocument dom = new XmlDocument();
            Namespace="";
			dom.LoadXml( xml );
			XmlElement root = dom.DocumentElement;
            XmlAttribute aGuid;

            // First pass assigns every blank cFBDId. It reuses the GUID of an earlier row with the
            // same key, or else creates a new one and records it so matching blank rows share it.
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
                        xmlKeys[key] = aGuid.Value;
                    }
                }
            }
            // Second pass: one list row per XML row, one budget row per GUID.
            foreach (object obj in root.ChildNodes)
            {
                XmlNode node = (XmlNode)obj;
                BudgetDataAntetype.BG_FormBGDatasRow rt=BG_FormBGDatas.NewBG_FormBGDatasRow();
                aGuid = (XmlAttribute)node.Attributes.GetNamedItem(GUID_Field);
                rt.cFBDId =new Guid(aGuid.Value);
                XmlAttribute rt0 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.ItemCode_Field);
                rt.cItemCode = rt0.Value;
                XmlAttribute rt1 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.TargetCode_Field);
                rt.cTargetCode =  rt1.Value;

                XmlAttribute rt2 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.CaliberKey1_Field);
                if (rt2 != null) rt.cCaliberKey1 = rt2.Value;
                XmlAttribute rt3 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.CaliberKey2_Field);
                if (rt3 != null) rt.cCaliberKey2 = rt3.Value;
                XmlAttribute rt4 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.CaliberKey3_Field);
                if (rt4 != null) rt.cCaliberKey3 = rt4.Value;

                XmlAttribute rt5 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.CaliberCode1_Field);
                if (rt5 != null) rt.cCaliberCode1 = rt5.Value;
                XmlAttribute rt6 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.CaliberCode2_Field);
                if (rt6 != null) rt.cCaliberCode2 = rt6.Value;
                XmlAttribute rt7 = (XmlAttribute)node.Attributes.GetNamedItem(BudgetData.CaliberCode3_Field);
                if (rt7 != null) rt.cCaliberCode3 = rt7.Value;
                XmlAttribute rt8 = (XmlAttribute)node.Attributes.GetNamedItem(iPeriod_Field);
                // iPeriodType must be present and parse as Int16.
                rt.iPeriodType =Convert.ToInt16(rt8.Value);

                // Period values are assigned as attribute strings, so any conversion is left to
                // the budget table's column types.
                for (int i = 1; i <= 12; i++)
                {
                    XmlAttribute fPeriod = (XmlAttribute)node.Attributes.GetNamedItem("fPeriod" + i.ToString());
                    if(fPeriod!=null)
                    rt["fPeriod" + i.ToString()] = fPeriod.Value;
                }

                //bg_formlhgdatas
                System.Data.DataRow drNew = DSBudgetDataLists.NewRow();

                drNew[GUID_Field] = aGuid.Value;
                XmlAttribute atPeriod = (XmlAttribute)node.Attributes.GetNamedItem(iPeriod_Field);
                drNew[iPeriod_Field] = atPeriod.Value;
                XmlAttribute attPeriod = (XmlAttribute)node.Attributes.GetNamedItem(tPeriod_Field);
                drNew[tPeriod_Field] = attPeriod.Value;
                XmlAttribute atState = (XmlAttribute)node.Attributes.GetNamedItem(State_Field);
                if (atState != null) drNew[State_Field]=atState.Value;
                
                XmlAttribute atOrder = (XmlAttribute)node.Attributes.GetNamedItem(Order_Field);
                if (atOrder != null) drNew[Order_Field]=atOrder.Value;

                XmlAttribute atOrganizer = (XmlAttribute)node.Attributes.GetNamedItem(Organizer_Field);
                if (atOrganizer != null) drNew[Organizer_Field]=atOrganizer.Value;
                
                XmlAttribute atSubmitter = (XmlAttribute)node.Attributes.GetNamedItem(Submitter_Field);
                if (atSubmitter != null) drNew[Submitter_Field]=atSubmitter.Value;

                XmlAttribute atAuditor = (XmlAttribute)node.Attributes.GetNamedItem(Auditor_Field);
                if (atAuditor != null) drNew[Auditor_Field]=atAuditor.Value;
              
                XmlAttribute atIsText = (XmlAttribute)node.Attributes.GetNamedItem(IsText_Field);
                if (atIsText != null) drNew[IsText_Field]=atIsText.Value;

                // Rows are appended and never cleared, so repeated ReadXml calls accumulate list
                // rows.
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
                    // A repeat of a GUID adds only the column its iPeriod names: iPeriod 7 copies
                    // fPeriod7 as text into the first row. An iPeriod outside 1 to 12 names no
                    // column.
                    string tp="fPeriod" + attPeriod.Value;
                    if (rt[tp] != DBNull.Value)//合计区的数据不为0
                    {


                        ds[tp] = rt[tp].ToString();
                    }
                }

            }

		}


		/// <summary>
		/// Same nine columns as BudgetDataList's list table, so both classes produce the same list
		/// layout.
		/// </summary>
		private void BuildDataListTables()
		{
            //列表流水账1
            dsBudgetDataLists = new System.Data.DataTable();
            dsBudgetDataLists.Columns.Add(GUID_Field,typeof(Guid));
            dsBudgetDataLists.Columns.Add(iPeriod_Field,typeof(int));
            dsBudgetDataLists.Columns.Add(tPeriod_Field,typeof(int));
            dsBudgetDataLists.Columns.Add(State_Field,typeof(int));
            dsBudgetDataLists.Columns.Add(Order_Field,typeof(int));
            dsBudgetDataLists.Columns.Add(Organizer_Field,typeof(string));
            dsBudgetDataLists.Columns.Add(Submitter_Field,typeof(string));
            dsBudgetDataLists.Columns.Add(Auditor_Field,typeof(string));
            dsBudgetDataLists.Columns.Add(IsText_Field,typeof(bool));

		}
	}
}
