/*
 * Abstract base for one attribute of an entity inside a voucher template, shown in a property grid
 * through the descriptor base and the display attributes. It holds identity (ID, EntityID, Name),
 * the physical table and field, a type, query flags, a compare operator and scripts for load and
 * value change. Renaming through Name or FieldNameSet first checks the sibling attributes of the
 * entity found at Voucher.Entitys[EntityID], then rewrites quoted old names in the voucher's
 * FilterXml and ColSetXml. Setting Type also sets ReferType. ToXmlString writes all of this into
 * an XML element and needs Voucher and EntityID set beforehand; in scripts, attribute IDs become
 * table.field names.
 */
using System;
using System.ComponentModel;
using System.Collections;
using UFIDA.U8.UAP.Common;
using UFIDA.U8.UAP.Attributes;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	/// 实体属性基类
	/// </summary>
	public abstract class EntityAttributeBase : TextCustomTypeDescriptor
	{
		#region 内部变量
		/// <summary>
		/// Together with _entityID this forms FullID "[entity.id]", which ToXmlString replaces
		/// inside script text.
		/// </summary>
		string _iD;
		string _entityID;
		string _name;
		string _texts;
		string _tableName;
		string _fieldName;
		EntityAttributeType _type;

		bool _isPublished;
		/// <summary>
		/// Attributes accept empty data by default; serialized as "isnull".
		/// </summary>
		bool _isNull = true;
		bool _isAreaCond;
		bool _isNormalCond;
		bool _isQueryCond;
		bool _useDefaultValue = false;
		string _description;
		VoucherObject _voucher;
		AttributeStates _states = new AttributeStates();
		AttributeUniqueType _unique = AttributeUniqueType.None;
		/// <summary>
		/// Holds the operator symbol; CompareOperatorSetting converts it to and from the label
		/// shown in the grid.
		/// </summary>
		private string _compareOperator = "=";
		/// <summary>
		/// Protected so that subclasses can change the default alignment, as the double attribute
		/// does.
		/// </summary>
		protected ContentAlignment _textAlign = ContentAlignment.MiddleLeft;

		/// <summary>
		/// Set by the Type setter to a code from 0 to 4 and written as "reftype".
		/// </summary>
		int _referType;
		bool _isLocalObject;
		string _projectID;
		bool _isValidateFiled;
		/// <summary>
		/// Both script lists are read by index in ToXmlString, so scripts come out in key order and
		/// each value is cast to EventScript.
		/// </summary>
		SortedList _loadEvents = new SortedList();
		SortedList _changeEvents = new SortedList();
		SortedList _customInfos = new SortedList();
		#endregion

		#region 属性
		/// <summary>
		/// 属性按系统级别统一分配的唯一码，运行时由引擎自动分配。
		/// </summary>
		[Browsable(false)]
		public string ID
		{
			get { return _iD; }
			set { _iD = value; }
		}

		/// <summary>
		/// 实体属性所属的实体ID
		/// </summary>
		[Browsable(false)]
		public string EntityID
		{
			get { return _entityID; }
			set { _entityID = value; }
		}
		/// <summary>
		/// 名称，运行时唯一标识该实体属性的名称。
		/// </summary>
		[Description("设计时唯一标识该实体属性的名称。")]
		[DisplayText("属性名称")]
		[Category("标识")]
		public string Name
		{
			get { return _name; }
			set
			{
				// An unchanged name returns at once: no checks and no NameChanged event.
				if (value == _name)
				{
					return;
				}

				// A blank or invalid name only shows a message; the name is kept and no event is
				// raised.
				if (value == null || value.Trim() == "")
				{
					MsgBox.ShowInfomation("请设置有效的名称。");
				}
				else if (!StringCheck.IsValidName(value))
				{
					MsgBox.ShowInfomation("名称不能包含\"" + StringCheck.DefaultKeyChars + "\"等特殊字符，并且只能以字母或汉字开头。");
				}
				else
				{
					if (this.Voucher != null)
					{
						// The duplicate check runs only with a voucher and an EntityID. It skips
						// this object and ignores case, so "amount" is refused if "Amount" already
						// exists.
						if (EntityID != null && EntityID.Trim() != "")
						{
							Entity entity = this.Voucher.Entitys[EntityID] as Entity;
							foreach (EntityAttributeBase attr in entity.Attributes.Values)
							{
								if (attr.Equals(this))
								{
									continue;
								}
								else if (attr.Name.ToLower() == value.ToLower())
								{
									MsgBox.ShowInfomation("实体中已存在名称为\"" + value + "\"的实体属性。");
									return;
								}
							}
						}
					}

					// The old name is kept so that references to it can be rewritten after the
					// assignment.
					string od = _name;
					_name = value;

					// Rewriting is skipped on the first assignment. Only the name in double quotes
					// is replaced, so "\"qty\"" becomes "\"quantity\"" while "qty2" stays as it
					// is.
					if (this.Voucher != null && !string.IsNullOrEmpty(od))
					{
						this.Voucher.FilterXml = this.Voucher.FilterXml.Replace("\"" + od + "\"", "\"" + value + "\"");
						this.Voucher.ColSetXml = this.Voucher.ColSetXml.Replace("\"" + od + "\"", "\"" + value + "\"");
					}

					// Raised only after a rename has passed every check.
					OnNameChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 属性文本
		/// </summary>
		[DisplayText("显示文本")]
		[Description("运行时该实体属性在不同语言环境下的显示文本。")]
		[ReadOnly(true)]
		[Editor(typeof(TextsUIEditor), typeof(UITypeEditor))]
		[Category("格式")]
		public string Texts
		{
			get { return _texts; }
			set { _texts = value; }
		}

		/// <summary>
		/// 实体物理表
		/// </summary>
		[Description("实体属性所在的数据库物理表。")]
		[DisplayText("物理表")]
		[Category("数据")]
		[ReadOnly(true)]
		public string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}
		/// <summary>
		/// 实体物理表对应字段
		/// </summary>
		[Category("数据")]
		[DisplayText("字段名称")]
		[Description("实体属性所对应的数据库物理字段。")]
		[ReadOnly(true)]
		public string FieldName
		{
			get { return _fieldName; }
			set
			{
				// No checks here, and FieldNameChanged fires on every assignment, even an
				// unchanged one; checked edits go through FieldNameSet.
				_fieldName = value;
				this.OnFieldNameChanged(EventArgs.Empty);
			}
		}
		[Category("数据")]
		[DisplayText("字段名称")]
		[Description("实体属性所对应的数据库物理字段。")]
		[Editor(typeof(ColumnSelectUIEditor), typeof(UITypeEditor))]
		public string FieldNameSet
		{
			get
			{
				return _fieldName;
			}
			set
			{
				// A blank value clears the field through FieldName, which raises FieldNameChanged
				// but does not touch FilterXml or ColSetXml.
				if (value == null || value.Trim() == "")
				{
					this.FieldName = "";
				}
				else
				{
					if (this.FieldName == value.ToString())
					{
						return;
					}

					// The name must contain only letters, digits and underscores and begin with a
					// letter.
					if (!StringCheck.OnlyIncludeNumAndCharEx(value, new string[1] { "_" }) || !StringCheck.IsStartWithChar(value))
					{
						MsgBox.ShowInfomation("无效的SQL标识符，请输入只包含字母、数字和下划线的名称，并且只能以字母开头。");
						return;
					}

					// From here on, Voucher and the entity at EntityID are required.
					Entity Ent = this.Voucher.Entitys[EntityID] as Entity;
					bool bExit = false;

					// Trimmed and compared without case, so " ID " is refused when the primary key
					// is "id".
					if (value.Trim().ToLower() == Ent.PrimaryKey.Trim().ToLower())
					{
						MsgBox.ShowInfomation("\"" + value + "\"已被指定为所在实体的物理表主键，请重新输入。");
						return;
					}

					if (value.Trim().ToLower() == Ent.TableName.Trim().ToLower())
					{
						MsgBox.ShowInfomation("字段名不能和物理表名相同，请重新设置。");
						return;
					}

					//检索对象所属实体下属性中是否已经存在指定物理表下的物理字段名称
					foreach (EntityAttributeBase item in Ent.Attributes.Values)
					{
						if (item.Equals(this))
						{
							continue;
						}
						else
						{
							if (item.FieldName.Trim().ToLower() == value.Trim().ToLower())
							{
								bExit = true;
								break;
							}
						}
					}
					// A duplicate field name is refused only when the entity's TableModel is Auto;
					// other table models allow two attributes to share a field.
					if (bExit && ((Entity)this.Voucher.Entitys[EntityID]).TableModel == TableModel.Auto)
					{
						MsgBox.ShowInfomation("实体\"" + Ent.Name + "\"中已经存在字段名称为\"" + value.ToString() + "\"的实体属性。");
						return;
					}

					// Assigning FieldName raises FieldNameChanged before the XML rewrite below.
					string oldValue = this.FieldName;
					this.FieldName = value;
					if (this.Voucher == null)
						return;
					// Quoted replacement, as in Name: only "\"old\"" is changed.
					this.Voucher.FilterXml = this.Voucher.FilterXml.Replace("\"" + oldValue + "\"", "\"" + value + "\"");
					this.Voucher.ColSetXml = this.Voucher.ColSetXml.Replace("\"" + oldValue + "\"", "\"" + value + "\"");
				}
			}
		}

		/// <summary>
		/// 属性类型，多数情况下体现的是属性的数据类型和其限定条件。
		/// </summary>
		[Browsable(false)]
		public EntityAttributeType Type
		{
			get { return _type; }
			set
			{
				// ReferType is taken from the type each time: BaseInfo gives 1, the numeric kinds
				// 3, the date kinds 2, Enum 4 and all others 0. Any ReferType set earlier is
				// overwritten, so set it after Type.
				_type = value;
				if (value == EntityAttributeType.BaseInfo)
					this.ReferType = 1;
				else if (value == EntityAttributeType.Int || value == EntityAttributeType.PositiveInt
					|| value == EntityAttributeType.Double || value == EntityAttributeType.PositiveDouble
					|| value == EntityAttributeType.Price || value == EntityAttributeType.Money
					|| value == EntityAttributeType.Count)
					this.ReferType = 3;
				else if (value == EntityAttributeType.DateTime || value == EntityAttributeType.LongDateTime
					|| value == EntityAttributeType.AuditDate || value == EntityAttributeType.MakeDate
					|| value == EntityAttributeType.ModifyDate)
					this.ReferType = 2;
				else if (value == EntityAttributeType.Enum)
					this.ReferType = 4;
				else
					this.ReferType = 0;
			}
		}
		/// <summary>
		/// 属性类型，多数情况下体现的是属性的数据类型和其限定条件。
		/// </summary>
		[Category("标识")]
		[Description("实体属性的类型。")]
		[ReadOnly(true)]
		[DisplayText("类型")]
		public string TypeName
		{
			get
			{
				// Read-only display text for the grid; Type itself is hidden.
				return EnumConvert.AttributeTypeToString(_type);
			}
		}
		/// <summary>
		/// 属性是否已经发布，只有发布后的属性才会在运行时呈现在表单界面上。
		/// </summary>
		[Category("高级")]
		[ReadOnly(true)]
		[TypeConverter(typeof(BoolTypeConverter))]
		[DisplayText("发布")]
		[Description("实体属性是否已经发布。")]
		public bool IsPublished
		{
			get { return _isPublished; }
			set { _isPublished = value; }
		}
		/// <summary>
		/// 是否允许为空，在运行时属性为非空的时候，属性所在的物理表的字段也将为非空。
		/// </summary>
		[Category("格式")]
		[Description("实体属性是否允许保存空的数据。")]
		[TypeConverter(typeof(BoolTypeConverter))]
		[DisplayText("允许空值")]
		public bool IsNull
		{
			get { return _isNull; }
			set { _isNull = value; }
		}
		/// <summary>
		/// 是否允许区间查询
		/// </summary>
		[Category("高级")]
		[TypeConverter(typeof(BoolTypeConverter))]
		[DisplayText("区间条件")]
		[Description("实体属性是否可以作为区间查询条件在过滤中使用。")]
		public bool IsAreaCond
		{
			get { return _isAreaCond; }
			set { _isAreaCond = value; }
		}
		/// <summary>
		/// 是否允许作为常用过滤条件
		/// </summary>
		[Description("实体属性是否可以作为常用查询条件在过滤中使用。")]
		[TypeConverter(typeof(BoolTypeConverter))]
		[DisplayText("常用条件")]
		[Category("高级")]
		public bool IsNormalCond
		{
			get { return _isNormalCond; }
			set { _isNormalCond = value; }
		}
		/// <summary>
		/// 是否允许作为查询条件（仅在过滤中使用）
		/// </summary>
		[Description("实体属性是否可以作为查询条件在过滤中使用。")]
		[Browsable(false)]
		[DisplayText("查询条件")]
		[Category("高级")]
		[TypeConverter(typeof(BoolTypeConverter))]
		public bool IsQueryCond
		{
			get { return _isQueryCond; }
			set { _isQueryCond = value; }
		}

		/// <summary>
		/// 是否使用默认值
		/// </summary>
		[Category("格式")]
		[TypeConverter(typeof(BoolTypeConverter))]
		[DisplayText("使用默认值")]
		[ReadOnly(false)]
		[DefaultValue(false)]
		[Description("在用户未输入数据时是否自动使用预设的默认值。")]
		public virtual bool UseDefaultValue
		{
			get
			{
				// Reading the property also updates the grid: after EndInit, the DefaultValue
				// entry is made read-only unless default use is on.
				EndInit();
				if (base.PropertyCommands["DefaultValue"] != null)
					base.PropertyCommands["DefaultValue"].ReadOnly = !_useDefaultValue;
				return _useDefaultValue;
			}
			set
			{
				_useDefaultValue = value;
				EndInit();
				if (base.PropertyCommands["DefaultValue"] != null)
					base.PropertyCommands["DefaultValue"].ReadOnly = !value;
				// When a voucher is attached, a change also calls ReferProperty on the voucher's
				// IdePub.
				if (this.Voucher != null)
					this.Voucher.IdePub.ReferProperty();
			}
		}
		/// <summary>
		/// 属性附加描述信息。
		/// </summary>
		[Category("标识")]
		[DisplayText("描述")]
		[Description("实体属性的附加描述信息。")]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}
		/// <summary>
		/// 对象状态集操作类
		/// </summary>
		[Browsable(false)]
		public AttributeStates States
		{
			get { return _states; }
			set { _states = value; }
		}
		/// <summary>
		/// 对象所在的单据模板
		/// </summary>
		[Browsable(false)]
		public VoucherObject Voucher
		{
			get { return _voucher; }
			set { _voucher = value; }
		}
		/// <summary>
		/// 实体属性的值是否在全局在唯一。
		/// </summary>
		[DisplayText("唯一约束")]
		[Category("格式")]
		[Description("设置该实体属性的值是否在全局范围内唯一。")]
		[Browsable(false)]
		public AttributeUniqueType Unique
		{
			get { return _unique; }
			set { _unique = value; }
		}
		/// <summary>
		/// 实体属性的值是否在全局在唯一。
		/// </summary>
		[Category("格式")]
		[DisplayText("唯一约束")]
		[Description("设置该实体属性的值是否在全局范围内唯一。")]
		[TypeConverter(typeof(UniqueTypeConvert))]
		public string UniqueSetting
		{
			get
			{
				// The enum in _unique is shown here as text and serialized as its integer value.
				return EnumConvert.UniqueTypeToString(_unique);
			}
			set
			{
				_unique = EnumConvert.StringToUniqueType(value);
			}
		}



		/// <summary>
		/// 实体属性的加载更新事件。
		/// </summary>
		[Editor(typeof(EventUIEDitor), typeof(UITypeEditor))]
		[Category("高级")]
		[ReadOnly(true)]
		[Browsable(false)]
		[DisplayText("加载更新事件")]
		[Description("实体属性的加载更新事件脚本定义。")]
		public string LoadEventsSetting
		{
			// Placeholder text for the grid; assignments are ignored, and the scripts live in
			// LoadEvents.
			get { return "(集合)"; }
			set { }
		}
		/// <summary>
		/// 比较符
		/// </summary>
		public string CompareOperator
		{
			get { return _compareOperator; }
			set { _compareOperator = value; }
		}
		[DisplayText("比较符")]
		[TypeConverter(typeof(CompareOperatorTypeConvert))]
		[Category("条件属性")]
		[Description("设置条件实体属性的比较符。")]
		public string CompareOperatorSetting
		{
			get
			{
				// A symbol not in the list is shown with the same label as "=".
				switch (_compareOperator)
				{
					case "=":
						return "等于";
					case ">":
						return "大于";
					case "<":
						return "小于";
					case ">=":
						return "大于或等于";
					case "<=":
						return "小于或等于";
					case "<>":
						return "不等于";
					case "%$%":
						return "包含";
					case "$%":
						return "左包含";
					case "%$":
						return "右包含";
					default:
						return "等于";
				}
			}
			set
			{
				// Labels map back to symbols, for example "大于或等于" to ">="; an unknown label resets
				// the operator to "=".
				switch (value)
				{
					case "等于":
						_compareOperator = "=";
						break;
					case "大于":
						_compareOperator = ">";
						break;
					case "小于":
						_compareOperator = "<";
						break;
					case "大于或等于":
						_compareOperator = ">=";
						break;
					case "小于或等于":
						_compareOperator = "<=";
						break;
					case "不等于":
						_compareOperator = "<>";
						break;
					case "包含":
						_compareOperator = "%$%";
						break;
					case "左包含":
						_compareOperator = "$%";
						break;
					case "右包含":
						_compareOperator = "%$";
						break;
					default:
						_compareOperator = "=";
						break;
				}
			}
		}

		/// <summary>
		/// 属性值更新的相关事件。
		/// </summary>
		[DisplayText("值更新事件")]
		[Description("实体属性的值更新事件。")]
		[Editor(typeof(EventUIEDitor), typeof(UITypeEditor))]
		[ReadOnly(true)]
		[Category("高级")]
		public string ChangeEventsSetting
		{
			// Placeholder like LoadEventsSetting; the scripts live in ChangeEvents.
			get { return "(集合)"; }
			set { }
		}
		#endregion

		/// <summary>
		/// 文本对齐方式
		/// </summary>
		[Browsable(false)]
		[Description("设置实体属性在运行时的文本对齐方式。")]
		[Category("格式")]
		[DisplayText("文本对齐")]
		public ContentAlignment TextAlign
		{
			get { return this._textAlign; }
			set { this._textAlign = value; }
		}

		[Browsable(false)]
		public SortedList LoadEvents
		{
			get { return _loadEvents; }
			set { _loadEvents = value; }
		}
		[Browsable(false)]
		public SortedList ChangeEvents
		{
			get { return _changeEvents; }
			set { _changeEvents = value; }
		}

		[Browsable(false)]
		public string FullName
		{
			get
			{
				// Needs Voucher and the entity, and gives "[EntityName.AttributeName]".
				Entity e = this.Voucher.Entitys[EntityID] as Entity;
				return "[" + e.Name + "." + Name + "]";
			}
		}
		[Browsable(false)]
		public string FullFieldName
		{
			// Gives "[Table.Field]"; ToXmlString puts it in place of FullID in script text.
			get { return "[" + TableName + "." + FieldName + "]"; }
		}
		[Browsable(false)]
		public string FullID
		{
			get { return "[" + _entityID + "." + _iD + "]"; }
		}
		[Browsable(false)]
		public int ReferType
		{
			get { return _referType; }
			set { _referType = value; }
		}
		[Browsable(false)]
		public bool IsLocalObject
		{
			get { return _isLocalObject; }
			set { _isLocalObject = value; }
		}
		[Browsable(false)]
		public string ProjectID
		{
			get { return _projectID; }
			set { _projectID = value; }
		}

		[Browsable(false)]
		public SortedList CustomInfos
		{
			get { return _customInfos; }
			set { _customInfos = value; }
		}

		[Browsable(false)]
		public bool IsValidateFiled
		{
			get { return _isValidateFiled; }
			set { _isValidateFiled = value; }
		}

		#region 方法
		/// <summary>
		/// 转换成XML格式字符串
		/// </summary>
		/// <param name="itemElement"></param>
		/// <returns></returns>
		public virtual void ToXmlString(System.Xml.XmlElement itemElement)
		{
			// Voucher must be set; CardNumber, HeadEntity and TemplateID are read from it.
			itemElement.SetAttribute("attributeid", ID);
			itemElement.SetAttribute("ispublish", _isPublished == true ? "1" : "0");
			itemElement.SetAttribute("voucheritemtype", ((int)_type).ToString());
			itemElement.SetAttribute("cardnum", this.Voucher.CardNumber);
			itemElement.SetAttribute("tablename", _tableName);
			itemElement.SetAttribute("fieldname", _fieldName);
			itemElement.SetAttribute("fieldtype", EnumConvert.AttributeTypeToSqlDataType(Type).ToString());
			// The head entity is written as "T", the body entity as "B", and any other entity as
			// its own EntityID.
			if (this.Voucher.HeadEntity.EntityID == EntityID)
				itemElement.SetAttribute("cardsection", "T");
			else if (this.Voucher.BodyEntity != null && this.Voucher.BodyEntity.EntityID == EntityID)
				itemElement.SetAttribute("cardsection", "B");
			else
				itemElement.SetAttribute("cardsection", EntityID);
			itemElement.SetAttribute("entityid", EntityID);
			itemElement.SetAttribute("carditemname", _name);
			itemElement.SetAttribute("usedefaultvalue", _useDefaultValue == true ? "1" : "0");
			itemElement.SetAttribute("isnull", _isNull == true ? "1" : "0");

			itemElement.SetAttribute("unique", ((int)_unique).ToString());
			itemElement.SetAttribute("reftype", ReferType.ToString());
			itemElement.SetAttribute("isnormalqry", _isNormalCond == true ? "1" : "0");
			itemElement.SetAttribute("isqrycon", _isQueryCond == true ? "1" : "0");
			itemElement.SetAttribute("isinterzonecon", _isAreaCond == true ? "1" : "0");
			itemElement.SetAttribute("description", _description);
			itemElement.SetAttribute("textalign", this.TextAlign.ToString());
			itemElement.SetAttribute("vt_id", this.Voucher.TemplateID);
			itemElement.SetAttribute("projectid", ProjectID);
			itemElement.SetAttribute("compareoperator", this.CompareOperator);
			itemElement.SetAttribute("isvalidatefield", this.IsValidateFiled ? "1" : "0");

			// The texts are set as inner XML before the scripts are appended, because setting
			// InnerXml afterwards would replace them; _texts must be a well-formed fragment.
			itemElement.InnerXml = this._texts;

			System.Xml.XmlDocument document = itemElement.OwnerDocument;
			// The entity's attributes are used below to turn the IDs in each script into physical
			// names.
			Entity e = _voucher.Entitys[_entityID] as Entity;

			System.Xml.XmlElement scriptsElement = document.CreateElement("scripts");
			System.Xml.XmlElement changeScriptsElement = document.CreateElement("valuechangescripts");
			// For each change script, every sibling's "[E1.A1]" becomes "[Tab.Fld]". Any "].["
			// left is then collapsed, so "[x].[y]" becomes "[x.y]".
			for (int i = 0; i < this.ChangeEvents.Count; i++)
			{
				EventScript ev = this.ChangeEvents.GetByIndex(i) as EventScript;
				System.Xml.XmlElement scriptElement = document.CreateElement("script");
				string event_str = ev.ToString();
				for (int j = 0; j < e.Attributes.Count; j++)
				{
					EntityAttributeBase attr = e.Attributes.GetByIndex(j) as EntityAttributeBase;
					event_str = event_str.Replace(attr.FullID, attr.FullFieldName);
				}
				event_str = event_str.Replace("].[", ".");

				// Local scripts get this attribute's ProjectID written back onto the script object
				// itself; the XML always receives this.ProjectID.
				if (ev.IsLocalObject)
					ev.ProjectID = this.ProjectID;

				scriptElement.SetAttribute("index", ev.Index.ToString());
				scriptElement.SetAttribute("ispublish", ev.IsPublish == true ? "1" : "0");
				scriptElement.SetAttribute("isuser", ev.IsUser == true ? "1" : "0");
				scriptElement.SetAttribute("content", event_str);
				scriptElement.SetAttribute("projectid", this.ProjectID);
				changeScriptsElement.AppendChild(scriptElement);
			}
			scriptsElement.AppendChild(changeScriptsElement);

			System.Xml.XmlElement loadScriptsElement = document.CreateElement("loadchangescripts");
			// Load scripts follow the same steps; ProjectID is assigned before the "].[" collapse
			// here, which does not change the output.
			for (int i = 0; i < this.LoadEvents.Count; i++)
			{
				EventScript ev = this.LoadEvents.GetByIndex(i) as EventScript;
				System.Xml.XmlElement scriptElement = document.CreateElement("script");
				string event_str = ev.ToString();
				for (int j = 0; j < e.Attributes.Count; j++)
				{
					EntityAttributeBase attr = e.Attributes.GetByIndex(j) as EntityAttributeBase;
					event_str = event_str.Replace(attr.FullID, attr.FullFieldName);
				}
				if (ev.IsLocalObject)
					ev.ProjectID = this.ProjectID;
				event_str = event_str.Replace("].[", ".");

				scriptElement.SetAttribute("index", ev.Index.ToString());
				scriptElement.SetAttribute("ispublish", ev.IsPublish == true ? "1" : "0");
				scriptElement.SetAttribute("isuser", ev.IsUser == true ? "1" : "0");
				scriptElement.SetAttribute("content", event_str);
				scriptElement.SetAttribute("projectid", this.ProjectID);
				loadScriptsElement.AppendChild(scriptElement);
			}
			scriptsElement.AppendChild(loadScriptsElement);

			// The scripts element holds the value-change list first and then the load list.
			itemElement.AppendChild(scriptsElement);
		}
		/// <summary>
		/// 返回该叶子节点的文本对象。
		/// </summary>
		/// <returns>返回该叶子节点的文本对象</returns>
		public override string ToString()
		{
			// Text shown for this node: the name followed by a fixed suffix.
			return Name + "  实体属性";
		}
		#endregion

		#region 事件
		public event EventHandler NameChanged;

		/// <summary>
		/// Invoked only after a successful rename; does nothing if there are no subscribers.
		/// </summary>
		private void OnNameChanged(EventArgs e)
		{
			if (this.NameChanged != null)
				this.NameChanged(this, e);
		}
		public event EventHandler FieldNameChanged;

		/// <summary>
		/// Invoked on every FieldName assignment, including clearing and unchanged values.
		/// </summary>
		private void OnFieldNameChanged(EventArgs e)
		{
			if (this.FieldNameChanged != null)
				this.FieldNameChanged(this, e);
		}
		#endregion

		/// <summary>
		/// Removes all subscribers from both events at once.
		/// </summary>
		public void ResetEvent()
		{
			this.NameChanged = null;
			this.FieldNameChanged = null;
		}
	}
}
