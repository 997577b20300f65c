/*
 * Three DialogForm dialogs that set up their fields in the constructor and do their work in an
 * overridden Apply, which throws when input is missing or not allowed. ERForm writes the chosen
 * entities and properties into an EntityRelation and stores it through the given proxy.
 * AddTablesForm reads the selected database objects' columns and stores each object as a new
 * physics table. FormColumnDic picks one column key from a list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 实体关系对话框: which property of an entity refers to which property of another; OK stores the relation
	/// through the configuration service, unless the same relation is stored already.
	/// </summary>
	public class ERForm : DialogForm
	{
		/// <summary>
		/// Supplies the entity list, each entity's properties, the duplicate check and the final
		/// store.
		/// </summary>
		private readonly ConfigureServiceProxy _proxy;
		/// <summary>
		/// Apply writes the chosen values into this same object, which ER then returns.
		/// </summary>
		private readonly EntityRelation _er;
		private readonly TextBox txtProjectNo = new TextBox();
		private readonly ComboBox cbbEntity = NewList();
		private readonly ComboBox cbbProperty = NewList();
		private readonly ComboBox cbbRefEntity = NewList();
		private readonly ComboBox cbbRefProperty = NewList();

		public ERForm(ConfigureServiceProxy proxy, EntityRelation er, bool beUpdate)
		{
			_proxy = proxy;
			_er = er;
			Text = beUpdate ? "修改实体关系" : "添加实体关系";
			AddField("项目编号", txtProjectNo);
			AddField("实体", cbbEntity);
			AddField("属性", cbbProperty);
			AddField("引用实体", cbbRefEntity);
			AddField("引用属性", cbbRefProperty);
			// A relation with a missing or blank project number gets the current project's ID; the
			// box is read-only.
			txtProjectNo.Text = er.ProjectNo == null || er.ProjectNo.Trim() == "" ? BizDAEContext.Current.ProjectID : er.ProjectNo;
			txtProjectNo.ReadOnly = true;
			DataTable entities = proxy.GetAllEntityBaseInfo();
			entities.DefaultView.Sort = "Name";
			Bind(cbbEntity, entities.DefaultView);
			// Both lists sort by Name, but the reference list gets its own DataView over the same
			// table, so the two combo boxes do not share one current row and can be chosen
			// independently.
			Bind(cbbRefEntity, new DataView(entities, "", "Name", DataViewRowState.CurrentRows));
			// Each entity choice refills its own property list, so picking an entity shows only
			// that entity's property names.
			cbbEntity.SelectedIndexChanged += delegate { FillProperties(cbbEntity, cbbProperty); };
			cbbRefEntity.SelectedIndexChanged += delegate { FillProperties(cbbRefEntity, cbbRefProperty); };
			// Selection waits for Load, and each entity is set before its property: setting
			// SelectedValue fires SelectedIndexChanged, which fills the property list that the
			// property name is then picked from.
			Load += delegate
			{
				cbbEntity.SelectedValue = er.EntityID;
				cbbProperty.SelectedItem = er.PropertyName;
				cbbRefEntity.SelectedValue = er.RefEntityID;
				cbbRefProperty.SelectedItem = er.RefPropertyName;
				// a stored relation of another project is only shown
				BtnOk.Enabled = !beUpdate || BizDAEContext.Current.BeCurrentProject(er.ProjectNo);
			};
		}

		private static void Bind(ComboBox combo, DataView entities)
		{
			// Shows entity names while SelectedValue yields the MetaID, which Apply casts to
			// string.
			combo.DataSource = entities;
			combo.DisplayMember = "Name";
			combo.ValueMember = "MetaID";
		}

		private void FillProperties(ComboBox entities, ComboBox properties)
		{
			// Clears first, so a blank, non-string or unknown entity leaves the property list
			// empty.
			properties.Items.Clear();
			string entityID = entities.SelectedValue as string;
			Entity entity = entityID == null ? null : _proxy.GetEntity(entityID);
			if (entity == null)
				return;
			foreach (Property property in entity.Properties)
				properties.Items.Add(property.Name);
		}

		public EntityRelation ER
		{
			get { return _er; }
		}

		protected override void Apply()
		{
			// Only the properties are checked: an unknown or missing entity leaves its property
			// list empty, so a null property covers it too.
			if (cbbProperty.SelectedItem == null || cbbRefProperty.SelectedItem == null)
				throw new Exception("实体、属性、引用实体和引用属性不能够为空!");
			string entityID = (string)cbbEntity.SelectedValue;
			string refEntityID = (string)cbbRefEntity.SelectedValue;
			// The check gets the four chosen values and this relation's ID; a match throws before
			// any field of _er changes, so a refused OK leaves the relation as it was.
			if (_proxy.ContainsEntityRelation(entityID, (string)cbbProperty.SelectedItem, refEntityID,
				(string)cbbRefProperty.SelectedItem, _er.RelationID))
				throw new Exception("该实体关系已经存在!");
			_er.ProjectNo = txtProjectNo.Text;
			_er.EntityID = entityID;
			_er.EntityName = cbbEntity.Text;
			_er.PropertyName = (string)cbbProperty.SelectedItem;
			_er.RefEntityID = refEntityID;
			_er.RefEntityName = cbbRefEntity.Text;
			_er.RefPropertyName = (string)cbbRefProperty.SelectedItem;
			_proxy.UpdateEntityRelation(_er);
		}
	}

	/// <summary>
	/// 添加物理表: reads the chosen tables or views of the application database with their columns and stores each
	/// as a physics table of the current project under the sub-product; objects the metadata has by name already are
	/// left alone.
	/// </summary>
	public class AddTablesForm : DialogForm
	{
		private readonly TextBox txtProductNo = new TextBox();
		private readonly ComboBox cbbType = NewList();
		private readonly SelectDBObjectCtrl selectCtrl = new SelectDBObjectCtrl();

		public AddTablesForm()
		{
			Text = "添加物理表";
			ClientSize = new System.Drawing.Size(520, 420);
			AddField("子产品编号", txtProductNo);
			AddField("对象类型", cbbType);
			cbbType.Items.Add(DBObjectTypeEnum.USER_TABLE);
			cbbType.Items.Add(DBObjectTypeEnum.VIEW);
			selectCtrl.Dock = DockStyle.Fill;
			selectCtrl.DBConnStr = BizDAEContext.Current.UFDataDBConnStr;
			Controls.Add(selectCtrl);
			selectCtrl.BringToFront();
			// Each type change reloads the object list; a failure is shown in a message box and
			// the form stays open.
			cbbType.SelectedIndexChanged += delegate
			{
				selectCtrl.DBObjectType = (DBObjectTypeEnum)cbbType.SelectedItem;
				try
				{
					selectCtrl.RefreshObjects();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			};
			// Choosing index 0 on Load fires the handler once, so the dialog opens with user
			// tables listed.
			Load += delegate { cbbType.SelectedIndex = 0; };
		}

		/// <summary>子产品编号</summary>
		public string ProductNo
		{
			// Trimmed, so a number made only of spaces counts as empty in Apply.
			get { return txtProductNo.Text.Trim(); }
			set { txtProductNo.Text = value; }
		}

		protected override void Apply()
		{
			if (ProductNo == "")
				throw new Exception("子产品编号不能够为空!");
			DBObjectBaseInfo[] objs = selectCtrl.GetSelectedObjs();
			if (objs.Length == 0)
				throw new Exception("请选择需要添加的数据库对象!");
			ConfigureServiceProxy proxy = BizDAEContext.Current.ConfigProxy;
			DataTable known = proxy.GetAllTableBaseInfo();
			foreach (DBObjectBaseInfo obj in objs)
			{
				// Skips any object whose name is already in the metadata; quotes are doubled for
				// the filter, e.g. a'b filters as Name = 'a''b'.
				if (known.Select(string.Format("Name = '{0}'", obj.Name.Replace("'", "''"))).Length > 0)
					continue;
				// Each new table gets a fresh GUID as its ID, the current project and the typed
				// sub-product number; the boolean argument is true for views.
				PhysicsTable table = new PhysicsTable(Guid.NewGuid().ToString(), BizDAEContext.Current.ProjectID, ProductNo,
					obj.Name, obj.Type == DBObjectTypeEnum.VIEW, obj.Name);
				table.Columns.AddRange(SQLSvrHelper.GetColumns(BizDAEContext.Current.UFDataDBConnStr, obj.Name));
				// Each table is stored as soon as it is built, so an exception on a later object
				// leaves the earlier ones stored.
				proxy.UpdateTable(table);
			}
		}
	}

	/// <summary>
	/// 栏目选择: picks one key of the column dictionary.
	/// </summary>
	public class FormColumnDic : DialogForm
	{
		private readonly ListBox lbKeys = new ListBox();
		private string _colKeyStr = "";

		public FormColumnDic(DataTable columnKeys)
		{
			Text = "选择栏目";
			ClientSize = new System.Drawing.Size(320, 400);
			lbKeys.Dock = DockStyle.Fill;
			Controls.Add(lbKeys);
			lbKeys.BringToFront();
			// The first field of each row is taken as the key text.
			foreach (DataRow row in columnKeys.Rows)
				lbKeys.Items.Add(Convert.ToString(row[0]));
			lbKeys.DoubleClick += delegate { BtnOk.PerformClick(); };
			// Selecting on Load lets ColKeyStr be set after construction; a value not in the list
			// leaves nothing selected.
			Load += delegate { lbKeys.SelectedItem = _colKeyStr; };
		}

		/// <summary>栏目: the key shown selected at first, and the one chosen after OK.</summary>
		public string ColKeyStr
		{
			get { return _colKeyStr; }
			set { _colKeyStr = value; }
		}

		protected override void Apply()
		{
			if (lbKeys.SelectedItem == null)
				throw new Exception("请选择栏目!");
			// Only a successful Apply replaces the key.
			_colKeyStr = (string)lbKeys.SelectedItem;
		}
	}
}
