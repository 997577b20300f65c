/*
 * Builds an in-memory model of a voucher template from its XML: header attributes, localized
 * names, list data-engine settings, plugin interfaces and a tree of VoucherTable objects rooted at
 * the main table. The constructor does all parsing once, and the table tree has no setters
 * afterwards. Lookups by table name, by field name and by item property all walk the tree
 * depth-first, starting at the main table and going through SubTables. Count and AutoCreateCount
 * are tallied while the tree is built, whereas IsNeedCreateEngineer walks the tree again on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UFIDA.U8.UAP.Voucher.Elements.Comm;
using System.Reflection;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    /// <summary>
    /// 单据对象  描述一个VoucherTable的集合
    /// </summary>
    public class Voucher : MarshalByRefObject
    {
        private bool isPublish; // 是否是发布状态    
        private VoucherTypeEnum _voucherType; //单据类型
        private string cardNum; //模板编码
        private string voucherName; //单据名称
        private VoucherTable mainTable; //主物理表
        private string listBoID;   // 列表业务对象ＩＤ;
        private string listFuntionName;   // 列表业务对象函数名;
        private string listQueryName;   // 列表业务对象条件函数名;
        /// <summary>
        /// Starts at 1 for the main table and grows by one for each sub table that has item
        /// elements. Tables without items, and everything beneath them, are not counted.
        /// </summary>
        private int count; // 物理表计数
        /// <summary>
        /// Counts the main table and the counted sub tables whose EngineerCreatedType is Created.
        /// </summary>
        private int autoCreateCount; // 需要单据工程创建赋值的单据 计数

        private PlugIn pluginsetting;//插件

        /// <summary>
        /// 是否是发布的
        /// </summary>
        public bool IsPublish
        {
            get
            {
                return isPublish;
            }
        }

        /// <summary>
        /// 单据模板是否是基础档案引入模板
        /// </summary>
        public bool IsArchive
        {
            get
            {
                // True for the four archive template types; any other value is false.
                if (VoucherType == VoucherTypeEnum.Archive || VoucherType == VoucherTypeEnum.ListArchive || VoucherType == VoucherTypeEnum.TreeEditArchive || VoucherType == VoucherTypeEnum.TreeNavigationArchive)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 是否需要设置打印格式
        /// </summary>
        public bool IsNeedPrint
        {
            get
            {
                // Only plain Archive and Voucher templates need a print format. The list and tree
                // archive variants return false even though IsArchive is true for them.
                if (VoucherType == VoucherTypeEnum.Archive || VoucherType == VoucherTypeEnum.Voucher)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 单据模板类型
        /// </summary>
        public VoucherTypeEnum VoucherType
        {
            get { return _voucherType; }
        }

        /// <summary>
        /// 模板编码
        /// </summary>
        public string CardNum
        {
            get { return cardNum; }
        }

        /// <summary>
        /// 单据模板名称
        /// </summary>
        public string VoucherName
        {
            get { return voucherName; }
        }

        /// <summary>
        /// 保存主物理表
        /// </summary>
        public VoucherTable MainTable
        {
            get { return mainTable; }
        }

        /// <summary>
        /// 获取第一个子物理表(表体)
        /// </summary>
        public VoucherTable FirtSubTable
        {
            get
            {
                // Any exception during the walk, such as a null main table, yields null instead of
                // propagating. Entries that are not a VoucherTable are skipped, and the first Body
                // table in list order wins.
                try
                {
                    for (int i = 0; i < mainTable.SubTables.Count; i++)
                    {
                        VoucherTable VoucherTable = mainTable.SubTables[i] as VoucherTable;
                        if (null == VoucherTable)
                        {
                            continue;
                        }
                        else if (VoucherTable.TableType == TableTypeEnum.Body)
                        {
                            return VoucherTable;
                        }
                    }
                }
                catch
                {
                    return null;
                }
                return null;
            }
        }


        /// <summary>
        /// 列表业务对象全称
        /// </summary>
        public string ListBoID
        {
            get { return listBoID; }
        }

        /// <summary>
        /// 列表业务对象函数全称
        /// </summary>
        public string ListFuntionName
        {
            get { return listFuntionName; }
        }

        /// <summary>
        /// 列表业务对象条件函数
        /// </summary>
        public string ListQueryName
        {
            get { return listQueryName; }
        }

        /// <summary>
        /// 除去列表物理表和虚拟物理表外总个数
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        /// <summary>
        /// 需要单据工程代为赋值的数量
        /// </summary>
        public int AutoCreateCount
        {
            get { return autoCreateCount; }
        }

        /// <summary>
        /// 取主物理表上类型为 单据编号的item
        /// 用于在应用单据工程创建功能中刷编号 并且自动反写编号
        /// </summary>
        public VoucherItem VoucherCardNum
        {
            get
            {
                if (mainTable == null)
                    return null;

                // Searches only the main table's own items, not its sub tables, and returns the
                // first item typed VoucherNo. Returns null when there is none or there is no main
                // table.
                for (int i = 0; i < mainTable.ListItems.Count; i++)
                {
                    VoucherItem Item = mainTable.ListItems[i] as VoucherItem;
                    if (Item == null)
                        continue;
                    if (Item.VoucherItemType == VoucherItemTypeEnum.VoucherNo)
                        return Item;
                }
                return null;
            }
        }

        /// <summary>
        /// 取主物理表上类型为 档案名称的item
        /// 用于在档案打印格式工程应用档案对象类型和编码定位脚本对应方案
        /// </summary>
        public VoucherItem ArchiveName
        {
            get
            {
                if (mainTable == null)
                    return null;

                // Same first-match search as VoucherCardNum, but for the ArchiveName item type.
                for (int i = 0; i < mainTable.ListItems.Count; i++)
                {
                    VoucherItem Item = mainTable.ListItems[i] as VoucherItem;
                    if (Item == null)
                        continue;
                    if (Item.VoucherItemType == VoucherItemTypeEnum.ArchiveName)
                        return Item;
                }
                return null;
            }
        }

        public string RefColID
        {
            // Derived from the template code: a cardNum of A01 gives A01_Ref.
            get { return cardNum + "_Ref"; }
        }

        public PlugIn PlugInSetting
        {
            get { return pluginsetting; }
            set { pluginsetting = value; }
        }

        private Dictionary<string, string> dicVoucherName;
        /// <summary>
        /// 获取多语言处理后的单据名称
        /// </summary>
        public Dictionary<string, string> DicVoucherName
        {
            get { return dicVoucherName; }
        }

        /// <summary>
        /// 创建一个单据对象  
        /// 对于新建对象请调用此方法   
        /// </summary>
        /// <param name="xmlDoc"></param>
        public Voucher(XmlDocument xmlDoc)
        {
            // The publish flag is read first. CreateVoucher then fills the header fields, names
            // and table tree, and the plugin settings are parsed last from the same document.
            this.isPublish = XmlHelper.IsPublish(xmlDoc);
            count = 0;
            CreateVoucher(xmlDoc);
            pluginsetting = CreatePluginSetting(xmlDoc);

            LogHelper.WriteDebug("建立Voucher对象");
        }


        #region 新建单据  创建Voucher对象的方法
        /// <summary>
        /// 创建Voucher对象,即从加载单据XML模板返回voucher类型对象 
        /// 单据实例化时调用
        /// </summary>
        /// <param name="xmlDoc">单据模板xml</param>
        private VoucherTable CreateVoucher(XmlDocument xmlDoc)
        {
            // The //data paths match a data element anywhere in the document, and the first
            // voucher element found supplies the header attributes.
            XmlNode voucherNode = xmlDoc.SelectSingleNode("//data/voucher");
            cardNum = XmlHelper.GetXmlNodeAttribute(voucherNode, "cardnumber");
            voucherName = XmlHelper.GetXmlNodeAttribute(voucherNode, "name");
            // vouchertype must be an integer string: Convert.ToInt32 throws FormatException for
            // non-numeric text. The number is cast to VoucherTypeEnum without a range check.
            _voucherType = (VoucherTypeEnum)Convert.ToInt32(XmlHelper.GetXmlNodeAttribute(voucherNode, "vouchertype"));

            XmlNode tableNode = xmlDoc.SelectSingleNode("//data/voucher/table");

            // Unlike the other queries, this path is relative to the document, so it only matches
            // when data is the root element. When it doesn't match, the three list fields stay
            // null.
            XmlNode listDBengineNode = xmlDoc.SelectSingleNode("data/voucherlist/dbengine");

            dicVoucherName = GetVoucherName(xmlDoc);

            if (listDBengineNode != null)
            {
                listBoID = XmlHelper.GetXmlNodeAttribute(listDBengineNode, "boid");
                listFuntionName = XmlHelper.GetXmlNodeAttribute(listDBengineNode, "function");
                listQueryName = XmlHelper.GetXmlNodeAttribute(listDBengineNode, "query");
            }
            // mainTable is still null during the constructor's single call, so this branch always
            // builds the tree there.
            if (mainTable == null)
            {
                mainTable = new VoucherTable(tableNode, null, this);
                count = 1;
                // Example: a main table marked Created with two counted sub tables, one of them
                // Created, ends with count 3 and autoCreateCount 2.
                if (mainTable.EngineerCreatedType == EngineerSourceTypeEnum.Created) autoCreateCount = 1; else autoCreateCount = 0;   //是否自动创建赋值
                //如果在包含子物理表再循环
                CreateSubTable(tableNode, mainTable);
                //子物理表生成 也是递归过程。刚开始考虑和主物理表写在一个方法里。实际考虑还是分开生成，保持脉络清晰
            }
            return mainTable;
        }

        /// <summary>
        /// 取得单据名称
        /// 用于实现多语言
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetVoucherName(XmlDocument xmlDoc)
        {
            Dictionary<string, string> dicVoucherName = new Dictionary<string, string>();
            XmlNodeList textNodeList = xmlDoc.SelectNodes("//data/voucher/texts/text");
            // A template without text elements yields an empty dictionary.
            if (textNodeList == null) return dicVoucherName;
            string languageId, languageValue;
            foreach (XmlNode textNode in textNodeList)
            {
                languageId = XmlHelper.GetXmlNodeAttribute(textNode, "languageid");
                languageValue = XmlHelper.GetXmlNodeAttribute(textNode, "value");
                // Add throws ArgumentException if two text elements share a languageid, and that
                // exception escapes the Voucher constructor.
                dicVoucherName.Add(languageId, languageValue);
            }
            return dicVoucherName;
        }

        /// <summary>
        /// 创建子物理表
        /// 包括子物理表子物理表
        /// </summary>
        /// <param name="node"></param>
        private void CreateSubTable(XmlNode node, VoucherTable parentTable)
        {
            // Only direct table children are selected; deeper levels are reached by the recursive
            // call, with each sub table as the new parent.
            XmlNodeList listSubNode = node.SelectNodes("table");

            foreach (XmlNode tableNode in listSubNode)
            {
                // A table element with no direct item children is skipped along with all its
                // nested tables, so none of them are built or counted.
                if (tableNode.SelectNodes("item").Count <= 0) continue;//选择item不存在
                VoucherTable subTable = new VoucherTable(tableNode, parentTable, this);

                count++;
                if (subTable.EngineerCreatedType == EngineerSourceTypeEnum.Created) autoCreateCount++;

                // 同理  递归
                CreateSubTable(tableNode, subTable);
            }
        }
        #endregion

        /// <summary>
        /// 取物理表
        /// </summary>
        /// <param name="tableName">物理表名称</param>
        /// <returns></returns>
        public VoucherTable GetTable(string tableName)
        {
            // Throws rather than returning null when the name is missing, so callers never get
            // null from this method.
            if (mainTable == null)
                throw new VoucherException("voucher", "GetTable", "没有建立VoucherTable对象，请首先建立该对象");
            VoucherTable respTable = GetDescendantTable(mainTable, tableName);

            if (respTable == null)
            {
                throw new VoucherException("Voucher", "GetTable", "物理表" + tableName + "在该单据模型中不存在");
            }
            return respTable;
        }

        /// <summary>
        /// 递归取物理表
        /// </summary>
        /// <param name="table"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private VoucherTable GetDescendantTable(VoucherTable table, string tableName)
        {
            // A null here comes from a SubTables entry that is not a VoucherTable, because the as
            // cast yields null; the whole lookup then throws.
            if (table == null)
                throw new VoucherException("voucher", "GetDescendantTable", "物理表为空");
            // Preorder search with case-sensitive string comparison. The current table is checked
            // before its children, and the first match in child order is returned even if the name
            // appears again deeper down.
            if (table.TableName == tableName)
                return table;
            for (int i = 0; i < table.SubTables.Count; i++)
            {
                VoucherTable temp = GetDescendantTable(table.SubTables[i] as VoucherTable, tableName);
                if (temp != null)
                    return temp;
            }
            return null;
        }

        /// <summary>
        /// 通过属性名取VoucherTable
        /// </summary>
        /// <param name="fieldName">属性名</param>
        /// <returns></returns>
        public VoucherTable GetTableByFeild(string fieldName)
        {
            if (mainTable == null)
                throw new VoucherException("voucher", "GetTable", "没有建立VoucherTable对象，请首先建立该对象");

            VoucherTable respTable = GetDescendantTableByField(mainTable, fieldName);

            if (respTable == null)
            {
                throw new VoucherException("Voucher", "GetTable", "物理表" + fieldName + "在该单据模型中不存在");
            }

            return respTable;

        }

        /// <summary>
        /// 通过属性名递归取VoucherTable
        /// </summary>
        /// <param name="table">VoucherTable</param>
        /// <param name="fieldName">属性名</param>
        /// <returns></returns>
        private VoucherTable GetDescendantTableByField(VoucherTable table, string fieldName)
        {

            if (table == null)
                throw new VoucherException("voucher", "GetDescendantTableByField", "物理表为空");

            // A table qualifies when its own GetVoucherItem finds the field, so a field present in
            // both a parent and a child resolves to the parent.
            VoucherItem respItem = table.GetVoucherItem(fieldName);
            if (respItem != null)
            {
                return table;
            }
            for (int i = 0; i < table.SubTables.Count; i++)
            {
                VoucherTable temp = GetDescendantTableByField(table.SubTables[i] as VoucherTable, fieldName);
                if (temp != null)
                    return temp;
            }
            return null;
        }

        /// <summary>
        /// 获取第一个子物理表(用于目前使用了列表库)
        /// </summary>
        /// <returns></returns>
        public VoucherTable GetFirstSubTable()
        {
            if (mainTable == null)
                throw new VoucherException("voucher", "GetTable", "没有建立VoucherTable对象，请首先建立该对象");
            // Unlike FirtSubTable, this throws VoucherException when there is no main table
            // instead of returning null.
            for (int i = 0; i < mainTable.SubTables.Count; i++)
            {
                VoucherTable VoucherTable = mainTable.SubTables[i] as VoucherTable;
                if (VoucherTable.TableType == TableTypeEnum.Body)
                {
                    return VoucherTable;
                }
            }
            return null;
        }

        /// <summary>
        /// 是否需要单据工程进行赋值操作
        /// </summary>
        /// <returns></returns>
        public bool IsNeedCreateEngineer()
        {
            // Walks the whole tree again on each call and stops at the first table whose
            // EngineerCreatedType is Created. Throws when there is no main table.
            return VisitAllTable(mainTable);
        }
        private bool VisitAllTable(VoucherTable table)
        {
            if (table == null)
                throw new VoucherException("voucher", "GetDescendantTableByField", "物理表为空");
            if (table.EngineerCreatedType == EngineerSourceTypeEnum.Created)
                return true;
            for (int i = 0; i < table.SubTables.Count; i++)
            {
                bool temp = VisitAllTable(table.SubTables[i] as VoucherTable);
                if (temp)
                    return true;
            }
            return false;
        }

        private PlugIn CreatePluginSetting(XmlDocument xmlDoc)
        {
            // Without an interfaces element, an empty PlugIn is returned rather than null.
            PlugIn plugInSetting = new PlugIn();
            XmlNode interfacesNode = xmlDoc.SelectSingleNode("//data/voucher/interfaces");
            if (interfacesNode != null)
            {
                string interfacesXml = interfacesNode.OuterXml;
                // The interfaces element's own XML, tag included, is deserialized as a PlugIn
                // through UTF-8 bytes. If it doesn't match PlugIn's XML shape, the serializer
                // throws out of the constructor.
                plugInSetting = (PlugIn)XmlSerialUtil.DeSerialObject(interfacesXml, typeof(PlugIn));
            }
            return plugInSetting;
        }

        /// <summary>
        /// Collects, from every table in preorder, the items whose public property named FieldName
        /// equals FieldValue, compared with object.Equals on the boxed value.
        /// </summary>
        public List<VoucherItem> GetItems(string FieldName, object FieldValue)
        {
            List<VoucherItem> items = new List<VoucherItem>();
            this.GetChildTableItems(this.mainTable, items, FieldName, FieldValue, EnumOprator.Equals);
            return items;
        }

        /// <summary>
        /// This is not the complement of GetItems: items whose property value is null, or any item
        /// when the property name is unknown, are left out of both results.
        /// </summary>
        public List<VoucherItem> GetItemsNotEqual(string FieldName, object FieldValue)
        {
            List<VoucherItem> items = new List<VoucherItem>();
            this.GetChildTableItems(this.mainTable, items, FieldName, FieldValue, EnumOprator.NotEqual);
            return items;
        }

        [Serializable]
        enum EnumOprator { Equals, NotEqual };

        private void GetChildTableItems(VoucherTable table, List<VoucherItem> items, string FieldName, object FieldValue,
                                        EnumOprator op)
        {
            // A null table quietly ends that branch, unlike the other walkers, which throw.
            if (table == null)
                return;

            // The foreach casts each entry to VoucherItem, so any other element type in ListItems
            // throws InvalidCastException.
            foreach (VoucherItem item in table.ListItems)
            {
                if (op == EnumOprator.Equals)
                {
                    if (IsEqual(item, FieldName, FieldValue))
                        items.Add(item);
                }
                else if (op == EnumOprator.NotEqual)
                {
                    if (IsNotEqual(item, FieldName, FieldValue))
                        items.Add(item);
                }
            }

            foreach (VoucherTable childtable in table.SubTables)
            {
                this.GetChildTableItems(childtable, items, FieldName, FieldValue, op);
            }
        }

        private bool IsEqual(VoucherItem item, string FieldName, object FieldValue)
        {
            // The property is looked up by its exact, case-sensitive public name; an unknown name
            // makes every item fail the test.
            PropertyInfo pInfo = typeof(VoucherItem).GetProperty(FieldName);
            if (pInfo == null)
                return false;
            if (pInfo.GetValue(item, null) == null)
                return false;
            // Equals on boxed values also compares types: an int property holding 5 is not equal
            // to a FieldValue of 5L.
            if (pInfo.GetValue(item, null).Equals(FieldValue))
                return true;
            return false;
        }

        private bool IsNotEqual(VoucherItem item, string FieldName, object FieldValue)
        {
            PropertyInfo pInfo = typeof(VoucherItem).GetProperty(FieldName);
            if (pInfo == null)
                return false;
            if (pInfo.GetValue(item, null) == null)
                return false;
            // Same as IsEqual except for the final outcome. A null property value returns false
            // here too, so such items appear in neither list.
            if (pInfo.GetValue(item, null).Equals(FieldValue))
                return false;
            return true;
        }

    }
}
