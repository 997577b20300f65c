/*
 * Property-grid model of a voucher form. It holds identity and publishing properties shown in the
 * grid, plus hidden collections of entities, layout views, functions and interfaces kept in
 * SortedLists keyed by ID. It generates IDs and names for new entities and layout views from the
 * card number and the existing keys. When the default layout is set, it flags only the matching
 * layout view as default. It raises NameChanged on renames, which take two routes: NameValue asks
 * IdePub to rename and needs IdePub set first, while Name validates the text locally and stores
 * it. Invalid choices are reported through message boxes rather than exceptions.
 */
namespace UFIDA.U8.UAP.Voucher.Model
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using UFIDA.U8.UAP.Attributes;
    using UFIDA.U8.UAP.Common;
    using UFIDA.U8.UAP.IDE.Public;
    using UFIDA.U8.UAP.Voucher.DataAccess;

    public class VoucherObject : TextCustomTypeDescriptor
    {
        /// <summary>
        /// Collections and the list data engine start as empty objects, so their getters return
        /// non-null until a setter assigns null. The filter ID and facade info start empty, and the
        /// type starts as Voucher.
        /// </summary>
        private DBEngine _listDbEngine = new DBEngine();
        /// <summary>
        /// Each new instance gets a fresh GUID string as its list ID until the setter replaces it.
        /// </summary>
        private string _listID = Guid.NewGuid().ToString();
        private string _filterID = "";
        private VoucherType _voucherType = VoucherType.Voucher;
        private SortedList _entitys = new SortedList();
        private SortedList _layoutViews = new SortedList();
        private SortedList _voucherFunctions = new SortedList();
        private SortedList _listFunctions = new SortedList();

        private string _cardNumber;
        private string _name;
        private string _texts;
        private string _listTexts;
        private string _subID;
        private string _projectID;
        private bool _isPublished;
        private string _defaultLayoutID;
        private IDEPublic _idePub;
        private string _colSetXml;
        private string _filterXml;
        private Entity _headEntity;
        private Entity _bodyEntity;
        private string _numRuleXml;
        private string _facadInfo = "";
        private string _templateID;
        /// <summary>
        /// Defaults to false, so an object counts as created elsewhere until this is set.
        /// </summary>
        private bool _isLocalObject = false;

        private SortedList _voucherInterfaces = new SortedList();
        private SortedList _listInterfaces = new SortedList();
        private SortedList _facadInterfaces = new SortedList();
        private SortedList _vbButtonInterfaces = new SortedList();

        /// <总结>
        /// CardNumber属性返回和设置表单的唯一编号。
        /// </总结>
        [DisplayText("表单编号")]
        [Category("标识")]
        [Description("表单的唯一编号。")]
        [ReadOnly(true)]
        public string CardNumber
        {
            get { return _cardNumber; }
            // NextEntityID and NextLayoutID prefix their results with this value, so a null card
            // number gives IDs that start with _E or _L.
            set { _cardNumber = value; }
        }

        /// <总结>
        /// Name属性返回和设置表单的名称。
        /// </总结>
        [Category("标识")]
        [Description("表单的名称。")]
        [DisplayText("名称")]
        public string NameValue
        {
            get { return _name; }
            set
            {
                // Renaming is delegated to IdePub.SetObjectName, and NameChanged fires only when
                // that call reports success. This setter never writes _name itself, so the getter
                // shows a new name only if something else stores it.
                if (SetName(value))
                {
                    OnNameChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hidden from the grid; the visible name property is NameValue.
        /// </summary>
        [Category("标识")]
        [DisplayText("名称")]
        [Description("表单的名称。")]
        [Browsable(false)]
        public string Name
        {
            get { return _name; }
            set
            {
                // An invalid name shows a message and returns, leaving _name and NameChanged
                // untouched.
                if (!StringCheck.IsValidName(value))
                {
                    MsgBox.ShowInfomation("名称不能包含\"" + StringCheck.DefaultKeyChars + "\"等特殊字符，并且只能以字母或汉字开头。");
                    return;
                }

                _name = value;
                // Fires on every valid assignment, even when the name is unchanged.
                OnNameChanged(EventArgs.Empty);
            }
        }

        /// <总结>
        /// Texts属性返回和设置表单的标题。
        /// </总结>
        [DisplayText("标题")]
        [Category("标识")]
        [Description("表单的的标题。")]
        [ReadOnly(true)]
        [Editor(typeof(TextsUIEditor), typeof(UITypeEditor))]
        public string Texts
        {
            get { return _texts; }
            set { _texts = value; }
        }

        /// <总结>
        /// ListTexts属性返回和设置表单列表的标题。
        /// </总结>
        [DisplayText("列表标题")]
        [Category("标识")]
        [Description("表单列表的的标题。")]
        [ReadOnly(true)]
        [Editor(typeof(TextsUIEditor), typeof(UITypeEditor))]
        public string ListTexts
        {
            get { return _listTexts; }
            set { _listTexts = value; }
        }

        /// <总结>
        /// SubID属性返回和设置表单所属的子产品ID。
        /// </总结>
        [DisplayText("子产品ID")]
        [Category("高级")]
        [Description("表单所属的子产品ID。")]
        [ReadOnly(true)]
        public string SubID
        {
            get { return _subID; }
            set { _subID = value; }
        }

        /// <总结>
        /// ListDbEngine属性返回和设置表单列表的数据引擎。
        /// </总结>
        [DisplayText("列表数据引擎")]
        [Editor(typeof(DbEngUIEditor), typeof(UITypeEditor))]
        [Category("高级")]
        [Description("指定列表的数据引擎。")]
        [ReadOnly(true)]
        public DBEngine ListDbEngine
        {
            get { return _listDbEngine; }
            set { _listDbEngine = value; }
        }

        /// <总结>
        /// ListID属性返回系统为该表单的列表分配的唯一ID。
        /// </总结>
        [DisplayText("列表ID")]
        [Category("高级")]
        [Description("系统为该表单的列表分配的唯一ID。")]
        [ReadOnly(true)]
        public string ListID
        {
            get { return _listID; }
            set { _listID = value; }
        }

        /// <总结>
        /// FilterID属性返回和设置过滤条件ID。
        /// </总结>
        [Browsable(false)]
        public string FilterID
        {
            get { return _filterID; }
            set { _filterID = value; }
        }

        /// <总结>
        /// ProjectID属性返回和设置表单所属的项目编号。
        /// </总结>
        [DisplayText("项目编号")]
        [Category("高级")]
        [Description("表单所属的项目编号。")]
        [ReadOnly(true)]
        public string ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        /// <总结>
        /// IsPublished属性返回和设置表单是否已经发布。
        /// </总结>
        [DisplayText("发布状态")]
        [TypeConverter(typeof(BoolTypeConverter))]
        [Category("高级")]
        [Description("表单是否已经发布。")]
        [ReadOnly(true)]
        public bool IsPublished
        {
            get { return _isPublished; }
            set { _isPublished = value; }
        }

        [Browsable(false)]
        public VoucherType VoucherType
        {
            get { return _voucherType; }
            set { _voucherType = value; }
        }

        /// <总结>
        /// VoucherTypeString属性返回和设置表单的详细类型。
        /// </总结>
        [DisplayText("类型")]
        [Category("标识")]
        [Description("表单的详细类型。")]
        public string VoucherTypeString
        {
            // Read-only text derived from _voucherType, so it changes whenever VoucherType is set.
            get { return EnumConvert.VoucherTypeToString(_voucherType); }
        }

        /// <总结>
        /// Entitys属性返回和设置表单所包含的实体对象集合。
        /// </总结>
        [Browsable(false)]
        public SortedList Entitys
        {
            // Keyed by entity ID. NextEntityID checks the keys here, and the column selector looks
            // up an attribute's entity by its EntityID.
            get { return _entitys; }
            set { _entitys = value; }
        }

        /// <总结>
        /// LayoutViews属性返回和设置表单的布局对象集合。
        /// </总结>
        [Browsable(false)]
        public SortedList LayoutViews
        {
            get { return _layoutViews; }
            set { _layoutViews = value; }
        }

        [Browsable(false)]
        public string NextEntityID
        {
            get
            {
                // Starts at count + 1 and steps up until a free key is found: card V01 with four
                // entities tries V01_E005, then V01_E006 if that is taken. Numbers pad to three
                // digits, so past 999 the suffix grows.
                int i = 1;
                string s = _cardNumber + "_E" + (_entitys.Count + i).ToString().PadLeft(3, '0');
                while (_entitys.ContainsKey(s))
                {
                    i++;
                    s = _cardNumber + "_E" + (_entitys.Count + i).ToString().PadLeft(3, '0');
                }
                return s;
            }
        }

        [Browsable(false)]
        public string NextLayoutID
        {
            get
            {
                int MaxInd = 0;
                int ind = 0;
                // Every key must end in two digits, since the last two characters are parsed as
                // the layout number; a non-numeric ending makes Convert.ToInt32 throw.
                foreach (string LayoutID in LayoutViews.Keys)
                {
                    ind = Convert.ToInt32(LayoutID.Substring(LayoutID.Length - 2));
                    if (ind > MaxInd)
                        MaxInd = ind;
                }
                // The result is the highest number plus one: keys ending 01 and 03 give the card
                // number plus _L04, and no layouts give _L01.
                MaxInd++;

                return _cardNumber + "_L" + MaxInd.ToString().PadLeft(2, '0');
            }
        }

        [Browsable(false)]
        public string NextLayoutName
        {
            get
            {
                int i = 0;
                bool bool1 = true;
                string sname = "布局视图0";
                // Tries suffixes 1, 2, 3 and so on after the layout name prefix, and returns the
                // first name no layout view uses; with suffixes 1 and 2 taken it returns suffix 3.
                // The initial 0 value is overwritten before use.
                while (bool1)
                {
                    i++;
                    sname = "布局视图" + i.ToString();
                    bool1 = false;
                    foreach (LayoutView view in LayoutViews.Values)
                    {
                        if (view.Name == sname)
                        {
                            bool1 = true;
                            break;
                        }
                    }
                }
                return sname;
            }
        }

        [Browsable(false)]
        public string DefaultLayoutID
        {
            get { return _defaultLayoutID; }
            set
            {
                // Only a key present in LayoutViews is accepted; an unknown key shows an error and
                // leaves both the field and the IsDefault flags as they were.
                if (LayoutViews.IndexOfKey(value) != -1)
                {
                    foreach (LayoutView lv in LayoutViews.Values)
                    {
                        // Views are matched by their LayoutID rather than by their key, and every
                        // non-matching view is cleared.
                        if (lv.LayoutID == value)
                            lv.IsDefault = true;
                        else
                            lv.IsDefault = false;
                    }

                    _defaultLayoutID = value;
                }
                else
                {
                    MsgBox.ShowError("没有对应的布局视图。");
                }
            }
        }

        [TypeConverter(typeof(LayoutListConverter))]
        [DisplayText("默认布局")]
        [Category("高级")]
        [Description("表单的的默认布局视图。")]
        public string DefaultLayout
        {
            get
            {
                // An unset default shows placeholder text instead of a layout name.
                if (_defaultLayoutID == null || _defaultLayoutID.Trim() == "")
                    return "未设置";
                return ((LayoutView)LayoutViews[_defaultLayoutID]).Name;
            }
            set
            {
                LayoutView lv = null;
                // Picks the first view with this name in key order, since SortedList values are
                // sorted by key. It then goes through DefaultLayoutID so the IsDefault flags are
                // updated too.
                foreach (LayoutView item in LayoutViews.Values)
                {
                    if (item.Name == value)
                    {
                        lv = item;
                        break;
                    }
                }
                if (lv != null)
                {
                    this.DefaultLayoutID = lv.LayoutID;
                }
                else
                {
                    // A name that no view has shows an error and keeps the current default.
                    MsgBox.ShowError("没有对应的布局视图。");
                }
            }
        }

        [Browsable(false)]
        public SortedList VoucherFunctions
        {
            // The functions editor passes this list to its form as the comparison set when editing
            // an entity's functions.
            get { return _voucherFunctions; }
            set { _voucherFunctions = value; }
        }

        [Browsable(false)]
        public SortedList ListFunctions
        {
            get { return _listFunctions; }
            set { _listFunctions = value; }
        }


        [Browsable(false)]
        public IDEPublic IdePub
        {
            get { return _idePub; }
            set { _idePub = value; }
        }

        [Browsable(false)]
        public string ColSetXml
        {
            get { return _colSetXml; }
            set { _colSetXml = value; }
        }

        [Browsable(false)]
        public string FilterXml
        {
            get { return _filterXml; }
            set { _filterXml = value; }
        }

        [Browsable(false)]
        public Entity HeadEntity
        {
            get { return _headEntity; }
            set { _headEntity = value; }
        }

        [Browsable(false)]
        public Entity BodyEntity
        {
            // The tree-navigation column editor reads this entity's publish state and table name,
            // so it must be set before that editor runs.
            get { return _bodyEntity; }
            set { _bodyEntity = value; }
        }

        [Browsable(false)]
        public string NumRuleXml
        {
            get { return _numRuleXml; }
            set { _numRuleXml = value; }
        }

        [Browsable(false)]
        public string FacadInfo
        {
            get { return _facadInfo; }
            set { _facadInfo = value; }
        }

        [Browsable(false)]
        public string TemplateID
        {
            get { return _templateID; }
            set { _templateID = value; }
        }

        public override string ToString()
        {
            // Returns the name followed by spaces and a fixed label.
            return this.Name + "    表单";
        }

        /// <summary>
        /// 获取或设置该对象是否在当前项目中创建。
        /// </summary>
        [Browsable(false)]
        public bool IsLocalObject
        {
            get { return this._isLocalObject; }
            set { this._isLocalObject = value; }
        }

        public bool SetName(string name)
        {
            // Returns whatever IdePub.SetObjectName reports, and needs IdePub to be set.
            return this._idePub.SetObjectName(name);
        }

        [Browsable(false)]
        public SortedList VoucherInterfaces
        {
            get { return _voucherInterfaces; }
            set { _voucherInterfaces = value; }
        }

        [Browsable(false)]
        public SortedList ListInterfaces
        {
            get { return _listInterfaces; }
            set { _listInterfaces = value; }
        }

        [Browsable(false)]
        public SortedList FacadInterfaces
        {
            get { return _facadInterfaces; }
            set { _facadInterfaces = value; }
        }

        [Browsable(false)]
        public SortedList VbButtonInterfaces
        {
            get { return _vbButtonInterfaces; }
            set { _vbButtonInterfaces = value; }
        }

        private EventHandler _nameChanged;
        public event EventHandler NameChanged
        {
            add
            {
                // Add and remove lock on this instance so concurrent subscribers do not lose each
                // other's delegates.
                lock (this)
                {
                    this._nameChanged = (EventHandler)System.Delegate.Combine(this._nameChanged, value);
                }
            }
            remove
            {
                lock (this)
                {
                    this._nameChanged = (EventHandler)System.Delegate.Remove(this._nameChanged, value);
                }
            }
        }

        public virtual void OnNameChanged(EventArgs e)
        {
            // Handlers run synchronously on the caller's thread, and nothing happens when there
            // are none. The method is virtual, so subclasses may change how the event is raised.
            if (this._nameChanged != null)
            {
                this._nameChanged(this, e);
            }
        }
    }
}
