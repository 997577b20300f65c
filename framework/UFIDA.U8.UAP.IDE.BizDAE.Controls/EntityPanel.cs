using System;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 实体可视化面板: one PhysicsTableFrame per table of the entity and one link per relation between its tables.
	/// Dragging a column onto a column of another table adds a relation; the context menu of a link removes it, that of
	/// a frame's title bar removes the table.
	/// </summary>
	public class EntityPanel : FrameLinkPanel
	{
		private EntityConfigeUtil _util;
		private bool _loading;
		private FrameLinker _menuLinker;

		public EntityPanel()
		{
			ContextMenu menu = new ContextMenu();
			menu.MenuItems.Add("删除关系", new EventHandler(DeleteRelation_Click));
			menu.Popup += new EventHandler(Menu_Popup);
			this.ContextMenu = menu;
		}

		internal EntityConfigeUtil Util
		{
			get { return _util; }
			set { _util = value; }
		}

		/// <summary>
		/// 显示实体信息: rebuilds the frames and links from the entity.
		/// </summary>
		public void ShowEntityInfo()
		{
			_loading = true;
			try
			{
				Linkers.Clear();
				Controls.Clear();
				if (_util == null)
					return;
				int x = 10;
				foreach (PhysicsTableRef tableRef in _util.Entity.BaseSetting.GetAllTable())
				{
					PhysicsTableFrame frame = new PhysicsTableFrame();
					frame.Util = _util;
					frame.TableRef = tableRef;
					frame.Bounds = new Rectangle(x, 10, 170, 220);
					FrameContextMenu menu = new FrameContextMenu();
					menu.MenuItems.Add("删除表引用", new EventHandler(DeleteTable_Click));
					frame.ContextMenu = menu;
					Controls.Add(frame);
					frame.ShowTableInfo();
					x += 210;
				}
				foreach (PhysicsTableRelation relation in _util.Entity.BaseSetting.GetAllRelations())
				{
					PhysicsTableFrame starter = Controls[relation.TableName] as PhysicsTableFrame;
					PhysicsTableFrame ender = Controls[relation.ReferenceTableName] as PhysicsTableFrame;
					if (starter == null || ender == null)
						continue;
					TableRelationLinker linker = new TableRelationLinker();
					linker.Starter = starter.GetItemFromColName(relation.ColumnName);
					linker.Ender = ender.GetItemFromColName(relation.ReferenceColumnName);
					linker.Relation = relation;
					if (linker.Starter != null && linker.Ender != null)
						Linkers.Add(linker);
				}
			}
			finally
			{
				_loading = false;
			}
			Invalidate();
		}

		/// <summary>A link drawn by the user becomes a relation of the entity, unless the entity has it already.</summary>
		protected internal override void OnLinkerAdded(FrameLinker linker)
		{
			base.OnLinkerAdded(linker);
			TableRelationLinker relationLinker = linker as TableRelationLinker;
			if (_loading || relationLinker == null)
				return;
			if (_util.Entity.BaseSetting.ContainsRelation(relationLinker.Relation))
				Linkers.Remove(linker);
			else
				_util.Entity.BaseSetting.AddRelation(relationLinker.Relation, BizDAEContext.Current.ProjectID);
		}

		protected internal override void OnLinkerRemoved(FrameLinker linker)
		{
			base.OnLinkerRemoved(linker);
			TableRelationLinker relationLinker = linker as TableRelationLinker;
			if (_loading || relationLinker == null)
				return;
			PhysicsTableRelation relation = relationLinker.Relation;
			if (_util.Entity.BaseSetting.GetRelation(relation.TableName, relation.ColumnName,
				relation.ReferenceTableName, relation.ReferenceColumnName) != null)
				_util.Entity.BaseSetting.RemoveRelation(relation.TableName, relation.ColumnName,
					relation.ReferenceTableName, relation.ReferenceColumnName);
		}

		/// <summary>The link whose line passes within a few pixels of the point, if any.</summary>
		private FrameLinker LinkerAt(Point pt)
		{
			foreach (FrameLinker linker in Linkers)
			{
				DataListFrame starter = linker.Starter.OwnerFrame;
				DataListFrame ender = linker.Ender.OwnerFrame;
				if (starter == null || ender == null)
					continue;
				Rectangle from = RectangleToClient(starter.GetItemScreenRectange(linker.Starter));
				Rectangle to = RectangleToClient(ender.GetItemScreenRectange(linker.Ender));
				bool rightward = from.Left + from.Width / 2 <= to.Left + to.Width / 2;
				Point p1 = new Point(rightward ? from.Right : from.Left, from.Top);
				Point p2 = new Point(rightward ? to.Left : to.Right, to.Top);
				int left = Math.Min(p1.X, p2.X), right = Math.Max(p1.X, p2.X);
				int top = Math.Min(p1.Y, p2.Y), bottom = Math.Max(p1.Y, p2.Y);
				if (pt.X >= left - 4 && pt.X <= right + 4 && pt.Y >= top - 4 && pt.Y <= bottom + 4)
					return linker;
			}
			return null;
		}

		private void Menu_Popup(object sender, EventArgs e)
		{
			_menuLinker = LinkerAt(PointToClient(Control.MousePosition));
			ContextMenu.MenuItems[0].Enabled = _menuLinker != null;
		}

		private void DeleteRelation_Click(object sender, EventArgs e)
		{
			if (_menuLinker != null)
				Linkers.Remove(_menuLinker);
		}

		private void DeleteTable_Click(object sender, EventArgs e)
		{
			PhysicsTableFrame frame = ((MenuItem)sender).GetContextMenu().SourceControl as PhysicsTableFrame;
			if (frame == null)
				return;
			if (!BizDAEContext.Current.BeCurrentProject(((IXmlFormatter)frame.TableRef).SecDevProjectNo))
			{
				MessageBox.Show(string.Format("物理表引用'{0}'不允许在当前项目中被删除！", frame.TableRef.Alias), "错误提示框",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// the frame removes itself when the entity reports the table gone
			_util.Entity.BaseSetting.RemoveTable(frame.TableRef);
		}
	}
}
