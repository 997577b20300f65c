/*
 * Dialogs that edit an entity's metadata: its properties (column, calculated and enum), the joins
 * between its physics tables, and its row-level permissions. Each builds on DialogForm. The
 * constructor adds labelled fields and fills them from the element being edited. Apply checks the
 * input, throws an Exception whose message DialogForm shows, and otherwise writes the values back.
 * PropertyDialog holds the steps the property kinds share: CheckedName validates the name, and
 * ApplyCommon copies the common fields and adds a new property under the current project. Table
 * and column lists come from the entity's table references and the configuration proxy.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Authorizations;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 实体属性对话框: name, data type and descriptions of an entity property; the kinds of property add their own
	/// fields. A new property joins the entity on OK under the current project; an existing one is changed in place.
	/// </summary>
	public abstract class PropertyDialog : DialogForm
	{
		protected readonly ConfigureServiceProxy Proxy;
		protected readonly Entity Entity;
		/// <summary>
		/// Null when adding. It decides the title, whether the name may stay as it is, and whether
		/// ApplyCommon adds the property or edits it in place.
		/// </summary>
		protected readonly Property Original;
		protected readonly TextBox TxtName = new TextBox();
		protected readonly ComboBox CbbDataType = NewList();
		protected readonly TextBox TxtDescriptionCN = new TextBox();
		protected readonly TextBox TxtDescriptionTW = new TextBox();
		protected readonly TextBox TxtDescriptionUS = new TextBox();

		protected PropertyDialog(ConfigureServiceProxy proxy, Entity entity, Property original, string title)
		{
			Proxy = proxy;
			Entity = entity;
			Original = original;
			Text = (original == null ? "添加" : "修改") + title;
			AddField("属性名称", TxtName);
			AddField("数据类型", CbbDataType);
			// The list holds the enum values themselves, so ApplyCommon casts SelectedItem
			// straight back to DataTypeEnum. A new property starts as String.
			foreach (DataTypeEnum type in Enum.GetValues(typeof(DataTypeEnum)))
				CbbDataType.Items.Add(type);
			CbbDataType.SelectedItem = DataTypeEnum.String;
			if (original != null)
			{
				TxtName.Text = original.Name;
				CbbDataType.SelectedItem = original.DataType;
				TxtDescriptionCN.Text = original.DescriptionCN;
				TxtDescriptionTW.Text = original.DescriptionTW;
				TxtDescriptionUS.Text = original.DescriptionUS;
			}
		}

		/// <summary>The description boxes come after the fields of each kind of property.</summary>
		protected void AddDescriptions()
		{
			// AddField places the fields in call order, so each subclass calls this after its own
			// fields to put the descriptions last.
			AddField("描述信息（简体）", TxtDescriptionCN);
			AddField("描述信息（繁體）", TxtDescriptionTW);
			AddField("描述信息(English)", TxtDescriptionUS);
		}

		/// <summary>The name must be given and be free in the entity (an edited property may keep its own).</summary>
		protected string CheckedName()
		{
			// The name is trimmed before checking and storing, so " cCode " is treated as "cCode".
			string name = TxtName.Text.Trim();
			if (name == "")
				throw new Exception("属性名称不能够为空!");
			Property other = Entity.Properties[name];
			// An edited property that keeps its name finds itself here and passes; any other
			// property holding that name is refused.
			if (other != null && other != Original)
				throw new Exception(string.Format("属性'{0}'已经存在!", name));
			return name;
		}

		protected void ApplyCommon(Property property, string name)
		{
			property.DataType = (DataTypeEnum)CbbDataType.SelectedItem;
			// The general description takes the simplified-Chinese text.
			property.Description = TxtDescriptionCN.Text.Trim();
			property.DescriptionCN = TxtDescriptionCN.Text.Trim();
			property.DescriptionTW = TxtDescriptionTW.Text.Trim();
			property.DescriptionUS = TxtDescriptionUS.Text.Trim();
			property.Name = name;
			// Only a new property is added; an edited one is already in the collection.
			if (Original == null)
				Entity.Properties.Add(property, BizDAEContext.Current.ProjectID);
		}
	}

	/// <summary>基础属性对话框: a column property; its table and column stay as they are.</summary>
	public class ColumnPropertyForm : PropertyDialog
	{
		public ColumnPropertyForm(ConfigureServiceProxy proxy, Entity entity, string propertyName)
			: base(proxy, entity, entity.Properties[propertyName], "基础属性")
		{
			// This dialog has no add mode: propertyName must name an existing ColumnProperty of
			// the entity.
			ColumnProperty property = (ColumnProperty)Original;
			TextBox txtColumn = AddField("物理列", new TextBox());
			// Shown as Table.Column and read-only; Apply never changes either part.
			txtColumn.Text = property.TableName + "." + property.ColumnName;
			txtColumn.ReadOnly = true;
			AddDescriptions();
		}

		protected override void Apply()
		{
			// Passing Original means ApplyCommon only updates the property and never adds one.
			ApplyCommon(Original, CheckedName());
		}
	}

	/// <summary>计算属性对话框: a property computed by a formula over the entity's columns.</summary>
	public class CalcPropertyForm : PropertyDialog
	{
		private readonly TextBox txtFormula = new TextBox();

		public CalcPropertyForm(ConfigureServiceProxy proxy, Entity entity)
			: this(proxy, entity, null)
		{
		}

		/// <summary>
		/// A null propertyName opens the dialog for a new property.
		/// </summary>
		public CalcPropertyForm(ConfigureServiceProxy proxy, Entity entity, string propertyName)
			: base(proxy, entity, propertyName == null ? null : entity.Properties[propertyName], "计算属性")
		{
			AddField("计算公式", txtFormula);
			if (Original != null)
				txtFormula.Text = ((CalcProperty)Original).CalcFormula;
			AddDescriptions();
		}

		protected override void Apply()
		{
			string name = CheckedName();
			if (txtFormula.Text.Trim() == "")
				throw new Exception("计算公式不能够为空!");
			// A new CalcProperty is created only when adding; otherwise the original object is
			// changed.
			CalcProperty property = Original == null ? new CalcProperty() : (CalcProperty)Original;
			property.CalcFormula = txtFormula.Text.Trim();
			ApplyCommon(property, name);
		}
	}

	/// <summary>枚举属性对话框: a property whose values are an enum's items, kept in a column of one of the entity's
	/// tables.</summary>
	public class EnumPropertyForm : PropertyDialog
	{
		private readonly ComboBox cbbEnum = NewList();
		private readonly ComboBox cbbTable = NewList();
		private readonly ComboBox cbbColumn = NewList();

		public EnumPropertyForm(ConfigureServiceProxy proxy, Entity entity)
			: this(proxy, entity, null)
		{
		}

		public EnumPropertyForm(ConfigureServiceProxy proxy, Entity entity, EnumProperty property)
			: base(proxy, entity, property, "枚举属性")
		{
			AddField("枚举", cbbEnum);
			AddField("取值表", cbbTable);
			AddField("取值列", cbbColumn);
			AddDescriptions();
			// Enum ids are listed for the proxy's language.
			foreach (EnumMeta meta in proxy.GetAllEnumMeta(proxy.LanguageId))
				cbbEnum.Items.Add(meta.EnumID);
			foreach (PhysicsTableRef table in entity.BaseSetting.GetAllTable())
				cbbTable.Items.Add(table.Alias);
			// The handler is attached before the selections below, so selecting the stored table
			// fills the column list before the stored column is selected.
			cbbTable.SelectedIndexChanged += new EventHandler(cbbTable_SelectedIndexChanged);
			if (property != null)
			{
				cbbEnum.SelectedItem = property.EnumID;
				cbbTable.SelectedItem = property.EnumValueTable;
				cbbColumn.SelectedItem = property.EnumValueColumn;
			}
		}

		private void cbbTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			cbbColumn.Items.Clear();
			PhysicsTableRef tableRef = Entity.BaseSetting.GetTableByAlias((string)cbbTable.SelectedItem);
			// An alias with no table reference, or a table the proxy does not return, leaves the
			// column list empty.
			PhysicsTable table = tableRef == null ? null : Proxy.GetTable(tableRef.TableID);
			if (table == null)
				return;
			foreach (TableColumn column in table.Columns)
				cbbColumn.Items.Add(column.Name);
		}

		protected override void Apply()
		{
			string name = CheckedName();
			if (cbbEnum.SelectedItem == null || cbbTable.SelectedItem == null || cbbColumn.SelectedItem == null)
				throw new Exception("枚举、取值表和取值列不能够为空!");
			EnumProperty property = Original == null ? new EnumProperty() : (EnumProperty)Original;
			property.EnumID = (string)cbbEnum.SelectedItem;
			property.EnumValueTable = (string)cbbTable.SelectedItem;
			property.EnumValueColumn = (string)cbbColumn.SelectedItem;
			ApplyCommon(property, name);
		}
	}

	/// <summary>
	/// 物理表关系对话框: which column of one of the entity's tables refers to which column of another, and the join's
	/// own setting. The relation passed in is filled on OK.
	/// </summary>
	public class TableRelationForm : DialogForm
	{
		private readonly ConfigureServiceProxy _proxy;
		private readonly PhysicsTableRelation _relation;
		/// <summary>
		/// One row per table of the entity, read by its Alias and TableId columns.
		/// </summary>
		private readonly DataTable _tableRefs;
		private readonly ComboBox cbbTable = NewList();
		private readonly ComboBox cbbColumn = NewList();
		private readonly ComboBox cbbRefTable = NewList();
		private readonly ComboBox cbbRefColumn = NewList();
		private readonly CheckBox cbCustom = new CheckBox();
		private readonly TextBox txtJoinObject = new TextBox();
		private readonly TextBox txtOnExpression = new TextBox();

		public TableRelationForm(ConfigureServiceProxy proxy, Entity entity, PhysicsTableRelation relation, DataTable tableRefs)
		{
			_proxy = proxy;
			_relation = relation;
			_tableRefs = tableRefs;
			Text = "物理表关系";
			AddField("表", cbbTable);
			AddField("列", cbbColumn);
			AddField("引用表", cbbRefTable);
			AddField("引用列", cbbRefColumn);
			cbCustom.Text = "自定义连接";
			AddField("", cbCustom);
			AddField("连接对象", txtJoinObject);
			AddField("连接条件", txtOnExpression);
			foreach (DataRow row in tableRefs.Rows)
			{
				cbbTable.Items.Add(row["Alias"]);
				cbbRefTable.Items.Add(row["Alias"]);
			}
			// These handlers are wired before the stored values are selected, so each table
			// selection fills its column list before the matching column is chosen.
			cbbTable.SelectedIndexChanged += delegate { FillColumns(cbbTable, cbbColumn); };
			cbbRefTable.SelectedIndexChanged += delegate { FillColumns(cbbRefTable, cbbRefColumn); };
			cbbTable.SelectedItem = relation.TableName;
			cbbColumn.SelectedItem = relation.ColumnName;
			cbbRefTable.SelectedItem = relation.ReferenceTableName;
			cbbRefColumn.SelectedItem = relation.ReferenceColumnName;
			cbCustom.Checked = relation.CustomSetting.Enable;
			txtJoinObject.Text = relation.CustomSetting.JoinObjectName;
			txtOnExpression.Text = relation.CustomSetting.OnExpression;
		}

		private void FillColumns(ComboBox tables, ComboBox columns)
		{
			columns.Items.Clear();
			// Apostrophes are doubled for the Select filter, e.g. alias a'b becomes 'a''b'. The
			// first matching row's TableId is used.
			DataRow[] rows = _tableRefs.Select(string.Format("Alias = '{0}'", ((string)tables.SelectedItem).Replace("'", "''")));
			PhysicsTable table = rows.Length == 0 ? null : _proxy.GetTable((string)rows[0]["TableId"]);
			if (table == null)
				return;
			foreach (TableColumn column in table.Columns)
				columns.Items.Add(column.Name);
		}

		protected override void Apply()
		{
			// Column lists fill only from a table selection, so a chosen column implies a chosen
			// table, and the two checks cover all four lists.
			if (cbbColumn.SelectedItem == null || cbbRefColumn.SelectedItem == null)
				throw new Exception("表、列、引用表和引用列不能够为空!");
			if (cbbTable.SelectedItem.Equals(cbbRefTable.SelectedItem))
				throw new Exception("表和引用表不能相同!");
			_relation.TableName = (string)cbbTable.SelectedItem;
			_relation.ColumnName = (string)cbbColumn.SelectedItem;
			_relation.ReferenceTableName = (string)cbbRefTable.SelectedItem;
			_relation.ReferenceColumnName = (string)cbbRefColumn.SelectedItem;
			// The custom join text is saved even when the checkbox is off.
			_relation.CustomSetting.Enable = cbCustom.Checked;
			_relation.CustomSetting.JoinObjectName = txtJoinObject.Text.Trim();
			_relation.CustomSetting.OnExpression = txtOnExpression.Text.Trim();
		}
	}

	/// <summary>
	/// 行数据权限对话框: which column property is checked against which authorization object and function. A new
	/// permission joins the entity on OK under the current project; an existing one is changed in place.
	/// </summary>
	public class RowAuthInfoForm : DialogForm
	{
		private readonly Entity _entity;
		private readonly RowAuthInfo _rowAuthInfo;
		private readonly ComboBox cbbProperty = NewList();
		private readonly ComboBox cbbBusObject = NewList();
		private readonly ComboBox cbbFunction = NewList();
		private readonly TextBox txtClassCode = new TextBox();
		private readonly CheckBox cbValid = new CheckBox();

		public RowAuthInfoForm(Entity entity, DataTable columnProperties, string appDBConnStr)
			: this(entity, columnProperties, appDBConnStr, null)
		{
		}

		public RowAuthInfoForm(Entity entity, DataTable columnProperties, string appDBConnStr, RowAuthInfo rowAuthInfo)
		{
			_entity = entity;
			_rowAuthInfo = rowAuthInfo;
			Text = rowAuthInfo == null ? "添加行数据权限" : "修改行数据权限";
			AddField("属性", cbbProperty);
			AddField("权限对象", cbbBusObject);
			AddField("权限功能", cbbFunction);
			AddField("权限分类编码", txtClassCode);
			cbValid.Text = "有效";
			AddField("", cbValid);
			foreach (DataRow row in columnProperties.Rows)
				cbbProperty.Items.Add(row["Name"]);
			// The list is bound to a data source, so its selection is read and set through
			// SelectedValue (the bus object id).
			cbbBusObject.DataSource = new AuthBusObjUtil(appDBConnStr).GetBusObjDetailInfos();
			cbbBusObject.DisplayMember = "cBusObName";
			cbbBusObject.ValueMember = "cBusObId";
			Hashtable functions = AuthFunctionUtil.GetAuthFunctionInfos();
			ArrayList ids = new ArrayList(functions.Keys);
			ids.Sort();
			foreach (string id in ids)
				cbbFunction.Items.Add(new DictionaryEntry(id, functions[id]));
			cbbFunction.DisplayMember = "Value";
			cbValid.Checked = true;
			if (rowAuthInfo != null)
			{
				cbbProperty.SelectedItem = rowAuthInfo.PropertyName;
				// Deferred to Load, since a data-bound ComboBox gets its items only once the shown
				// form gives it a binding context.
				Load += delegate { cbbBusObject.SelectedValue = rowAuthInfo.AuthBusObId; };
				// Items were added in the order of ids, so the index in ids is the item index; an
				// unknown id gives -1 and no selection.
				cbbFunction.SelectedIndex = ids.IndexOf(rowAuthInfo.AuthFunctionId);
				txtClassCode.Text = rowAuthInfo.AuthClassCode;
				cbValid.Checked = rowAuthInfo.Valid;
			}
		}

		protected override void Apply()
		{
			if (cbbProperty.SelectedItem == null || cbbBusObject.SelectedValue == null || cbbFunction.SelectedItem == null)
				throw new Exception("属性、权限对象和权限功能不能够为空!");
			string property = (string)cbbProperty.SelectedItem;
			string busObject = Convert.ToString(cbbBusObject.SelectedValue);
			string function = (string)((DictionaryEntry)cbbFunction.SelectedItem).Key;
			// The same property, object and function on another permission is refused; an edited
			// permission may keep its own.
			RowAuthInfo same = _entity.RowAuthInfos[property, busObject, function];
			if (same != null && same != _rowAuthInfo)
				throw new Exception("该行数据权限已经存在!");
			RowAuthInfo info = _rowAuthInfo == null ? new RowAuthInfo() : _rowAuthInfo;
			info.PropertyName = property;
			info.AuthBusObId = busObject;
			info.AuthFunctionId = function;
			info.AuthClassCode = txtClassCode.Text.Trim();
			info.Valid = cbValid.Checked;
			// Only a new permission is added; an edited one is changed in place.
			if (_rowAuthInfo == null)
				_entity.RowAuthInfos.Add(info, BizDAEContext.Current.ProjectID);
		}
	}
}
