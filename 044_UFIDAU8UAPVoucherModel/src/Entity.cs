/*
 * Models a voucher entity for a property grid. Each property either stores its value directly or
 * validates the input first; a rejected value is reported through MsgBox and the old value is
 * kept. Attribute objects live in the Attributes SortedList and are read as EntityAttributeBase.
 * Setting the table name pushes it into those attributes, and the tree subclasses push their code
 * and display column names into them. TableModel, DbEngineModel and TableName depend on one
 * another: the TableModel setter resets the engine mode and may clear the table name, and MetaData
 * lookups against the database decide whether a table name fits the current mode.
 */
using System;
using System.Collections;
using System.Text;

using System.Windows.Forms;
using System.Drawing.Design;

using UFIDA.U8.UAP.Common;
using System.ComponentModel;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// Base for the tree and query entities below. The string-valued ...Setting properties are the
    /// grid-facing forms of enum or internal properties and convert in both directions.
    /// </summary>
    public class Entity : TextCustomTypeDescriptor
    {
        #region Entity Member

        public Entity()
            : base()
        {
        }

        /// <summary>
        /// Assigns the field directly rather than through the Voucher setter, so
        /// SetPropertyByVoucherType does not run and no properties are hidden for a voucher passed
        /// here.
        /// </summary>
        public Entity(VoucherObject voucher)
        {
            this._voucher = voucher;
        }

        private string _entityID;
        private string _parentID;
        private string _name;
        private string _texts;
        private string _tableName;
        private Boolean _isHead;
        private Boolean _isBody;
        private Boolean _isPublished;
        private string _primaryKey;
        private PrimaryKeyType _primaryKeyType;
        /// <summary>
        /// Every method here casts the values to EntityAttributeBase, and enumeration follows the
        /// list's key order.
        /// </summary>
        private SortedList _attributes = new SortedList();
        private EntityLineModel _lineModel = EntityLineModel.Multiline;
        private SortedList _functions = new SortedList();
        /// <summary>
        /// Tables default to Auto with an Auto engine, the only pairing the DbEngineModel setter
        /// accepts while the table mode is Auto.
        /// </summary>
        private TableModel _tableModel = TableModel.Auto;
        private DbEngineModel _dbEngineModel = DbEngineModel.Auto;
        private DBEngine _dbEngine = new DBEngine();
        private Boolean _useExistTable;
        private bool _isLocalObject;
        private string _projectID;
        private EntityType _type = EntityType.List;
        private VoucherObject _voucher;

        [Category("标识")]
        [System.ComponentModel.ReadOnly(true)]
        [DisplayTextAttribute("编号")]
        [Description("实体的唯一编号。")]
        public string EntityID
        {
            get
            {
                return this._entityID;
            }
            set
            {
                this._entityID = value;
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        [DisplayTextAttribute("父级实体")]
        [Description("父级实体的唯一编号。")]
        [Category("标识"), Browsable(false)]
        public string ParentID
        {
            get
            {
                return this._parentID;
            }
            set
            {
                this._parentID = value;
            }
        }

        [DisplayTextAttribute("名称")]
        [Description("实体名称。")]
        [Category("标识")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                // Assigning the current name returns before validation, so NameChanged fires only
                // when the stored name actually changes.
                if (value == this._name)
                    return;

                // Null, empty or whitespace-only names are rejected and the previous name stays.
                if (value == null || value.Trim() == "")
                {
                    MsgBox.ShowInfomation("请设置有效的名称。");
                    return;
                }

                if (!StringCheck.IsValidName(value))
                {
                    MsgBox.ShowInfomation("名称不能包含\"" + StringCheck.DefaultKeyChars + "\"等特殊字符，并且只能以字母或汉字开头。");
                    return;
                }

                this._name = value;

                // Raised after the field is updated, so handlers read the new Name.
                this.OnNameChanged(EventArgs.Empty);
            }
        }

        [Category("标识")]
        [System.ComponentModel.ReadOnly(true)]
        [Browsable(false)]
        [DisplayTextAttribute("标题")]
        [Description("实体的显示标题。")]
        public string Texts
        {
            get
            {
                return this._texts;
            }
            set
            {
                this._texts = value;
            }
        }

        /// <summary>
        /// Read-only view of the same field as TableName, shown in the grid without the table
        /// selection editor.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [Category("数据")]
        [DisplayTextAttribute("物理表")]
        [Description("实体的数据存储表名称。")]
        public string TableNameSet
        {
            get { return this._tableName; }
        }

        /// <summary>
        /// The setter runs its checks in a fixed order, and the first failing check shows its
        /// message and keeps the old name: empty input, published entity, shared attributes,
        /// identifier syntax, then database lookups that depend on TableModel. Only the empty case
        /// and the Auto/None success case copy the name into every attribute's TableName.
        /// </summary>
        [Editor(typeof(TableSelectUIEditor), typeof(UITypeEditor))]
        [Category("数据")]
        [DisplayTextAttribute("物理表")]
        [Description("实体的数据存储表名称。")]
        public string TableName
        {
            set
            {
                // Clearing is always allowed, even for published or shared entities, and it also
                // clears TableName on each attribute. The TableModel setter relies on this to
                // reset a mismatched name.
                if (value == "" || value == null)
                {
                    this._tableName = value;
                    foreach (EntityAttributeBase att in this.Attributes.Values)
                    {
                        att.TableName = this._tableName;
                    }
                }
                else if (this.IsPublished)
                {
                    // Published entities take any name without syntax or database checks, and
                    // their attributes keep their current TableName.
                    this._tableName = value;
                }
                else if (!this.IsSingleLayer)
                {
                    // IsSingleLayer is false when any attribute is not a local object, so renaming
                    // is blocked for such entities.
                    MsgBox.ShowInfomation("该实体已在多个二次开发项目中使用，不能更改物理表名。");
                }
                else if (!StringCheck.OnlyIncludeNumAndCharEx(value, "_") || !StringCheck.IsStartWithChar(value))
                {
                    // Syntax is checked before the database is queried: "t_Order1" passes, while
                    // "1Order" or "t-Order" fail.
                    MsgBox.ShowInfomation("无效的SQL标识符，请输入只包含字母、数字和下划线的名称，并且只能以字母开头。");
                }
                else if (this.TableModel == Model.TableModel.Existed)
                {
                    // In Existed mode the name must already be a user table; on success the
                    // attributes are not updated here.
                    if (!UFIDA.U8.UAP.Voucher.DataAccess.MetaData.ExistUserTable(UFIDA.U8.UAP.Voucher.DataAccess.MetaData.DefaultDataConStr, value))
                    {
                        MsgBox.ShowInfomation("输入的物理表名在U8系统数据库中不存在，请重新指定。");
                    }
                    else
                        this._tableName = value;
                }
                else
                {
                    // Auto and None modes need a new name: it must not match an existing user
                    // table, nor any object ExistTable finds.
                    if (UFIDA.U8.UAP.Voucher.DataAccess.MetaData.ExistUserTable(UFIDA.U8.UAP.Voucher.DataAccess.MetaData.DefaultDataConStr, value))
                    {
                        MsgBox.ShowInfomation("U8系统数据库中已存在输入的物理表名，请重新指定。");
                    }
                    else
                    {
                        if (UFIDA.U8.UAP.Voucher.DataAccess.MetaData.ExistTable(UFIDA.U8.UAP.Voucher.DataAccess.MetaData.DefaultDataConStr, value))
                        {
                            MsgBox.ShowInfomation("输入的物理表名称与系统表或存储过程名称冲突，请重新指定。");
                        }
                        else
                        {
                            //检查名称是否与实体属性名称冲突
                            Boolean b = false;
                            // The comparison is trimmed and case-insensitive, so " ID " clashes
                            // with a field named "id"; the primary key is then checked the same
                            // way.
                            foreach (EntityAttributeBase att in this.Attributes.Values)
                            {
                                if (value.Trim().ToLower() == att.FieldName.Trim().ToLower())
                                {
                                    b = true;
                                    break;
                                }
                            }
                            if (!b && this._primaryKey != null)
                                if (value.Trim().ToLower() == this._primaryKey.Trim().ToLower())
                                    b = true;
                            if (b)
                            {
                                MsgBox.ShowInfomation("指定的名称与实体属性的字段名相同，请重新指定。");
                            }
                            else
                            {
                                // Only this path both stores a new name and propagates it to each
                                // attribute.
                                this._tableName = value;

                                //遍历实体属性
                                foreach (EntityAttributeBase att in this.Attributes.Values)
                                {
                                    att.TableName = this._tableName;
                                }
                            }
                        }
                    }
                }
            }
            get { return this._tableName; }
        }

        [Browsable(false)]
        public SortedList Attributes
        {
            // Replacing the list swaps the whole collection; nothing is revalidated against
            // TableName or PrimaryKey.
            set { this._attributes = value; }
            get { return this._attributes; }
        }

        [Browsable(false)]
        [Category("数据")]
        [DisplayTextAttribute("行模式")]
        [Description("实体可以包含的数据是单行还是多行模式。")]
        public EntityLineModel LineModel
        {
            set { this._lineModel = value; }
            get { return this._lineModel; }
        }

        [TypeConverter(typeof(LineModelTypeConverter))]
        [Category("数据")]
        [DisplayTextAttribute("行模式")]
        [Description("实体可以包含的数据是单行还是多行模式。")]
        public string LineModelSetting
        {
            get
            {
                // Any value other than Multiline reads as "单行".
                if (this._lineModel == EntityLineModel.Multiline)
                    return "多行";
                else
                    return "单行";
            }
            set
            {
                // Only the exact text "单行" selects Singleline; any other string, including null,
                // selects Multiline.
                if (value == "单行")
                    LineModel = EntityLineModel.Singleline;
                else
                    LineModel = EntityLineModel.Multiline;
            }
        }

        [Browsable(false)]
        public Boolean IsHead
        {
            set { this._isHead = value; }
            get { return this._isHead; }
        }

        [Browsable(false)]
        public Boolean IsBody
        {
            set { this._isBody = value; }
            get { return this._isBody; }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Category("高级")]
        [DisplayTextAttribute("发布状态")]
        [Description("实体是否已经发布。")]
        [TypeConverter(typeof(BoolTypeConverter))]
        public Boolean IsPublished
        {
            set { this._isPublished = value; }
            get { return this._isPublished; }
        }

        [Category("数据")]
        [DisplayTextAttribute("主键")]
        [Description("实体数据存储表的主键名称。")]
        virtual public string PrimaryKey
        {
            set
            {
                // Null or blank input is stored as an empty string rather than null.
                if (value == null || value.Trim() == "")
                {
                    this._primaryKey = "";
                }
                else if (this.TableName != null && value.Trim().ToLower() == this.TableName.Trim().ToLower())
                {
                    // Rejects a key equal to the current table name, compared trimmed and
                    // case-insensitively.
                    MsgBox.ShowInfomation("字段名不能和物理表名相同，请重新设置。");
                }
                else
                {
                    // Looks for an attribute whose field name matches the key, using the same
                    // trimmed, case-insensitive comparison.
                    Boolean b = false;
                    foreach (EntityAttributeBase att in this.Attributes.Values)
                        if (!att.Equals(this))
                            if (att.FieldName.Trim().ToLower() == value.Trim().ToLower())
                            {
                                b = true;
                                break;
                            }

                    // A clash blocks the key only in Auto mode; in Existed or None mode a key
                    // matching an attribute field is accepted.
                    if (b && this.TableModel == TableModel.Auto)
                    {
                        MsgBox.ShowInfomation("实体\"" + this.Name + "\"中已经存在字段名称为\"" + value.ToString() + "\"的实体属性。");
                    }
                    else
                        this._primaryKey = value;
                }
            }

            get { return this._primaryKey; }
        }

        [Browsable(false)]
        [Category("数据")]
        [DisplayTextAttribute("主键类型")]
        [Description("实体数据储存表的主键数据类型。")]
        public PrimaryKeyType PrimaryKeyType
        {
            set { this._primaryKeyType = value; }
            get { return this._primaryKeyType; }
        }

        [Category("数据")]
        [DisplayTextAttribute("主键类型")]
        [Description("实体数据储存表的主键数据类型。")]
        [TypeConverter(typeof(PkTypeListConverter))]
        public string PkTypeString
        {
            // Both directions go through EnumConvert, so the grid shows display text while
            // PrimaryKeyType holds the enum.
            set { this._primaryKeyType = EnumConvert.StringToPrimaryKeyType(value); }
            get { return EnumConvert.PrimaryKeyTypeToDisplayText(this._primaryKeyType); }
        }

        [Browsable(false)]
        public SortedList Functions
        {
            set { this._functions = value; }
            get { return this._functions; }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Editor(typeof(FunctionsUIEditor), typeof(UITypeEditor))]
        [DisplayTextAttribute("功能")]
        [Description("实体的功能集合。")]
        [Category("高级")]
        public string FunctionSetting
        {
            // Shows a fixed placeholder and the setter discards input, so changes come only
            // through the editor attached to the property.
            get { return "(集合)"; }
            set { }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Editor(typeof(StateUIEditor), typeof(UITypeEditor))]
        [DisplayTextAttribute("状态设置")]
        [Description("实体的属性和功能状态集合。")]
        [Category("高级")]
        public string StatesSetting
        {
            get { return "(集合)"; }
            set { }
        }

        [Browsable(false)]
        [Category("数据")]
        [DisplayTextAttribute("物理表模式")]
        [Description("设置该实体使用的物理表模式以决定数据的持久化方式。")]
        public TableModel TableModel
        {
            set
            {
                // The mode is stored before the engine mode is adjusted because the DbEngineModel
                // setter validates against _tableModel. Switching from Auto to Existed first
                // stores Existed, then turns the Auto engine into None, which that setter accepts;
                // with the old Auto mode still stored, None would be refused.
                this._tableModel = value;

                // Auto tables force the Auto engine. Leaving Auto turns an Auto engine into None,
                // while an Existed engine is kept.
                if (value == TableModel.Auto)
                    this.DbEngineModel = DbEngineModel.Auto;
                else if (this._dbEngineModel == DbEngineModel.Auto)
                    this.DbEngineModel = DbEngineModel.None;

                // A table name that is already set must suit the new mode: Existed needs an
                // existing user table, and Auto or None need a name that does not exist. A
                // mismatch shows a message and clears the name through the TableName setter, which
                // also clears it on the attributes.
                if (this.TableName != "" && this.TableName != null)
                {
                    if (!UFIDA.U8.UAP.Voucher.DataAccess.MetaData.ExistUserTable(UFIDA.U8.UAP.Voucher.DataAccess.MetaData.DefaultDataConStr, this.TableName)) //不存在的表
                    {
                        if (this._tableModel == TableModel.Existed)
                        {
                            MsgBox.ShowInfomation("已更改物理表模式，请重新设置物理表名称。");
                            this.TableName = "";
                        }
                    }
                    else
                    {
                        if (!(this._tableModel == TableModel.Existed))
                        {
                            MsgBox.ShowInfomation("已更改物理表模式，请重新设置物理表名称。");
                            this.TableName = "";
                        }
                    }
                }
            }
            get { return this._tableModel; }
        }

        [Category("数据")]
        [DisplayTextAttribute("物理表模式")]
        [Description("设置该实体使用的物理表模式以决定数据的持久化方式。")]
        [TypeConverter(typeof(DataModelTypeConverter))]
        public string TableModelSetting
        {
            set
            {
                // Unrecognised text matches none of the three branches and leaves TableModel
                // unchanged.
                if (value == "自动创建")
                    this.TableModel = TableModel.Auto;
                if (value == "使用已存在的对象")
                    this.TableModel = TableModel.Existed;
                if (value == "无")
                    this.TableModel = TableModel.None;
            }
            get
            {
                // Every value outside the three named modes displays as "无".
                if (this._tableModel == TableModel.Auto)
                    return "自动创建";
                else if (this._tableModel == TableModel.Existed)
                    return "使用已存在的对象";
                else if (this._tableModel == TableModel.None)
                    return "无";
                else
                    return "无";
            }
        }

        [Browsable(false)]
        [Category("数据")]
        [DisplayTextAttribute("数据引擎模式")]
        [Description("设置该实体的数据引擎模式以决定数据的访问方式。")]
        public DbEngineModel DbEngineModel
        {
            set
            {
                // These two checks keep the Auto engine and the Auto table mode paired in both
                // directions; a rejected value keeps the old one.
                if (value == DbEngineModel.Auto && this._tableModel != TableModel.Auto)
                {
                    MsgBox.ShowInfomation("只有自动创建物理表时使用自动创建数据引擎选项。");
                    return;
                }
                if (value != DbEngineModel.Auto && this._tableModel == TableModel.Auto)
                {
                    MsgBox.ShowInfomation("自动创建物理表时必须使用自动创建数据引擎。");
                    return;
                }
                this._dbEngineModel = value;
            }
            get { return this._dbEngineModel; }
        }

        [Category("数据")]
        [DisplayTextAttribute("数据引擎模式")]
        [Description("设置该实体的数据引擎模式以决定数据的访问方式。")]
        [TypeConverter(typeof(DataModelTypeConverter))]
        public string DBEngineModelSetting
        {
            set
            {
                // Same mapping as TableModelSetting. Assignments go through the validating
                // DbEngineModel setter, so "自动创建" is refused unless TableModel is Auto.
                if (value == "自动创建")
                    this.DbEngineModel = DbEngineModel.Auto;
                if (value == "使用已存在的对象")
                    this.DbEngineModel = DbEngineModel.Existed;
                if (value == "无")
                    this.DbEngineModel = DbEngineModel.None;
            }
            get
            {
                if (this._dbEngineModel == DbEngineModel.Auto)
                    return "自动创建";
                else if (this._dbEngineModel == DbEngineModel.Existed)
                    return "使用已存在的对象";
                else if (this._dbEngineModel == DbEngineModel.None)
                    return "无";
                else
                    return "无";
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Editor(typeof(DbEngUIEditor), typeof(UITypeEditor))]
        [DisplayTextAttribute("数据引擎")]
        [Description("实体的数据引擎配置。")]
        [Category("数据")]
        public object DBEngineSetting
        {
            get
            {
                // Returns a display string for Auto and None and the DBEngine object itself
                // otherwise, which is why the property type is object.
                if (this.DbEngineModel == DbEngineModel.Auto)
                    return "自动创建";
                else if (this.DbEngineModel == DbEngineModel.None)
                    return "无";
                else
                    return this.DbEngine;
            }
        }

        [Browsable(false)]
        [DisplayTextAttribute("数据引擎")]
        [Description("实体的数据引擎配置。")]
        [Category("数据")]
        public DBEngine DbEngine
        {
            set { this._dbEngine = value; }
            get { return this._dbEngine; }
        }

        [Browsable(false)]
        public Boolean UseExistTable
        {
            set { this._useExistTable = value; }
            get { return this._useExistTable; }
        }

        [Browsable(false)]
        public Boolean IsLocalObject
        {
            set { this._isLocalObject = value; }
            get { return this._isLocalObject; }
        }

        [Browsable(false)]
        public string ProjectID
        {
            set { this._projectID = value; }
            get { return this._projectID; }
        }

        [Browsable(false)]
        public EntityType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [DisplayTextAttribute("类型")]
        [Category("标识")]
        [Description("实体类型。")]
        [System.ComponentModel.ReadOnly(true)]
        public string TypeName
        {
            get
            {
                // Unlisted types fall back to the list text, the same as EntityType.List.
                switch (_type)
                {
                    case EntityType.List:
                        return "列表实体";
                    case EntityType.Query:
                        return "查询条件实体";
                    case EntityType.TreeEditAble:
                        return "树形编辑实体";
                    case EntityType.TreeNavigation:
                        return "树形导航实体";
                    default:
                        return "列表实体";
                }
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Category("数据")]
        [DisplayTextAttribute("验证字段")]
        [Description("设置实体的有效数据验证字段。")]
        [Editor(typeof(ValidateFieldListUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string ValidateFields
        {
            get
            {
                // Singleline entities report no validation fields. Otherwise the names of
                // attributes flagged IsValidateFiled are joined in list order: flagged A and C
                // build "A,C,", and removing the trailing comma gives "A,C". The setter discards
                // input.
                if (this.LineModel == EntityLineModel.Singleline)
                    return "";
                else
                {
                    StringBuilder sb = new StringBuilder("");

                    foreach (EntityAttributeBase att in this._attributes.Values)
                    {
                        if (att.IsValidateFiled)
                            sb.AppendFormat("{0},", att.Name);
                    }

                    if (sb.Length > 0)
                        sb.Remove(sb.Length - 1, 1);
                    return sb.ToString();
                }
            }
            set { }
        }

        /// <summary>
        /// 是否是单层结构实体
        /// </summary>
        [Browsable(false)]
        public bool IsSingleLayer
        {
            get
            {
                // True for an entity with no attributes; a single non-local attribute makes it
                // false.
                foreach (EntityAttributeBase att in this.Attributes.Values)
                {
                    if (!att.IsLocalObject)
                        return false;
                }

                return true;
            }
        }

        [Browsable(false)]
        public VoucherObject Voucher
        {
            set
            {
                // Setting the voucher reapplies property visibility for its type; a null voucher
                // changes nothing.
                _voucher = value;
                SetPropertyByVoucherType();
            }
            get { return _voucher; }
        }

        #endregion

        /// <summary>
        /// Reads the last three characters of every attribute ID as a number, adds one to the
        /// largest and appends the result, zero-padded, to EntityID after "_A". For example, IDs
        /// "E1_A007" and "E1_A012" give "E1_A013", and with no attributes the result ends in
        /// "_A001". Each ID must end in three digits or the parse throws.
        /// </summary>
        public string GetNextAttributeID()
        {
            int lastid = 0, newid = 0;

            for (int i = 0; i < this.Attributes.Count; i++)
            {
                EntityAttributeBase att = this.Attributes.GetByIndex(i) as EntityAttributeBase;
                newid = Convert.ToInt32(att.ID.Substring(att.ID.Length - 3));
                if (newid > lastid)
                    lastid = newid;
            }

            lastid++;

            // Three digits allow up to 999, so reaching 1000 throws instead of producing a
            // four-digit suffix.
            if (lastid >= 1000)
                throw new Exception("新建实体的可用索引编号已达到上限。");

            return this.EntityID + "_A" + lastid.ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// Scans in list order and returns the first attribute whose Name matches exactly and
        /// case-sensitively; returns null when none matches.
        /// </summary>
        public EntityAttributeBase FindAttributeByName(string name)
        {
            EntityAttributeBase att = null;

            for (int i = 0; i < this._attributes.Count; i++)
            {
                att = this._attributes.GetByIndex(i) as EntityAttributeBase;
                if (att.Name == name)
                    return att;
            }

            return null;
        }

        /// <summary>
        /// Same scan by FieldName. Unlike the table-name checks, this comparison is neither trimmed
        /// nor case-insensitive.
        /// </summary>
        public EntityAttributeBase FindAttributeByField(string fieldName)
        {
            EntityAttributeBase att = null;

            for (int i = 0; i < this._attributes.Count; i++)
            {
                att = this._attributes.GetByIndex(i) as EntityAttributeBase;
                if (att.FieldName == fieldName)
                    return att;
            }

            return null;
        }

        public override string ToString()
        {
            return this.Name + "  实体";
        }

        private void SetPropertyByVoucherType()
        {
            if (_voucher == null)
                return;

            // For interface-model vouchers, hides the table, key and engine properties, looked up
            // in PropertyCommands by the property names declared above.
            if (_voucher.VoucherType == VoucherType.InterfaceModel)
            {
                this.EndInit();
                this.PropertyCommands["TableNameSet"].Visible = false;
                this.PropertyCommands["TableName"].Visible = false;
                this.PropertyCommands["PrimaryKey"].Visible = false;
                this.PropertyCommands["PkTypeString"].Visible = false;
                this.PropertyCommands["TableModelSetting"].Visible = false;
                this.PropertyCommands["DBEngineModelSetting"].Visible = false;
                this.PropertyCommands["DBEngineSetting"].Visible = false;
            }
        }

        /// <summary>
        /// Unlike ValidateFields, this joins FieldName rather than Name and ignores LineModel, so a
        /// single-line entity still returns its flagged fields.
        /// </summary>
        public string GetValidateFields()
        {
            StringBuilder sb = new StringBuilder("");

            foreach (EntityAttributeBase att in _attributes.Values)
            {
                if (att.IsValidateFiled)
                    sb.AppendFormat("{0},", att.FieldName);
            }

            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

        #region 事件

        public event EventHandler NameChanged;

        private void OnNameChanged(EventArgs e)
        {
            // The null check skips raising the event when no handler is subscribed.
            if (NameChanged != null)
                NameChanged(this, e);
        }

        #endregion
    }

    /// <summary>
    /// Tree navigation entity whose code, key and display columns arrive as text in which the part
    /// before the first '(' is the column name. Each is kept in three forms: the setting text, the
    /// bare column, and the FieldName of a matching attribute.
    /// </summary>
    public class TreeNavigationEntity : Entity
    {
        /// <summary>
        /// The default rule has three levels, each of length 2.
        /// </summary>
        private string _codeRule = "2;2;2";
        private string _codeField = "";
        private string _codeFieldSetting = "";
        private string _primaryKeySetting = "";
        private string _dispalyField = "";
        private string _displayFieldSetting = "";

        public TreeNavigationEntity()
            : base()
        {
            EndInit();

            //禁用无效属性
            PropertyCommands["TableNameSet"].Visible = false;
            PropertyCommands["TableName"].Visible = false;
            PropertyCommands["TableModelSetting"].Visible = false;
            PropertyCommands["DBEngineModelSetting"].Visible = false;
            PropertyCommands["LineModelSetting"].Visible = false;
            PropertyCommands["ValidateFields"].Visible = false;

            // Order matters here. Setting TableModel to None while the engine is still Auto turns
            // the engine to None, so the following Existed engine passes validation; setting the
            // engine first would be refused while TableModel is still Auto. TableName is still
            // null at this point, so the TableModel setter skips its database check.
            TableModel = TableModel.None;
            DbEngineModel = DbEngineModel.Existed;
            // Clears the table name through the empty branch, which also clears it on any
            // attributes.
            TableName = "";
            PrimaryKeyType = PrimaryKeyType.String;
            Type = EntityType.TreeNavigation;
        }

        [Category("数据")]
        [DisplayTextAttribute("编码规则")]
        [Description("设置树形数据实体的数据编码规则。")]
        [System.ComponentModel.Editor(typeof(CodeRuleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(true)]
        public string CodeRule
        {
            set
            {
                // A valid rule has one to nine ';'-separated levels, each an integer from 1 to 9.
                // "2;2;2" passes, "2;;3" fails parsing at the empty level, and "2;10" fails the
                // range check. A failure shows a warning and keeps the old rule.
                Boolean b = false;
                string[] strarr = value.Split(';');

                if (strarr.Length == 0 || strarr.Length > 9)
                    b = true;
                else
                {
                    int result = 0;

                    foreach (string item in strarr)
                    {
                        if (!int.TryParse(item, out result))
                        {
                            b = true;
                            break;
                        }
                        else
                        {
                            if (result < 1 || result > 9)
                            {
                                b = true;
                                break;
                            }
                        }
                    }
                }

                if (!b)
                    this._codeRule = value;
                else
                    MsgBox.ShowWarning("无效的编码格式。请用';'分隔每级长度，级长为0-9的整数，最多包含9级。");
            }
            get
            {
                return this._codeRule;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CodeField
        {
            set
            {
                // Stores the column and copies it into the FieldName of the first CardNumber
                // attribute in list order. Other attributes are untouched, and with no such
                // attribute the name is only stored.
                this._codeField = value;

                foreach (EntityAttributeBase att in this.Attributes.Values)
                {
                    if (att.Type == EntityAttributeType.CardNumber)
                    {
                        att.FieldName = value;
                        break;
                    }
                }
            }
            get
            {
                return this._codeField;
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Editor(typeof(DbEngColSelectUIEditor), typeof(UITypeEditor))]
        [Category("数据")]
        [DisplayTextAttribute("编码字段")]
        [Description("设置树形数据实体中用于编码的字段。")]
        public string CodeFieldSetting
        {
            set
            {
                // Keeps the full text for display and passes only the part before the first '(' to
                // CodeField, so "code(label)" sets "code"; text without '(' passes unchanged.
                this._codeFieldSetting = value;

                int k = value.IndexOf('(');
                if (k == -1)
                    this.CodeField = value;
                else
                    this.CodeField = value.Substring(0, k);
            }

            get
            {
                return this._codeFieldSetting;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override string PrimaryKey
        {
            // Hidden from the grid but still using the base validation; edits arrive through
            // PrimaryKeySetting.
            set { base.PrimaryKey = value; }
            get { return base.PrimaryKey; }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Editor(typeof(DbEngColSelectUIEditor), typeof(UITypeEditor))]
        [Category("数据")]
        [DisplayTextAttribute("主键")]
        [Description("实体数据存储表的主键名称。")]
        public string PrimaryKeySetting
        {
            set
            {
                // The display text is stored before the base validation runs, so it holds the new
                // text even when the base setter refuses the key.
                this._primaryKeySetting = value;

                int k = value.IndexOf('(');
                if (k == -1)
                    this.PrimaryKey = value;
                else
                    this.PrimaryKey = value.Substring(0, k);
            }

            get
            {
                return this._primaryKeySetting;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string DispalyField
        {
            set
            {
                // Same as CodeField, but targets the first CardName attribute.
                this._dispalyField = value;

                foreach (EntityAttributeBase att in this.Attributes.Values)
                {
                    if (att.Type == EntityAttributeType.CardName)
                    {
                        att.FieldName = value;
                        break;
                    }
                }
            }
            get
            {
                return this._dispalyField;
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        [Editor(typeof(DbEngColSelectUIEditor), typeof(UITypeEditor))]
        [Category("数据")]
        [DisplayTextAttribute("显示字段")]
        [Description("设置树形数据实体中用于显示的字段。")]
        public string DisplayFieldSetting
        {
            set
            {
                // Same parsing as CodeFieldSetting, feeding DispalyField.
                this._displayFieldSetting = value;

                int k = value.IndexOf('(');
                if (k == -1)
                    this.DispalyField = value;
                else
                    this.DispalyField = value.Substring(0, k);
            }

            get
            {
                return this._displayFieldSetting;
            }
        }
    }

    /// <summary>
    /// Single-line tree entity with its own code rule; its code field is read from the attributes
    /// rather than stored.
    /// </summary>
    public class TreeEditableEntity : Entity
    {
        private string _codeRule = "2;2;2";

        public TreeEditableEntity()
            : base()
        {
            // Type and LineModel are set before EndInit, then the line mode is made read-only in
            // the grid so it stays Singleline.
            this.Type = EntityType.TreeEditAble;
            this.LineModel = EntityLineModel.Singleline;
            this.EndInit();

            this.PropertyCommands["LineModelSetting"].ReadOnly = true;
        }

        [Category("数据")]
        [DisplayTextAttribute("编码规则")]
        [Description("设置树形数据实体的数据编码规则。")]
        [System.ComponentModel.Editor(typeof(CodeRuleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.ReadOnly(true)]
        public string CodeRule
        {
            set
            {
                // Same validation as TreeNavigationEntity.CodeRule, with a differently worded
                // warning.
                Boolean b = false;
                string[] strarr = value.Split(';');

                if (strarr.Length == 0 || strarr.Length > 9)
                    b = true;
                else
                {
                    int result = 0;

                    foreach (string item in strarr)
                    {
                        if (!int.TryParse(item, out result))
                        {
                            b = true;
                            break;
                        }
                        else
                        {
                            if (result < 1 || result > 9)
                            {
                                b = true;
                                break;
                            }
                        }
                    }
                }

                if (!b)
                    this._codeRule = value;
                else
                    MsgBox.ShowWarning("无效的编码格式。请用';'分隔每级长度，最多包含9级,每级最大长度为9。");
            }
            get
            {
                return this._codeRule;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CodeField
        {
            get
            {
                // Derived on each read from the first CardNumber attribute in list order; empty
                // when there is none.
                foreach (EntityAttributeBase att in this.Attributes.Values)
                {
                    if (att.Type == EntityAttributeType.CardNumber)
                        return att.FieldName;
                }

                return "";
            }
        }
    }

    public class QueryEntity : Entity
    {
        /// <summary>
        /// Query condition entity that hides the storage, key, function and state properties and
        /// fixes a single line with type Query. The default Auto table and engine modes are left as
        /// they are.
        /// </summary>
        public QueryEntity()
            : base()
        {
            EndInit();

            //禁用无效属性
            PropertyCommands["TableNameSet"].Visible = false;
            PropertyCommands["TableName"].Visible = false;
            PropertyCommands["LineModelSetting"].Visible = false;
            PropertyCommands["PrimaryKey"].Visible = false;
            PropertyCommands["PkTypeString"].Visible = false;
            PropertyCommands["FunctionSetting"].Visible = false;
            PropertyCommands["StatesSetting"].Visible = false;
            PropertyCommands["TableModelSetting"].Visible = false;
            PropertyCommands["DBEngineModelSetting"].Visible = false;
            PropertyCommands["DBEngineSetting"].Visible = false;

            //设置固定值
            LineModel = EntityLineModel.Singleline;
            Type = EntityType.Query;
        }
    }
}
