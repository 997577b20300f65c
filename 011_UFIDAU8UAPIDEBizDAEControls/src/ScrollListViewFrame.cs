/*
 * Implements the data list frame with one ScrollListView that fills the frame with a 2-pixel
 * margin. The list has a single headerless column stretched to its width. Only ScrollListViewItem
 * entries are accepted. Dragging an item onto an item in a different frame's list creates a
 * FrameLinker between them and registers it with the parent FrameLinkPanel when there is one.
 * Scrolling and selection changes are both reported through ItemsVScroll, and
 * GetItemScreenRectange turns an item into a screen line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 拥有ListView作为子控件的列表框
	/// </summary>
	public class ScrollListViewFrame : DataListFrame
	{
		#region Member Scope

		/// <summary>
		/// The hosted list. CheckBox, AllowDrop and ItemCount all read or write it, so it must
		/// exist before any of them is used.
		/// </summary>
		protected internal   ScrollListView lvItems;


		#region Public Property
		public bool CheckBox
		{
			get{return lvItems.CheckBoxes;}
			set{lvItems.CheckBoxes = value;}
		}

		public override bool AllowDrop
		{
			get {return lvItems.AllowDrop;}
			set {lvItems.AllowDrop = value;}
		}
		
		public override int ItemCount{get{return lvItems.Items.Count;}}

		/// <summary> 
		/// 获取指定项
		/// </summary>
		public override IDataItem this[int index]
		{
			get
			{
				return lvItems.Items[index] as IDataItem;
			}
		}

		/// <summary> 
		/// 获取指定的项
		/// </summary>
		public override IDataItem this[string name]
		{
			get
			{
				// Key lookup on the list items; the result is null when no item has that key or
				// the item is not an IDataItem.
				return lvItems.Items[name] as IDataItem;
			}
		}

		#endregion

		#endregion

		#region Method Scope

		#region Constructor
		public ScrollListViewFrame()
		{
			InitListBox();
			// Must follow InitListBox, because the AllowDrop override writes to lvItems.
			this.AllowDrop = true;
		}
		#endregion

		#region Initialize Methods
		private void InitListBox()
		{
			this.lvItems = new ScrollListView();
			this.SuspendLayout();

			//
			// lvItems
			// 
			Rectangle rect = this.ClientRectangle;
			this.lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// Leaves a 2-pixel margin on each side: a client area of 100x80 gives the list
			// position 2,2 and size 96x76.
			this.lvItems.Location = new System.Drawing.Point(rect.X+2, rect.Y+2);
			this.lvItems.Name = "lvItems";
			this.lvItems.Size = new System.Drawing.Size(rect.Width-4, rect.Height-4);
			this.lvItems.TabIndex = 0;
			this.lvItems.View = System.Windows.Forms.View.Details;
			this.lvItems.HeaderStyle = ColumnHeaderStyle.None;
			// One column with no header shown, widened to the list's client width so it fills each
			// row.
			this.lvItems.Columns.Add("列名称", 1000, HorizontalAlignment.Left);	
			this.lvItems.Columns[0].Width = this.lvItems.ClientRectangle.Size.Width;
			this.lvItems.GridLines = true;			
			
			this.lvItems.CheckBoxes = true;
			this.lvItems.Scrollable = true;
			this.lvItems.GridLines = false;
			this.lvItems.AllowDrop = true;
			this.lvItems.HideSelection = false;
			this.lvItems.MultiSelect = true;

			this.lvItems.MouseMove += new System.Windows.Forms.MouseEventHandler(lvItems_MouseMove);
			this.lvItems.DragDrop += new DragEventHandler(lvItems_DragDrop);
			this.lvItems.DragEnter += new DragEventHandler(lvItems_DragEnter);
			this.lvItems.DragOver += new DragEventHandler(lvItems_DragOver);

			this.lvItems.VScroll += new ScrollEventHandler(this.lvItems_VScroll);
			this.lvItems.SelectedIndexChanged += new EventHandler(this.lvItems_SelectedIndexChanged);
			this.lvItems.ContextMenu = null;


			//
			// ScrollListViewFrame
			//
			this.Controls.Add(this.lvItems);
			this.Size = new System.Drawing.Size(294, 236);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			//根据分组框的大小调整listview的列
			if(lvItems.Columns[0].Width != lvItems.ClientRectangle.Width)
			{
				// Written only when it differs from the list's client width.
				lvItems.Columns[0].Width = lvItems.ClientRectangle.Width;
			}
		}

		#region Overrides

		/// <summary>
		/// Links the dragged item to the drop target. Outside a FrameLinkPanel the linker is still
		/// returned but is not registered anywhere.
		/// </summary>
		protected virtual FrameLinker AddLinker(IDataItem starter, IDataItem ender)
		{
			FrameLinker linker = new FrameLinker();
			linker.Starter = starter;
			linker.Ender = ender;
			FrameLinkPanel panel = this.Parent as FrameLinkPanel;
			if(panel != null)
			{
				panel.Linkers.Add(linker);
			}

			return linker;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// Repeats InitListBox's layout for the new size before the base raises SizeChanged.
			Rectangle rect = this.ClientRectangle;
			this.lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvItems.Location = new System.Drawing.Point(rect.X+2, rect.Y+2);
			this.lvItems.Size = new System.Drawing.Size(rect.Width-4, rect.Height-4);
			this.lvItems.Columns[0].Width = this.lvItems.ClientRectangle.Size.Width;
			
			base.OnSizeChanged (e);
		}

        /// <summary>
        /// 得到指定元数据项在屏幕中的超矩形范围
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
		public override Rectangle GetItemScreenRectange(IDataItem dataItem)
		{
			// Null and non-ScrollListViewItem arguments throw rather than returning an empty
			// rectangle.
			if(dataItem == null)
			{
				throw new NullReferenceException("the Parameter of ScrollListViewFrame.GetItemScreenRectange is null!");
			}

			if(!(dataItem is ScrollListViewItem))
			{
				throw new NotSupportedException( string.Format("ScrollListViewFrame not support '{0}'!", dataItem.GetType().Name) );
			}
			
			ScrollListViewItem item = dataItem as ScrollListViewItem;
			if(item == null)
			{
				return new Rectangle();
			}


			// x is the item's vertical midpoint in list coordinates: Y 40 and Height 16 give 48.
			// Past the frame's client height the point is pinned to the frame's bottom row; above
			// the top it sits 4 pixels above the list. The X of -Bounds.X-1 shifts it left by the
			// list's offset plus one pixel.
			int x = item.Bounds.Y+item.Bounds.Height/2;
			Point pt;
			if(x > this.ClientRectangle.Height)
			{//超过下界
				pt = this.PointToScreen(new Point(0, this.Height-1));
			}
			else if(x < 0)
			{//超过上界
				pt = this.lvItems.PointToScreen(new Point(-this.lvItems.Bounds.X-1, -4));
			}
			else
			{
				pt = this.lvItems.PointToScreen(new Point(-this.lvItems.Bounds.X-1, x) );
			}
			
			// A zero-height line as wide as the frame, starting at that screen point.
			return new Rectangle(pt.X, pt.Y, this.Width, 0);
		}

		/// <summary>
		/// 返回框架中的所有条目
		/// </summary>
		/// <returns></returns>
		public override IDataItem[] GetAllItem()		
		{
			// The result is a new array sized to the current count, so later inserts or removals
			// do not change it.
			IDataItem[] dataItems = new IDataItem[this.lvItems.Items.Count];
			this.lvItems.Items.CopyTo(dataItems, 0);
			return dataItems;
		}

		/// <summary>
		/// 插入数据项目
		/// </summary>
		/// <param name="index"></param>
		/// <param name="item"></param>
		public override void Insert(int index, IDataItem item)		
		{
			// Insert, Remove and Contains share these checks. Null throws NullReferenceException
			// and any other IDataItem type throws NotSupportedException, so these methods pass
			// only ScrollListViewItem entries to the list.
			if(item == null)
			{
				throw new NullReferenceException("the Parameter of ScrollListViewFrame.Insert is null!");
			}

			if(!(item is ScrollListViewItem) )
			{
				throw new NotSupportedException( string.Format("ScrollListViewFrame not support '{0}'!", item.GetType().Name) );
			}
			this.lvItems.Items.Insert(index, (ScrollListViewItem)item);
		}

		public override void Remove(IDataItem item)
		{
			if(item == null)
			{
				throw new NullReferenceException("the Parameter of ScrollListViewFrame.Remove is null!");
			}

			if(!(item is ScrollListViewItem) )
			{
				throw new NotSupportedException( string.Format("ScrollListViewFrame not support '{0}'!", item.GetType().Name) );
			}

			this.lvItems.Items.Remove((ScrollListViewItem)item);
		}

		public override bool Contains(IDataItem item)
		{
			if(item == null)
			{
				throw new NullReferenceException("the Parameter of ScrollListViewFrame.Contains is null!");
			}

			if(!(item is ScrollListViewItem) )
			{
				throw new NotSupportedException( string.Format("ScrollListViewFrame not support '{0}'!", item.GetType().Name) );
			}
			return this.lvItems.Items.Contains((ScrollListViewItem)item);
		}
		#endregion

		#region Event Handlers

		private void lvItems_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				//如果不是鼠标左键按下，直接返回
				if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				{
					return;
				}

				//当前鼠标移动到指定项之上，开始进行数据项的拖放
				ListViewItem item = this.lvItems.GetItemAt(e.X, e.Y);
				// Items with no Tag cannot be dragged.
				if (item == null || item.Tag == null)
				{
					return;
				}
				// The item itself is the drag data, and the drop handlers read it back by the
				// ScrollListViewItem type name. Any exception here is ignored.
				this.DoDragDrop(item, DragDropEffects.All);
			}
			catch{}
		}

        /// <summary>
        /// 表项拖拽后执行的操作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void lvItems_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				ScrollListViewItem starter = (ScrollListViewItem)e.Data.GetData("UFIDA.U8.UAP.IDE.BizDAE.Controls.ScrollListViewItem");
				// A link is made only when the dragged item came from another list and the pointer
				// is over an item of this one. The drop's screen coordinates are converted to list
				// coordinates first.
				if (starter != null && starter.ListView != this.lvItems)
				{
					Point pt = this.lvItems.PointToClient(new Point(e.X, e.Y));
					ScrollListViewItem ender = (ScrollListViewItem)this.lvItems.GetItemAt(pt.X, pt.Y);
					if (ender != null)
					{				
						AddLinker(starter, ender);			    
					}
				}			
				// Reset after handling, so the source's DoDragDrop reports no effect.
				e.Effect = DragDropEffects.None;
			}
			catch(Exception err)
			{
				MessageBox.Show("添加失败，具体的错误信息为：\r\n" + err.ToString(), "错误信息提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void lvItems_DragEnter(object sender, DragEventArgs e)
		{
			// Copy is offered only for items dragged from a different list.
			ListViewItem starter = (ListViewItem)e.Data.GetData("UFIDA.U8.UAP.IDE.BizDAE.Controls.ScrollListViewItem");
			if (starter != null && starter.ListView != this.lvItems)
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void lvItems_DragOver(object sender, DragEventArgs e)
		{
			// The item under the pointer is selected to mark the drop target. Over empty space, or
			// over the source's own list, the effect is None.
			ListViewItem starter = (ListViewItem)e.Data.GetData("UFIDA.U8.UAP.IDE.BizDAE.Controls.ScrollListViewItem");
			if (starter != null && starter.ListView != this.lvItems)
			{
				Point pt = this.lvItems.PointToClient(new Point(e.X, e.Y));
				ScrollListViewItem ender = this.lvItems.GetItemAt(pt.X, pt.Y) as ScrollListViewItem;
				if (ender != null)
				{
					e.Effect = DragDropEffects.Copy;
					if (!ender.Selected)
					{
						ender.Selected = true;
					}
					return;
				}
			}

			e.Effect = DragDropEffects.None;
		}

		private void lvItems_VScroll(object sender, ScrollEventArgs e)
		{
			OnItemsVScroll(e);
		}

		private void lvItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A selection change is reported as EndScroll with values 0, so ItemsVScroll listeners
			// also react to it.
			OnItemsVScroll(new ScrollEventArgs(ScrollEventType.EndScroll, 0, 0));
		}

		#endregion
	}
}
