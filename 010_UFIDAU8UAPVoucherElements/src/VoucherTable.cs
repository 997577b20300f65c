/*
 * Builds the in-memory model of one voucher table from its XML table node: its descriptive
 * attributes, its key columns, its ordinary columns and the system columns the runtime adds.
 * Construction runs in a fixed order. A child table is built with a reference to its already built
 * parent, copies the parent's primary and foreign keys as its own foreign keys, and at the end
 * adds itself to the parent's subtables. Head, body and sub-tables thus form a tree whose key
 * chains grow one level at a time. After construction, the query methods search or filter four
 * column lists (ordinary items, fixed items, foreign keys, primary keys), matching by FieldName or
 * by item type. The reference helpers pair reference columns with the reference-property columns
 * that point at them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.Voucher.Elements.Comm;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    /// <summary>
    /// Derives from MarshalByRefObject, so across an application-domain boundary it is used by
    /// reference through a proxy rather than copied.
    /// </summary>
    public class VoucherTable : MarshalByRefObject
    {
        #region 成员变量

        private string tableName;  //表名称
        private string projectNo; //平台编码

        private bool isPublish;   //是否发布

        private string tableDesc;
        private TableTypeEnum tabletype;
        private TableSourceTypeEnum tableCreateType;
        private EngineerSourceTypeEnum engineerCreatedType;

        private string boID;
        private string funtionName;
        private string queryName;

        /// <summary>
        /// Parsed from the numeric linemodel attribute: any nonzero value gives true.
        /// </summary>
        private bool lineMode;  //是否需要对表的每行特殊处理
        /// <summary>
        /// Filled by each child table at the end of its own Init, never by this table; holds
        /// VoucherTable objects.
        /// </summary>
        private ArrayList subtables; //子表
        private VoucherTable parentTable;
        private string id;
        private string codeRule;
        private string codefield;
        /// <summary>
        /// Owning voucher passed to either constructor; this class only stores and returns it.
        /// </summary>
        private Voucher voucher;

        /// <summary>
        /// Holds VoucherItem objects, including the VoucherRefItem and VoucherRefPropertyItem
        /// subclasses and the extra attachment-ID columns. Some lookups throw VoucherException on
        /// an entry that is not a VoucherItem, while the reference helpers skip such an entry.
        /// </summary>
        private ArrayList listItems; //表的字段

        /// <summary>
        /// The parent's primary keys followed by the parent's own foreign keys, so a table two
        /// levels down holds the keys of both ancestors; empty for a table without a parent.
        /// </summary>
        private ArrayList foreigprimarykey;
        /// <summary>
        /// After construction this holds exactly one item, built from the primarykey and
        /// primarykeytype attributes.
        /// </summary>
        private ArrayList primarykey;
        /// <summary>
        /// System columns added by CreateFixedItems. They are kept apart from listItems, so the
        /// counts and the Contains and Remove methods, which look only at listItems, never see
        /// them.
        /// </summary>
        private ArrayList listFixedItems;

        #endregion

        #region 属性

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        public string ProjectNo
        {
            get
            {
                return projectNo;
            }
        }

        public bool IsPublish
        {
            get { return isPublish; }
            set { isPublish = value; }
        }

        public string TableDesc
        {
            get { return tableDesc; }
        }

        public TableTypeEnum TableType
        {
            get { return tabletype; }
        }

        public TableSourceTypeEnum TableCreateType
        {
            get { return tableCreateType; }
        }

        public EngineerSourceTypeEnum EngineerCreatedType
        {
            get { return engineerCreatedType; }
        }

        public string BOID
        {
            get { return boID; }
        }

        public string FuntionName
        {
            get { return funtionName; }
        }

        public string QueryName
        {
            get { return queryName; }
        }

        public bool LineMode
        {
            get { return lineMode; }
        }

        /// <summary>
        /// Returns the live list, so changes made through it change this table's tree.
        /// </summary>
        public ArrayList SubTables
        {
            get { return subtables; }
        }

        public VoucherTable ParentTable
        {
            get { return parentTable; }
        }

        public string ID
        {
            get { return id; }
        }

        public string CodeRule
        {
            get { return codeRule; }
        }

        public string CodeField
        {
            get { return codefield; }
        }

        public Voucher Voucher
        {
            get { return voucher; }
        }

        public ArrayList ListItems
        {
            get { return listItems; }
        }

        /// <summary>
        /// Replacing this list does not affect child tables already built, because they copied the
        /// keys during their own construction.
        /// </summary>
        public ArrayList ForeigPrimaryKey
        {
            get { return foreigprimarykey; }
            set { foreigprimarykey = value; }
        }

        public ArrayList PrimaryKey
        {
            get { return primarykey; }
            set { primarykey = value; }
        }

        public ArrayList ListFixedItems
        {
            get
            {
                return listFixedItems;
            }
        }

        #endregion

        /// <summary>
        /// Takes the table type from the caller instead of from the node's ishead and isbody flags.
        /// </summary>
        public VoucherTable(XmlNode NodeTable, VoucherTable Parent, Voucher voucher, TableTypeEnum TableType)
        {
            this.voucher = voucher;
            Init(NodeTable, Parent, TableType);
        }

        /// <summary>
        /// Derives the table type from the node's flags; Init then stores the same value again.
        /// </summary>
        public VoucherTable(XmlNode NodeTable, VoucherTable Parent, Voucher voucher)
        {
            this.voucher = voucher;
            tabletype = GetTableType(NodeTable);
            Init(NodeTable, Parent, tabletype);
        }

        /// <summary>
        /// Order matters here. IsPublish, tableName and projectNo must be set before the key and
        /// fixed items are built, because those items receive them, and tableCreateType must be
        /// read before CreateFixedItems. The parent link is set first, but the table joins the
        /// parent's subtables only at the very end.
        /// </summary>
        private void Init(XmlNode NodeTable, VoucherTable Parent, TableTypeEnum TableType)
        {
            subtables = new ArrayList();
            parentTable = Parent;
            tableName = XmlHelper.GetXmlNodeAttribute(NodeTable, "tablename");
            id = XmlHelper.GetXmlNodeAttribute(NodeTable, "id");
            isPublish = XmlHelper.IsPublish(NodeTable);
            tableDesc = XmlHelper.GetXmlNodeAttribute(NodeTable, "name");
            tabletype = TableType;
            // This line sits outside the try block, so a linemodel value that is not an integer
            // stops construction. Otherwise 1 gives true and 0 gives false.
            lineMode = Convert.ToBoolean(Convert.ToInt32(XmlHelper.GetXmlNodeAttribute(NodeTable, "linemodel")));
            projectNo = AttributeHelper.GetStrAttrValue(NodeTable, "projectid");
            codeRule = AttributeHelper.GetStrAttrValue(NodeTable, "coderule");
            codefield = AttributeHelper.GetStrAttrValue(NodeTable, "codefield");

            ///内置来源属性
            string xmlValue;
            bool isNull;
            try
            {
                // An empty tablemodel leaves tableCreateType at its default of Created (0) and
                // only writes a debug message; dbenginemodel is handled the same way.
                xmlValue = XmlHelper.GetXmlNodeAttribute(NodeTable, "tablemodel");

                isNull = xmlValue == "";
                if (isNull) { Debug.WriteLine("读取table节点的tablemodel属性数据不合法"); }
                else { this.tableCreateType = (TableSourceTypeEnum)Convert.ToInt32(xmlValue); }

                xmlValue = XmlHelper.GetXmlNodeAttribute(NodeTable, "dbenginemodel");

                isNull = xmlValue == "";
                if (isNull) { Debug.WriteLine("读取table节点的dbenginemodel属性数据不合法"); }
                else
                {
                    this.engineerCreatedType = (EngineerSourceTypeEnum)Convert.ToInt32(xmlValue);

                    //20070414开发中心对导入表模型的补充.
                    isNull = engineerCreatedType == EngineerSourceTypeEnum.Exist;
                    // isNull is reused here as a flag meaning the engine mode is Exist. Only such
                    // tables read the boid, function and query attributes; for other tables these
                    // stay null.
                    if (isNull)
                    {
                        boID = XmlHelper.GetXmlNodeAttribute(NodeTable, "boid");
                        funtionName = XmlHelper.GetXmlNodeAttribute(NodeTable, "function");
                        queryName = XmlHelper.GetXmlNodeAttribute(NodeTable, "query");
                    }
                    //20070414结束
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try, such as a non-numeric tablemodel, resets both modes
                // to Created even if one was already parsed. Such a table therefore also receives
                // the fixed system columns.
                this.engineerCreatedType = EngineerSourceTypeEnum.Created;
                this.tableCreateType = TableSourceTypeEnum.Created;
                Debug.WriteLine("Class:VoucherTable Function:init" + ex.Message);
            }

            ///新建集合;
            this.primarykey = new ArrayList();
            this.foreigprimarykey = new ArrayList();
            this.listItems = new ArrayList();
            this.listFixedItems = new ArrayList();

            // CreateForeignKey reads the parent's finished key lists, and CreateFixedItems relies
            // on tableCreateType and tabletype set above.
            CreatePrimaryKey(NodeTable);
            CreateForeignKey();
            CreateTableItems(NodeTable);
            CreateFixedItems();

            isNull = parentTable == null;
            // Registering last means the parent's subtables only ever hold children that have
            // finished Init.
            if (!isNull) parentTable.subtables.Add(this);
        }

        /// <summary>
        /// 为一个表创建字段集合
        /// </summary>
        /// <param name="NodeTable"></param>
        private void CreateTableItems(XmlNode NodeTable)
        {
            // Only direct item children of the table node are read; nested table nodes are not
            // visited here.
            XmlNodeList NodeItem = NodeTable.SelectNodes("item");
            // Clearing first keeps a repeated call from appending duplicates, though Init calls
            // this only once.
            this.listItems.Clear();

            foreach (XmlNode node in NodeItem)
            {
                // The item type picks the class. BasicProperty becomes a VoucherRefItem, both
                // reference-property kinds become VoucherRefPropertyItem, and every other kind
                // becomes a plain VoucherItem.
                switch (AttributeHelper.GetVoucherItemType(node))
                {
                    case VoucherItemTypeEnum.BasicProperty:
                        VoucherRefItem ritem = new VoucherRefItem(node);
                        this.listItems.Add(ritem);
                        break;
                    case VoucherItemTypeEnum.RefProperty:
                        VoucherRefPropertyItem refP = new VoucherRefPropertyItem(node);
                        this.listItems.Add(refP);
                        break;
                    case VoucherItemTypeEnum.OldRefProperty:
                       VoucherRefPropertyItem OldRefP = new VoucherRefPropertyItem(node);
                       this.listItems.Add(OldRefP);
                        break;
                    case VoucherItemTypeEnum.Accessories://附件,需要另增加一个执行时附件存储ID的字段处理
                        VoucherItem item = new VoucherItem(node);
                        this.listItems.Add(item);

                        // An attachment column cFile gets a companion string column
                        // cFile_UAPRuntime_FileID of length 50. It uses that name as column, field
                        // and display name, sits on the same table and project, and is visible
                        // only when the attachment item is published.
                        string name = item.FieldName + "_UAPRuntime_FileID";
                        bool isShow=(item.IsPublish)?true:false;
                        VoucherItem itemAdd = new VoucherItem(name,name,name,isShow, DataTypeEnum.String, VoucherItemTypeEnum.String, item.TableName, item.ProjectNo);
                        itemAdd.MaxLength = 50;
                        itemAdd.HasValueChanged = false;
                        this.listItems.Add(itemAdd);
                        break;
                    default:
                        VoucherItem cItem = new VoucherItem(node);
                        this.listItems.Add(cItem);
                        break;
                }
            }
        }

        /// <summary>
        /// 构建主键类
        /// </summary>
        /// <param name="NodeTable">表节点</param>
        private void CreatePrimaryKey(XmlNode NodeTable)
        {
            this.primarykey = new ArrayList();
            string name = XmlHelper.GetXmlNodeAttribute(NodeTable, "primarykey");
            // An empty primarykey attribute stops construction with a VoucherException. The key
            // type falls back to String for anything other than int, guid, string or float.
            if (name == "") throw new VoucherException("VoucherTable", "CreatePrimaryKey", "主键名称为空");
            DataTypeEnum type = GetPrimaryKeyType(XmlHelper.GetXmlNodeAttribute(NodeTable, "primarykeytype"));
            VoucherItemTypeEnum vitype = GetVoucherItemType(XmlHelper.GetXmlNodeAttribute(NodeTable, "primarykeytype"));
            // The key uses the attribute value as both column and field name, and takes this
            // table's IsPublish, which Init has already set.
            VoucherItem p = new VoucherItem(name, name, "主键", IsPublish, type, vitype, tableName, projectNo);
            this.primarykey.Add(p);

        }

        /// <summary>
        /// 构建外键，单据主表的外键为空.
        /// </summary>
        private void CreateForeignKey()
        {
            this.foreigprimarykey = new ArrayList();

            // A table without a parent ends with an empty list. For a body under head H with key
            // HID, the list is [HID]. For a sub-table under that body with key BID, it is [BID,
            // HID], with the parent's own keys first.
            if (parentTable != null)
            {
                for (int i = 0; i < parentTable.primarykey.Count; i++)
                {
                    VoucherItem primarykeyItem = parentTable.primarykey[i] as VoucherItem;
                    if (primarykeyItem != null)
                    {
                        // Each table gets its own copy of the key item, so its publish flag does
                        // not change the flag seen by the parent or by any sibling.
                        this.foreigprimarykey.Add(CopyKeyItem(primarykeyItem));
                    }
                    else throw new VoucherException("voucher", "CreateForeignKey", "父表主键为空");
                }
                // An entry in either parent list that is not a VoucherItem stops construction:
                // VoucherException for primary keys, ApplicationException for foreign keys.
                for (int j = 0; j < parentTable.foreigprimarykey.Count; j++)
                {
                    VoucherItem fk = parentTable.foreigprimarykey[j] as VoucherItem;
                    if (fk != null)
                    {
                        this.foreigprimarykey.Add(CopyKeyItem(fk));
                    }
                    else throw new ApplicationException("父表外键为空");
                }
            }
        }

        /// <summary>
        /// The copy keeps the source key's names, types, table name and project, so a foreign key
        /// still reports the parent's table as its TableName. Only the publish flag comes from this
        /// table, and settings not passed to the constructor, such as MaxLength, are not carried
        /// over.
        /// </summary>
        private VoucherItem CopyKeyItem(VoucherItem key)
        {
            return new VoucherItem(key.ColumnName, key.FieldName, key.FieldDisplayName, this.isPublish, key.ItemType, key.VoucherItemType, key.TableName, key.ProjectNo);
        }

        /// <summary>
        /// 创建固定言字段列表
        /// </summary>
        private void CreateFixedItems()
        {
            //对于单据头、体表的固定言字段
            if (this.TableCreateType == TableSourceTypeEnum.Created)
            {
                // Only tables whose tablemodel is Created get system columns. Every such table
                // gets this Int32 row number; body tables also get two string columns of length
                // 50, while head and sub-tables get only the row number.
                VoucherItem SysRowNO = new VoucherItem("UAPRuntime_RowNO", "UAPRuntime_RowNO", "行号", this.isPublish, DataTypeEnum.Int32, VoucherItemTypeEnum.Int, this.TableName, this.projectNo);
                this.listFixedItems.Add(SysRowNO);
                if (this.tabletype == TableTypeEnum.Body)
                {
                    VoucherItem SysRefID = new VoucherItem("RefMainID", "RefMainID", "钩稽检查用", this.isPublish, DataTypeEnum.String, VoucherItemTypeEnum.String, this.TableName, this.projectNo);
                    SysRefID.MaxLength = 50;
                    this.listFixedItems.Add(SysRefID);
                    VoucherItem SysRowID = new VoucherItem("RefRowID", "RefRowID", "钩稽检查用", this.isPublish, DataTypeEnum.String, VoucherItemTypeEnum.String, this.TableName, this.projectNo);
                    SysRowID.MaxLength = 50;
                    this.listFixedItems.Add(SysRowID);
                }
            }
        }

        /// <summary>
        /// 判断当前表是否改变过
        /// </summary>
        /// <returns>一个bool值</returns>
        public bool IsNewColumns()
        {
            // Returns true at the first ordinary item that is not yet published. An empty table,
            // or one whose items are all published, gives false. Keys and fixed items are not
            // checked.
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem item = listItems[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "IsNewColumns", "类型转换为VoucherItem错误");
                }
                if (!item.IsPublish)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 按照列的名称返回一个voucheritem
        /// </summary>
        /// <param name="columnName">列名称</param>
        /// <returns></returns>
        public VoucherItem GetVoucherItem(string columnName)
        {
            // Searches ordinary items, then fixed items, foreign keys and primary keys, and
            // returns the first exact, case-sensitive FieldName match. An ordinary item therefore
            // shadows a key of the same name; the result is null when nothing matches.
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem item = listItems[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (item.FieldName == columnName) return item;
            }
            for (int i = 0; i < listFixedItems.Count; i++)
            {
                VoucherItem item = listFixedItems[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (item.FieldName == columnName) return item;
            }

            for (int i = 0; i < foreigprimarykey.Count; i++)
            {
                VoucherItem item = foreigprimarykey[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (item.FieldName == columnName) return item;
            }

            for (int i = 0; i < this.primarykey.Count; i++)
            {
                VoucherItem item = primarykey[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (item.FieldName == columnName) return item;
            }
            return null;
        }

        public List<VoucherItem> GetVoucherItems(VoucherItemTypeEnum ItemType)
        {
            // Filters all four lists by item type in the same order as GetVoucherItem and keeps
            // every match, giving an empty list when none match. For example, asking for String on
            // a Created body table returns at least RefMainID and RefRowID.
            List<VoucherItem> rstItems = new List<VoucherItem>();
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem item = listItems[i] as VoucherItem;
                if (item.VoucherItemType == ItemType)
                {
                    rstItems.Add(item);
                }
            }
            for (int i = 0; i < listFixedItems.Count; i++)
            {
                VoucherItem item = listFixedItems[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (item.VoucherItemType == ItemType)
                {
                    rstItems.Add(item);
                }
            }

            for (int i = 0; i < foreigprimarykey.Count; i++)
            {
                VoucherItem item = foreigprimarykey[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }

                if (item.VoucherItemType == ItemType)
                {
                    rstItems.Add(item);                    
                }
            }

            for (int i = 0; i < this.primarykey.Count; i++)
            {
                VoucherItem item = primarykey[i] as VoucherItem;
                if (item == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (item.VoucherItemType == ItemType)
                {
                    rstItems.Add(item);
                }
            }
            return rstItems;
            
        }


        /// <summary>
        /// 按照对象删除一个字段
        /// </summary>
        /// <param name="item"></param>
        public void Remove(VoucherItem item)
        {
            if (item == null)
            {
                throw new VoucherException("VoucherTable", "Remove", "类型为VoucherItem的参数item为null");
            }
            // Matches by FieldName, not by reference, and removes only the first match from
            // listItems. It returns at once, so the loop never continues over the shortened list.
            // Key and fixed columns are not in listItems, so asking to remove one gives the
            // not-found exception.
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem voucherItem = listItems[i] as VoucherItem;
                if (voucherItem == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (voucherItem.FieldName == item.FieldName)
                {
                    listItems.Remove(voucherItem);
                    return;
                }
            }
            throw new VoucherException("VoucherTable", "Remove", "表中不存在列名为" + item.FieldName + "的字段,所以不能删除");
        }

        /// <summary>
        /// 表中是否包含某个列.
        /// </summary>
        /// <param name="item">列对象</param>
        /// <returns></returns>
        public bool Contains(VoucherItem item)
        {
            if (item == null)
            {
                throw new VoucherException("VoucherTable", "Remove", "类型为VoucherItem的参数item为null");
            }
            // Looks only at listItems by FieldName, so it returns false for a key or fixed column
            // even though GetVoucherItem would find it.
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem voucherItem = listItems[i] as VoucherItem;
                if (voucherItem == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (voucherItem.FieldName == item.FieldName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 表中是否包含某个列.
        /// </summary>
        /// <param name="colName">列名称</param>
        /// <returns></returns>
        public bool Contains(string colName)
        {
            // Same listItems-only check as the item overload, but it takes the name directly and
            // does not reject null.
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem voucherItem = listItems[i] as VoucherItem;
                if (voucherItem == null)
                {
                    throw new VoucherException("VoucherTable", "GetVoucherItem", "类型转换为VoucherItem错误");
                }
                if (voucherItem.FieldName == colName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据原来的列对象，得到当前关联的所有字段对象
        /// </summary>
        /// <param name="refItem"></param>
        /// <returns></returns>
        public ArrayList GetRefPropertyItems(VoucherRefItem refItem)
        {
            ArrayList list = new ArrayList();
            // Collects every reference-property item, old or new kind, whose ReferedItemID equals
            // the given reference column's ItemID. Entries that are not VoucherItem are skipped,
            // and no match gives an empty list.
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem voucherItem = listItems[i] as VoucherItem;
                if (voucherItem == null)
                {
                }
                else
                {
                    if (voucherItem.VoucherItemType == VoucherItemTypeEnum.RefProperty || voucherItem.VoucherItemType == VoucherItemTypeEnum.OldRefProperty)
                    {
                        VoucherRefPropertyItem refProperty = voucherItem as VoucherRefPropertyItem;
                        if (refProperty != null)
                        {
                            if (refProperty.ReferedItemID == refItem.ItemID)
                                list.Add(refProperty);
                        }
                    }
                }
            }
            return list;
        }
        
        /// <summary>
        /// 根据传入的refPropertyItem得到相应的Refitem
        /// </summary>
        /// <param name="refPropertyItem"></param>
        /// <returns></returns>
        public VoucherRefItem GetRefItem(VoucherRefPropertyItem refPropertyItem)
        {
            // Reverse of GetRefPropertyItems: returns the first BasicProperty column whose ItemID
            // equals the given item's ReferedItemID, or null if there is none.
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem voucherItem = listItems[i] as VoucherItem;
                if (voucherItem == null)
                {
                }
                else
                {
                    if (voucherItem.VoucherItemType == VoucherItemTypeEnum.BasicProperty)
                    {
                        VoucherRefItem refProperty = voucherItem as VoucherRefItem;
                        if (voucherItem != null)
                        {
                            if (refProperty.ItemID == refPropertyItem.ReferedItemID)
                                return refProperty;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获得所有参照列
        /// </summary>
        /// <returns></returns>
        public ArrayList GetRefItems()
        {
            // BasicProperty columns are the reference columns, built as VoucherRefItem in
            // CreateTableItems.
            ArrayList list = new ArrayList();
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem voucherItem = listItems[i] as VoucherItem;
                if (voucherItem == null)
                {
                }
                else
                {
                    if (voucherItem.VoucherItemType == VoucherItemTypeEnum.BasicProperty)
                        list.Add(voucherItem);
                }
            }
            return list;
        }

        public ArrayList GetRefPropertyItems()
        {
            // RefProperty and OldRefProperty both count as reference-property columns, as in the
            // other reference helpers.
            ArrayList list = new ArrayList();
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem voucherItem = listItems[i] as VoucherItem;
                if (voucherItem == null)
                {
                }
                else
                {
                    if (voucherItem.VoucherItemType == VoucherItemTypeEnum.RefProperty || voucherItem.VoucherItemType == VoucherItemTypeEnum.OldRefProperty)
                        list.Add(voucherItem);
                }
            }
            return list;
        }

        /// <summary>
        /// 得到所有需要发布的列数
        /// </summary>
        /// <returns></returns>
        public int GetPublishItemCount()
        {
            // Counts published ordinary items and leaves out both reference-property kinds.
            // BasicProperty reference columns still count, and keys and fixed items never do. A
            // published text column, an unpublished one and a published RefProperty give 1.
            int rst = 0;
            for (int i = 0; i < ListItems.Count; i++)
            {
                VoucherItem item = listItems[i] as VoucherItem;
                if (item.VoucherItemType == VoucherItemTypeEnum.RefProperty || item.VoucherItemType == VoucherItemTypeEnum.OldRefProperty)
                {
                }
                else
                {
                    if (item.IsPublish)
                        rst++;
                }
            }
            return rst;
        }

        /// <summary>
        /// 得到除了参照字段以外的所有需要的行数.
        /// </summary>
        /// <returns></returns>
        public int GetRowsCountExcludeRefCol()
        {
            // Computes exactly the same count as GetPublishItemCount.
            int count = 0;
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem item = listItems[i] as VoucherItem;
                if (item.VoucherItemType == VoucherItemTypeEnum.RefProperty || item.VoucherItemType == VoucherItemTypeEnum.OldRefProperty)
                {
                }
                else
                {
                    if (item.IsPublish)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 得到除了参照字段以外的所有当前表的字段.
        /// </summary>
        /// <returns></returns>
        public List<VoucherItem> GetItemsExcludeRefCol()
        {
            // Unlike the counts, this ignores publish status: every item that is not a
            // reference-property item is returned, in listItems order.
            List<VoucherItem> list = new List<VoucherItem>();
            for (int i = 0; i < listItems.Count; i++)
            {
                VoucherItem item = listItems[i] as VoucherItem;
                if (item == null)
                {
                    continue;
                }
                if (item.VoucherItemType == VoucherItemTypeEnum.RefProperty || item.VoucherItemType == VoucherItemTypeEnum.OldRefProperty)
                {
                    continue;
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 得到除了参照字段以外的所有当前表的字段.
        /// </summary>
        /// <returns></returns>
        public List<VoucherItem> GetALLItemsExcludeRefCol()
        {
            // The result order is primary key, then foreign keys (parent's key first), then
            // ordinary items; fixed system columns are not included.
            List<VoucherItem> list = new List<VoucherItem>();

            for (int i = 0; i < primarykey.Count; i++)
            {
                VoucherItem vi = primarykey[i] as VoucherItem;
                if (vi != null)
                    list.Add(vi);
            }

            for (int i=0;i<foreigprimarykey.Count;i++)
            {
                VoucherItem vi=foreigprimarykey[i] as VoucherItem;
                if(vi!=null ) list.Add(vi);
            }

            foreach (VoucherItem item in this.GetItemsExcludeRefCol())
            {
                if (item != null)
                    list.Add(item);
            }

            return list;
        }


        /// <summary>
        ///得到该表下的所有子表
        /// </summary>
        /// <returns></returns>
        public List<VoucherTable> GetSubTables()
        {
            // Walks the tree depth first, each table before its children, with children in the
            // order they registered; the table itself is not in the list. For head, body and
            // sub-table, calling this on the head gives [body, sub].
            List<VoucherTable> list = new List<VoucherTable>();
            GetSubTables(this, list);
            return list;
        }


        /// <summary>
        /// Recursion follows subtables only; an entry that is not a VoucherTable is skipped
        /// together with anything below it.
        /// </summary>
        private void GetSubTables(VoucherTable table, List<VoucherTable> list)
        {
            for (int i = 0; i < table.subtables.Count; i++)
            {
                VoucherTable item = table.subtables[i] as VoucherTable;
                if (item != null)
                {
                    list.Add(item);
                    this.GetSubTables(item, list);
                }
            }
        }

        /// <summary>
        /// 获取表类型
        /// </summary>
        /// <param name="TableNode"></param>
        /// <returns></returns>
        private TableTypeEnum GetTableType(XmlNode TableNode)
        {
            try
            {
                // ishead=1 wins. A body table must also be flagged as first sub-table to count as
                // Body, and everything else, including a node with no flags, is SubTable, so
                // Unkown is never returned.
                if (XmlHelper.GetXmlNodeAttribute(TableNode, "ishead") == "1") return TableTypeEnum.Head;
                if (XmlHelper.GetXmlNodeAttribute(TableNode, "isbody") == "1" &&
                    XmlHelper.GetXmlNodeAttribute(TableNode, "isfirstsubtable") == "1")
                    return TableTypeEnum.Body;
                return TableTypeEnum.SubTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 转换字段类型
        /// </summary>
        /// <param name="type">字符类型</param>
        /// <returns>DataTypeEnum类型</returns>
        private DataTypeEnum GetPrimaryKeyType(string type)
        {
            // Uses the same four strings as GetVoucherItemType. Any other value, including an
            // empty one, falls back to String.
            switch (type)
            {
                case "int": return DataTypeEnum.Int32;
                case "guid": return DataTypeEnum.Guid;
                case "string": return DataTypeEnum.String;
                case "float": return DataTypeEnum.Double;
                default: return DataTypeEnum.String;
            }
        }

        /// <summary>
        /// 转换字段类型
        /// </summary>
        /// <param name="type">字符类型</param>
        /// <returns>VoucherItemTypeEnum类型</returns>
        public VoucherItemTypeEnum GetVoucherItemType(string type)
        {
            // float maps to Float here but to Double in GetPrimaryKeyType; unmatched strings give
            // String.
            switch (type)
            {
                case "int": return VoucherItemTypeEnum.Int;
                case "guid": return VoucherItemTypeEnum.Guid;
                case "string": return VoucherItemTypeEnum.String;
                case "float": return VoucherItemTypeEnum.Float;
                default: return VoucherItemTypeEnum.String;
            }
        }
    }
}
