/*
 * Serializable record for an item: code, name, type, group, end flag, source, stamp, form
 * reference, foreign currency and code grade. Through ISortItem it exposes its code and name to
 * sorting code.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable]
	public class Item:ISortItem
	{
		private string mItemCode;
		private string mItemName;
		private string mItemTypeCode;
		/// <summary>
		/// ItemGroupCode, FormRef and ForeignCurrency start as empty strings. ItemCode, ItemName,
		/// ItemTypeCode, Stamp and CodeGrade stay null until they are set.
		/// </summary>
		private string mItemGroupCode="";
		private bool mEnd;
		private int mSource;
		private string mStamp;
		private string mFormRef="";
		private string cForeignCurrency="";

		private string mCodeGrade;
		public Item()
		{
		}

		public string ItemCode
		{
			get{return mItemCode;}
			set{mItemCode = value;}
		}

		public string ItemName
		{
			get{return mItemName;}
			set{mItemName = value;}
		}

		public string ItemTypeCode
		{
			get{return mItemTypeCode;}
			set{mItemTypeCode = value;}
		}

		public bool End
		{
			get{return mEnd;}
			set{mEnd = value;}
		}
		public int Source
		{
			get{ return mSource;}
			set{ mSource = value;}
		}
		public string Stamp
		{
			get{ return mStamp;}
			set{ mStamp = value;}
		}
		public string ItemGroupCode
		{
			get{ return mItemGroupCode;}
			set{ mItemGroupCode = value;}
		}
		public string FormRef
		{
			get{ return mFormRef;}
			set{ mFormRef = value;}
		}
		public string ForeignCurrency
		{
			get{ return cForeignCurrency;}
			set{ cForeignCurrency = value;}
		}
		public string CodeGrade
		{
			get{ return mCodeGrade;}
			set{ mCodeGrade = value;}
		}
		#region ISortItem 成员

		/// <summary>
		/// These are read-only views of ItemCode and ItemName, so a change to either property shows
		/// here at once.
		/// </summary>
		public string SortItemCode
		{
			get
			{
				return this.ItemCode;
			}
		}

		public string SortItemName
		{
			get
			{
				return this.ItemName;
			}
		}

		#endregion
	}
}
