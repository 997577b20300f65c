/*
 * Holds an item type's code, name, end flag, source number and stamp as plain settable properties.
 * It serves ISortItem consumers through SortItemCode and SortItemName, which read ItemTypeCode and
 * ItemTypeName on every access.
 */
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for ItemType.
	/// </summary>
	public class ItemType :ISortItem
	{
		#region cItemTypeCode属性
		private string mItemTypeCode;
		public string ItemTypeCode
		{
			get
			{
				return mItemTypeCode;
			}
			set
			{
				mItemTypeCode = value;
			}
		}
		#endregion

		#region cItemTypeName属性
		private string mItemTypeName;
		public string ItemTypeName
		{
			get
			{
				return mItemTypeName;
			}
			set
			{
				mItemTypeName = value;
			}
		}
		#endregion

		#region bEnd属性
		private bool mEnd;
		public bool End
		{
			get
			{
				return mEnd;
			}
			set
			{
				mEnd = value;
			}
		}
		#endregion

		#region nSource属性
		private int mSource;
		public int Source
		{
			get
			{
				return mSource;
			}
			set
			{
				mSource = value;
			}
		}
		#endregion

		#region cStamp
		private string mStamp;
		public string Stamp
		{
			get
			{
				return mStamp;
			}
			set
			{
				mStamp = value;
			}
		}
		#endregion

		#region ISortItem 成员

		/// <summary>
		/// Read-only view of ItemTypeCode with no field of its own, so code that uses the ISortItem
		/// members sees any later change to the code at once.
		/// </summary>
		public string SortItemCode
		{
			get
			{
				return ItemTypeCode;
			}
		}

		public string SortItemName
		{
			get
			{
				return ItemTypeName;
			}
		}
		#endregion

	}
}
