/*
 * Lists database objects of one kind in a checkbox list view and returns the ones the user checks.
 * Callers set DBConnStr and DBObjectType, then call RefreshObjects, which fills the list from
 * SQLSvrHelper.GetDBObjects. Each row keeps its source object in Tag, which is how GetSelectedObjs
 * returns whole objects rather than names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 选择数据对象控件
	/// 用于选择表、视图等数据库对象
	/// </summary>
	public class SelectDBObjectCtrl : UserControl
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public SelectDBObjectCtrl()
		{
			try
			{
				this.InitializeComponent();
				// Until DBObjectType is set, RefreshObjects asks for user tables.
				_type = DBObjectTypeEnum.USER_TABLE;
			}
			catch
			{
			}
		}

		#region 属性、方法
		/// <summary>
		/// 连接字符串
		/// </summary>
		public string DBConnStr
		{
			get{return _connStr;}
			set{_connStr = value;}
		}

		/// <summary>
		/// 数据库对象类型
		/// </summary>
		public DBObjectTypeEnum DBObjectType
		{
			get {return _type;}
			set{_type = value;}
		}

		/// <summary>
		/// 获取选择的对象
		/// </summary>
		/// <returns></returns>
		public DBObjectBaseInfo[] GetSelectedObjs()
		{
			// The array is sized to the checked count and filled in CheckedItems order; an entry
			// is null if a row's Tag is not a DBObjectBaseInfo.
			DBObjectBaseInfo[] objs = new DBObjectBaseInfo[lvObjects.CheckedItems.Count];
			int index = 0;
			foreach(ListViewItem item in lvObjects.CheckedItems)
			{
				objs[index++] = item.Tag as DBObjectBaseInfo;
			}
			return objs;
		}

		/// <summary>
		/// 重新读取数据库对象
		/// </summary>
		public void RefreshObjects()
		{
			// The list is cleared before the connection check, so an empty or blank connection
			// string leaves no stale rows.
			lvObjects.Items.Clear();
			if(_connStr == null || _connStr.Trim() == "")
				return;
			DBObjectBaseInfo[] objs = SQLSvrHelper.GetDBObjects(_connStr,this.DBObjectType);
			ListViewItem lvItem;
			foreach(DBObjectBaseInfo obj in objs)
			{
				lvItem = new ListViewItem();
				lvItem.Text = obj.Name;
				// Subitems follow the column order: name, then type, then owner.
				lvItem.SubItems.Add(obj.Type.ToString());
				lvItem.SubItems.Add(obj.Owner);
				lvItem.Tag = obj;
				lvObjects.Items.Add(lvItem);
			}
		}
		#endregion

		#region 变量定义
		/// <summary>
		/// 连接字符串
		/// </summary>
		private string _connStr;
		/// <summary>
		/// 选择对象类型
		/// </summary>
		private DBObjectTypeEnum _type;
		#endregion

		#region 控件定义
		private ColumnHeader chName;
		private ColumnHeader chType;
		private ListView lvObjects;
		private ColumnHeader chOwner;
		private System.ComponentModel.Container components;
		#endregion

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			this.lvObjects = new ListView();
			this.chName = new ColumnHeader();
			this.chType = new ColumnHeader();
			this.chOwner = new ColumnHeader();
			this.SuspendLayout();
			// 
			// lvObjects
			// 
			this.lvObjects.CheckBoxes = true;
			this.lvObjects.Columns.AddRange(new ColumnHeader[] {
				this.chName,
				this.chType,
				this.chOwner});
			this.lvObjects.Dock = DockStyle.Fill;
			this.lvObjects.Location = new Point(0, 0);
			this.lvObjects.Name = "lvObjects";
			this.lvObjects.Size = new Size(418, 214);
			this.lvObjects.TabIndex = 4;
			this.lvObjects.View = View.Details;
			// 
			// chName
			// 
			this.chName.Text = "对象名称";
			this.chName.Width = 200;
			// 
			// chType
			// 
			this.chType.Text = "类型";
			this.chType.Width = 100;
			// 
			// chOwner
			// 
			this.chOwner.Text = "所有者";
			this.chOwner.Width = 80;
			// 
			// SelectDBObjectCtrl
			// 
			this.Controls.Add(this.lvObjects);
			this.Name = "SelectDBObjectCtrl";
			this.Size = new Size(418, 214);
			this.ResumeLayout(false);
		}
		#endregion

		#region Dispose 方法
		/// <summary>
		///  禁用所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion 
	}
}
