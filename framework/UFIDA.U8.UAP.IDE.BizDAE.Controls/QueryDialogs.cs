/*
 * Dialogs that edit parts of an entity-relation query: a condition, a calculated result column, a
 * relation between entities, properties to add as result columns or sorts, row permissions to add,
 * and one row permission's settings. Each dialog overrides DialogForm's Apply. Apply throws an
 * Exception with a message when the input is unfit. Otherwise it either stores a result behind a
 * read-only property (Condition, CalcColumn, Relation) or writes straight into a DataTable or
 * DataRow given to its constructor. ExpressionEditor serves the condition and calculated column
 * dialogs, and AddPropertiesForm's Selected feeds the Apply of the column and sort dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 表达式编辑框: an expression with, beside it, the properties of the query's entities; a double click writes the
	/// property at the cursor as #P[alias.property].
	/// </summary>
	public class ExpressionEditor : UserControl
	{
		private readonly TextBox txtExpression = new TextBox();
		private readonly ListBox lbProperties = new ListBox();

		/// <summary>
		/// entityAlias maps each alias to a key into entities. An alias whose key is missing or
		/// maps to null adds nothing, so the list can end up empty. Each item is the exact text
		/// inserted; for example, alias a with property Code gives #P[a.Code].
		/// </summary>
		public ExpressionEditor(Dictionary<string, string> entityAlias, Dictionary<string, Entity> entities)
		{
			txtExpression.Multiline = true;
			txtExpression.ScrollBars = ScrollBars.Vertical;
			txtExpression.Dock = DockStyle.Fill;
			lbProperties.Dock = DockStyle.Right;
			lbProperties.Width = 180;
			foreach (KeyValuePair<string, string> alias in entityAlias)
			{
				Entity entity;
				if (!entities.TryGetValue(alias.Value, out entity) || entity == null)
					continue;
				foreach (Property property in entity.Properties)
					lbProperties.Items.Add(string.Format("#P[{0}.{1}]", alias.Key, property.Name));
			}
			// SelectedText replaces any text selected in the box, or inserts at the caret when
			// nothing is selected.
			lbProperties.DoubleClick += delegate
			{
				if (lbProperties.SelectedItem != null)
					txtExpression.SelectedText = (string)lbProperties.SelectedItem;
			};
			// The fill control is added before the right-docked list. WinForms docks in reverse
			// z-order, so the list takes its 180 pixels first and the text box fills what remains.
			Controls.Add(txtExpression);
			Controls.Add(lbProperties);
			Height = 120;
		}

		public string Expression
		{
			// Trimmed on read, so text made only of blanks counts as empty in the Apply checks
			// that use this property.
			get { return txtExpression.Text.Trim(); }
			set { txtExpression.Text = value; }
		}
	}

	/// <summary>查询条件对话框: one condition of an entity-relation query.</summary>
	public class ConditionForm : DialogForm
	{
		private readonly ExpressionEditor editor;
		/// <summary>
		/// Null until Apply passes its check.
		/// </summary>
		private string _condition;

		public ConditionForm(string condition, Dictionary<string, string> entityAlias, Dictionary<string, Entity> entities)
		{
			Text = "查询条件";
			ClientSize = new Size(560, 260);
			editor = new ExpressionEditor(entityAlias, entities);
			editor.Dock = DockStyle.Fill;
			editor.Expression = condition;
			Controls.Add(editor);
			// Bringing the filling editor to the front makes it dock last, so it takes only the
			// space left by any other docked controls on the form.
			editor.BringToFront();
		}

		public string Condition
		{
			get { return _condition; }
		}

		protected override void Apply()
		{
			if (editor.Expression == "")
				throw new Exception("查询条件不能够为空!");
			_condition = editor.Expression;
		}
	}

	/// <summary>计算列对话框: a result column computed by a formula; its name must be free among the query's columns
	/// (an edited column may keep its own).</summary>
	public class CalcColumnForm : DialogForm
	{
		/// <summary>
		/// Names of the query's result columns, read only to refuse a duplicate name.
		/// </summary>
		private readonly List<string> _colNames;
		/// <summary>
		/// Null when adding, so in Apply every name in _colNames counts as taken. When editing, it
		/// lets the column keep its own name.
		/// </summary>
		private readonly string _oldName;
		private readonly TextBox txtName = new TextBox();
		private readonly ComboBox cbbDataType = NewList();
		private readonly TextBox txtDescriptionCN = new TextBox();
		private readonly TextBox txtDescriptionTW = new TextBox();
		private readonly TextBox txtDescriptionUS = new TextBox();
		private readonly ExpressionEditor editor;
		/// <summary>
		/// Null until Apply succeeds.
		/// </summary>
		private ERQueryResultColumn _column;

		public CalcColumnForm(List<string> colNames, Dictionary<string, string> entityAlias, Dictionary<string, Entity> entities)
			: this(null, colNames, entityAlias, entities)
		{
		}

		public CalcColumnForm(ERQueryResultColumn column, List<string> colNames, Dictionary<string, string> entityAlias,
			Dictionary<string, Entity> entities)
		{
			_colNames = colNames;
			Text = column == null ? "添加计算列" : "修改计算列";
			ClientSize = new Size(560, 380);
			AddField("结果列名称", txtName);
			AddField("数据类型", cbbDataType);
			AddField("描述信息（简体）", txtDescriptionCN);
			AddField("描述信息（繁體）", txtDescriptionTW);
			AddField("描述信息(English)", txtDescriptionUS);
			// Every DataTypeEnum value is offered with String preselected; an edited column's type
			// replaces that choice below.
			foreach (DataTypeEnum type in Enum.GetValues(typeof(DataTypeEnum)))
				cbbDataType.Items.Add(type);
			cbbDataType.SelectedItem = DataTypeEnum.String;
			editor = new ExpressionEditor(entityAlias, entities);
			editor.Dock = DockStyle.Fill;
			Controls.Add(editor);
			editor.BringToFront();
			if (column != null)
			{
				_oldName = column.Name;
				txtName.Text = column.Name;
				cbbDataType.SelectedItem = column.DataType;
				editor.Expression = column.CalcFormula;
				txtDescriptionCN.Text = column.DescriptionCN;
				txtDescriptionTW.Text = column.DescriptionTW;
				txtDescriptionUS.Text = column.DescriptionUS;
			}
		}

		public ERQueryResultColumn CalcColumn
		{
			get { return _column; }
		}

		protected override void Apply()
		{
			string name = txtName.Text.Trim();
			if (name == "")
				throw new Exception("结果列名称不能够为空!");
			// Editing column Amount: keeping Amount passes even though _colNames holds it, while
			// renaming to Qty fails if Qty is there. List.Contains on strings is case-sensitive,
			// so qty would pass.
			if (name != _oldName && _colNames.Contains(name))
				throw new Exception(string.Format("结果列'{0}'已经存在!", name));
			if (editor.Expression == "")
				throw new Exception("计算公式不能够为空!");
			// The constructor gets an empty third argument and the simplified description. All
			// three descriptions are then assigned from the trimmed boxes, so each one holds what
			// was typed.
			_column = new ERQueryResultColumn(name, editor.Expression, "", (DataTypeEnum)cbbDataType.SelectedItem, txtDescriptionCN.Text.Trim());
			_column.DescriptionCN = txtDescriptionCN.Text.Trim();
			_column.DescriptionTW = txtDescriptionTW.Text.Trim();
			_column.DescriptionUS = txtDescriptionUS.Text.Trim();
		}
	}

	/// <summary>
	/// 实体关系对话框 of a query: which property of one of the query's entities refers to a property of another,
	/// and the join's own setting; a new relation must not be in the query yet.
	/// </summary>
	public class RelationForm : DialogForm
	{
		/// <summary>
		/// One row per data source of the query, with at least the DataSourceAlias and EntityID
		/// columns.
		/// </summary>
		private readonly DataTable _entities;
		/// <summary>
		/// Existing relation rows, read here only for the duplicate check.
		/// </summary>
		private readonly DataTable _relations;
		/// <summary>
		/// The relation being edited, or null when adding; its own row is exempt from the duplicate
		/// check.
		/// </summary>
		private readonly DataSourceRelation _original;
		private readonly ComboBox cbbEntity = NewList();
		private readonly ComboBox cbbProperty = NewList();
		private readonly ComboBox cbbRefEntity = NewList();
		private readonly ComboBox cbbRefProperty = NewList();
		private readonly CheckBox cbCustom = new CheckBox();
		private readonly TextBox txtJoinObject = new TextBox();
		private readonly TextBox txtOnExpression = new TextBox();
		private DataSourceRelation _relation;

		public RelationForm(DataTable entities, DataTable relations)
			: this(entities, relations, null)
		{
		}

		public RelationForm(DataTable entities, DataTable relations, DataSourceRelation relation)
		{
			_entities = entities;
			_relations = relations;
			_original = relation;
			Text = relation == null ? "添加实体关系" : "修改实体关系";
			AddField("实体", cbbEntity);
			AddField("属性", cbbProperty);
			AddField("引用实体", cbbRefEntity);
			AddField("引用属性", cbbRefProperty);
			cbCustom.Text = "自定义连接";
			AddField("", cbCustom);
			AddField("连接对象", txtJoinObject);
			AddField("连接条件", txtOnExpression);
			// Rows with alias NullEntity are not offered; every other alias goes into both entity
			// lists.
			foreach (DataRow row in entities.Rows)
			{
				if ((string)row["DataSourceAlias"] == "NullEntity")
					continue;
				cbbEntity.Items.Add(row["DataSourceAlias"]);
				cbbRefEntity.Items.Add(row["DataSourceAlias"]);
			}
			cbbEntity.SelectedIndexChanged += delegate { FillProperties(cbbEntity, cbbProperty); };
			cbbRefEntity.SelectedIndexChanged += delegate { FillProperties(cbbRefEntity, cbbRefProperty); };
			// Order matters. Setting an entity's SelectedItem fires SelectedIndexChanged, which
			// fills that side's property list; only then can the property be selected. An alias or
			// property that is not in its list leaves that list unselected.
			if (relation != null)
			{
				cbbEntity.SelectedItem = relation.DataSourceAlias;
				cbbProperty.SelectedItem = relation.PropertyName;
				cbbRefEntity.SelectedItem = relation.ReferenceDataSourceAlias;
				cbbRefProperty.SelectedItem = relation.ReferencePropertyName;
				cbCustom.Checked = relation.CustomSetting.Enable;
				txtJoinObject.Text = relation.CustomSetting.JoinObjectName;
				txtOnExpression.Text = relation.CustomSetting.OnExpression;
			}
		}

		private void FillProperties(ComboBox aliases, ComboBox properties)
		{
			// Cleared first, so a change of entity never leaves the previous entity's properties.
			// If no data-source row matches, or the entity can't be loaded, the list stays empty.
			properties.Items.Clear();
			// Single quotes are doubled for the DataTable filter syntax, so alias O'B becomes
			// 'O''B'. Only the first matching row is used.
			DataRow[] rows = _entities.Select(string.Format("DataSourceAlias = '{0}'", ((string)aliases.SelectedItem).Replace("'", "''")));
			Entity entity = rows.Length == 0 ? null : BizDAEContext.Current.ConfigProxy.GetEntity((string)rows[0]["EntityID"]);
			if (entity == null)
				return;
			foreach (Property property in entity.Properties)
				properties.Items.Add(property.Name);
		}

		public DataSourceRelation Relation
		{
			get { return _relation; }
		}

		protected override void Apply()
		{
			// Checking the property lists also covers the entities, since a property list only
			// fills after its entity is chosen.
			if (cbbProperty.SelectedItem == null || cbbRefProperty.SelectedItem == null)
				throw new Exception("实体、属性、引用实体和引用属性不能够为空!");
			// The same alias on both sides is refused, even with different properties.
			if (cbbEntity.SelectedItem.Equals(cbbRefEntity.SelectedItem))
				throw new Exception("实体和引用实体不能相同!");
			DataSourceRelation relation = new DataSourceRelation((string)cbbEntity.SelectedItem, (string)cbbProperty.SelectedItem,
				(string)cbbRefEntity.SelectedItem, (string)cbbRefProperty.SelectedItem);
			foreach (DataRow row in _relations.Rows)
			{
				// A deleted DataRow throws when its current values are read, so such rows are
				// skipped.
				if (row.RowState == DataRowState.Deleted)
					continue;
				bool same = (string)row["DataSourceAlias"] == relation.DataSourceAlias && (string)row["PropertyName"] == relation.PropertyName
					&& (string)row["ReferenceDataSourceAlias"] == relation.ReferenceDataSourceAlias
					&& (string)row["ReferencePropertyName"] == relation.ReferencePropertyName;
				// original is true for the edited relation's own row, so saving an edit unchanged
				// is allowed. Example: editing A.x→B.y into A.z→B.y fails only if a live row
				// A.z→B.y exists.
				bool original = _original != null && (string)row["DataSourceAlias"] == _original.DataSourceAlias
					&& (string)row["PropertyName"] == _original.PropertyName
					&& (string)row["ReferenceDataSourceAlias"] == _original.ReferenceDataSourceAlias
					&& (string)row["ReferencePropertyName"] == _original.ReferencePropertyName;
				if (same && !original)
					throw new Exception("该实体关系已经存在!");
			}
			// The custom join settings play no part in the duplicate check above; only the four
			// names are compared.
			relation.CustomSetting.Enable = cbCustom.Checked;
			relation.CustomSetting.JoinObjectName = txtJoinObject.Text.Trim();
			relation.CustomSetting.OnExpression = txtOnExpression.Text.Trim();
			_relation = relation;
		}
	}

	/// <summary>
	/// 添加属性列表: the properties of every entity of the query with a tick each; OK hands each ticked property to
	/// the query's table the dialog fills.
	/// </summary>
	public abstract class AddPropertiesForm : DialogForm
	{
		/// <summary>
		/// One row per offered property. Column 0, Selected, is the tick; the other columns are
		/// made read-only in the grid.
		/// </summary>
		private readonly DataTable _properties = new DataTable("Properties");
		/// <summary>
		/// The loaded entity of each alias, so Selected can resolve ticked rows without asking the
		/// config proxy again.
		/// </summary>
		private readonly Dictionary<string, Entity> _byAlias = new Dictionary<string, Entity>();

		protected AddPropertiesForm(DataTable entities, string title)
		{
			Text = title;
			ClientSize = new Size(520, 420);
			_properties.Columns.Add("Selected", typeof(bool));
			_properties.Columns.Add("DataSourceAlias", typeof(string));
			_properties.Columns.Add("PropertyName", typeof(string));
			_properties.Columns.Add("Description", typeof(string));
			foreach (DataRow row in entities.Rows)
			{
				string alias = (string)row["DataSourceAlias"];
				// NullEntity, and any alias whose entity can't be loaded, adds no rows.
				Entity entity = alias == "NullEntity" ? null : BizDAEContext.Current.ConfigProxy.GetEntity((string)row["EntityID"]);
				if (entity == null)
					continue;
				_byAlias[alias] = entity;
				foreach (Property property in entity.Properties)
					_properties.Rows.Add(new object[] { false, alias, property.Name, property.DescriptionCN });
			}
			DataGridView grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.DataSource = _properties;
			Controls.Add(grid);
			grid.BringToFront();
			// Grid columns exist only once binding is done, so their read-only flags are set here.
			// Index 0 is the Selected check column and stays editable.
			grid.DataBindingComplete += delegate
			{
				for (int i = 1; i < grid.Columns.Count; i++)
					grid.Columns[i].ReadOnly = true;
			};
		}

		/// <summary>The ticked properties, each with the alias of its entity in the query.</summary>
		protected List<KeyValuePair<string, Property>> Selected()
		{
			List<KeyValuePair<string, Property>> selected = new List<KeyValuePair<string, Property>>();
			// Validate ends the grid's current cell edit, so a tick the user has just clicked
			// reaches _properties before the filter reads it.
			Validate();
			foreach (DataRow row in _properties.Select("Selected = true"))
			{
				string alias = (string)row["DataSourceAlias"];
				selected.Add(new KeyValuePair<string, Property>(alias, _byAlias[alias].Properties[(string)row["PropertyName"]]));
			}
			return selected;
		}
	}

	/// <summary>添加结果列: each ticked property becomes a result column named after it (with the alias when the
	/// name is taken).</summary>
	public class AddColumnsForm : AddPropertiesForm
	{
		/// <summary>
		/// The query's result-column table; Apply appends rows to it directly.
		/// </summary>
		private readonly DataTable _columns;

		public AddColumnsForm(DataTable entities, DataTable columns)
			: base(entities, "添加结果列")
		{
			_columns = columns;
		}

		protected override void Apply()
		{
			foreach (KeyValuePair<string, Property> item in Selected())
			{
				string name = item.Value.Name;
				// A taken name gets the alias as prefix. Rows added earlier in this loop count as
				// taken, so ticked Code properties of a and b give Code and b_Code.
				if (_columns.Select(string.Format("Name = '{0}'", name.Replace("'", "''"))).Length > 0)
					name = item.Key + "_" + name;
				// Values go by position and must match the column order of _columns: name, source
				// type, alias, property, an empty value, the data type as int, three descriptions
				// and the project ID.
				_columns.Rows.Add(new object[] { name, ERColumnSourceTypeEnum.Property, item.Key, item.Value.Name, "",
					(int)item.Value.DataType, item.Value.DescriptionCN, item.Value.DescriptionTW, item.Value.DescriptionUS,
					BizDAEContext.Current.ProjectID });
			}
		}
	}

	/// <summary>添加排序: each ticked property is sorted ascending, after the sorts already there.</summary>
	public class AddSortsForm : AddPropertiesForm
	{
		private readonly DataTable _sorts;

		public AddSortsForm(DataTable entities, DataTable sorts)
			: base(entities, "添加排序")
		{
			_sorts = sorts;
		}

		protected override void Apply()
		{
			foreach (KeyValuePair<string, Property> item in Selected())
				_sorts.Rows.Add(new object[] { item.Key, item.Value.Name, SortValueEnum.Asc, BizDAEContext.Current.ProjectID });
		}
	}

	/// <summary>
	/// 添加行数据权限: the row permissions the query's entities define, each with a tick; the ticked ones join the
	/// query, identified as alias_property_authorization-object, unless the query has them already.
	/// </summary>
	public class AddRowAuthInfoForm : DialogForm
	{
		/// <summary>
		/// Shown and edited in the grid; its Valid column is the tick read by Apply.
		/// </summary>
		private readonly DataTable _candidates;
		private readonly DataTable _rowAuthInfos;

		public AddRowAuthInfoForm(DataTable candidates, DataTable rowAuthInfos)
		{
			_candidates = candidates;
			_rowAuthInfos = rowAuthInfos;
			Text = "添加行数据权限";
			ClientSize = new Size(640, 360);
			DataGridView grid = new DataGridView();
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.DataSource = candidates;
			Controls.Add(grid);
			grid.BringToFront();
		}

		protected override void Apply()
		{
			// Ends the grid's current cell edit so the latest tick is counted.
			Validate();
			foreach (DataRow row in _candidates.Select("Valid = true"))
			{
				// Example: alias a, property Dept and object ID 7 give a_Dept_7. A candidate whose
				// ID is already a RowAuthID is skipped, including one added earlier in this loop.
				string id = string.Format("{0}_{1}_{2}", row["DataSourceAlias"], row["PropertyName"], row["AuthBusObId"]);
				if (_rowAuthInfos.Select(string.Format("RowAuthID = '{0}'", id.Replace("'", "''"))).Length > 0)
					continue;
				_rowAuthInfos.Rows.Add(new object[] { id, row["DataSourceAlias"], row["PropertyName"], row["AuthBusObId"],
					row["AuthBusObName"], row["AuthClassCode"], row["AuthFunctionId"], row["AuthFunctionName"], true,
					BizDAEContext.Current.ProjectID, false });
			}
		}
	}

	/// <summary>
	/// 修改行数据权限 of a query: the permission's row itself, of which the ID, the class code and whether an empty
	/// value passes can change.
	/// </summary>
	public class RowAuthInfoForm2 : DialogForm
	{
		/// <summary>
		/// The permission's row, edited in place by Apply.
		/// </summary>
		private readonly DataRow _row;
		private readonly TextBox txtID = new TextBox();
		private readonly TextBox txtClassCode = new TextBox();
		private readonly CheckBox cbNullIsAuthed = new CheckBox();

		public RowAuthInfoForm2(DataRow row)
		{
			_row = row;
			Text = "修改行数据权限";
			AddField("权限ID", txtID);
			// AddField returns the control it was given, which is kept here to make it read-only.
			TextBox txtSource = AddField("属性", new TextBox());
			TextBox txtBusObject = AddField("权限对象", new TextBox());
			AddField("权限分类编码", txtClassCode);
			cbNullIsAuthed.Text = "允许空值";
			AddField("", cbNullIsAuthed);
			txtSource.ReadOnly = true;
			txtBusObject.ReadOnly = true;
			// These casts need RowAuthID and AuthClassCode to hold strings and NullIsAuthed a
			// bool; a DBNull in any of them throws.
			txtID.Text = (string)row["RowAuthID"];
			txtSource.Text = row["DataSourceAlias"] + "." + row["PropertyName"];
			txtBusObject.Text = row["AuthBusObName"] + " / " + row["AuthFunctionName"];
			txtClassCode.Text = (string)row["AuthClassCode"];
			cbNullIsAuthed.Checked = (bool)row["NullIsAuthed"];
		}

		protected override void Apply()
		{
			// Only a blank ID is refused here.
			if (txtID.Text.Trim() == "")
				throw new Exception("权限ID不能够为空!");
			// BeginEdit groups the three assignments. If an assignment or EndEdit throws, for
			// instance on a constraint, CancelEdit restores the old values before the exception is
			// rethrown, so the row is not left half changed.
			_row.BeginEdit();
			try
			{
				_row["RowAuthID"] = txtID.Text.Trim();
				_row["AuthClassCode"] = txtClassCode.Text.Trim();
				_row["NullIsAuthed"] = cbNullIsAuthed.Checked;
				_row.EndEdit();
			}
			catch
			{
				_row.CancelEdit();
				throw;
			}
		}
	}
}
