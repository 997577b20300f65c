/*
 * Sets the contract for a frame that holds a list of IDataItem entries. Subclasses supply storage
 * and lookup: count, index and name access, insert, remove and contains. The base class builds
 * append, bulk add, remove-by-index and clear from those, so subclass checks apply to every path.
 * Scroll and selection changes reach listeners through the ItemsVScroll event. An item's screen
 * position comes from a virtual method that subclasses override.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 可用于显示数据的列表接口的框架,提供用于存放和管理数据项接口(IDataItem)
	/// </summary>
	public abstract class DataListFrame : InternalFrame
	{
		private System.ComponentModel.Container components;
		
        #region 属性
		
		/// <summary>
		/// 列表中数据项的数量
		/// </summary>
        public abstract int ItemCount { get; }
		
		/// <summary>
		/// 按索引返回列表项
		/// </summary>
		public abstract IDataItem this[int index] {get;}

		/// <summary>
		/// 按名称返回列表项
		/// </summary>
		public abstract IDataItem this[string name] {get;}
		#endregion		

		public DataListFrame()
		{
		}

		#region 公共方法
		/// <summary>
		/// 返回当前控件中的所有的数据项的集合
		/// </summary>
		/// <returns></returns>
		public abstract IDataItem[] GetAllItem();

		/// <summary>
		/// 将元素插入框架中的指定索引处。
		/// </summary>
		public abstract void Insert(int index, IDataItem item);

		/// <summary>
		/// 将实列从框架中删除
		/// </summary>
		public abstract void Remove(IDataItem item);

		/// <summary>
		/// 确定某个元素是否在列表框中。
		/// </summary>
		public abstract bool Contains(IDataItem item);

		#endregion

		#region 场所管理

		/// <summary>
		/// Backing delegate for ItemsVScroll. The synchronized accessors lock the instance, so adds
		/// and removes from different threads do not interleave.
		/// </summary>
		private ScrollEventHandler itemsVScroll;

        /// <summary>
        /// 返回指定项在屏幕中的位置
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
		public virtual Rectangle GetItemScreenRectange(IDataItem dataItem)
		{
            // Default for frames that cannot place items: an empty rectangle at 0,0.
            return new Rectangle();
		}

		/// <summary>
		/// 列表滚动或选择项变化时触发事件
		/// </summary>
		public event ScrollEventHandler ItemsVScroll
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add	{itemsVScroll+=value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove	{itemsVScroll-=value;}
		}

        /// <summary>
        /// 事件触发
        /// </summary>
        /// <param name="e"></param>
		protected virtual void OnItemsVScroll(ScrollEventArgs e)
		{
			// Raised only when at least one handler is attached.
			if (itemsVScroll != null) 
			{
				itemsVScroll(this, e);
			}
		}
		#endregion

		#region 自定义公用方法
		/// <summary>
		/// Appends by inserting at index ItemCount; with 3 items the new one goes to index 3.
		/// </summary>
		public void Add(IDataItem item)
		{
			Insert(ItemCount, item);
		}

		public void AddRange(IDataItem[] items)
		{
			// A null array is ignored. Items are added one at a time in array order, each through
			// the subclass's Insert.
			if (items == null)
			{
				return;
			}
			foreach(IDataItem item in items)
			{
				Add(item);
			}
		}

		public void RemoveAt(int index)
		{
			// Resolves the index to an item first, so removal goes through the subclass's Remove
			// and its checks.
			IDataItem removed = this[index];
			Remove(removed);
		}

		public void Clear()
		{
			// Removes from the end until empty: 3 items go at indexes 2, 1, then 0. An empty list
			// does nothing.
			while(ItemCount > 0)
			{
				RemoveAt(ItemCount - 1);
			}
		}
		#endregion

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
			// 
			// DataListFrame
			// 
			this.Name = "DataListFrame";
			this.Size = new System.Drawing.Size(130, 164);
		}
		#endregion
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
