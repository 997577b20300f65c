/*
 * Models one reason row of a work-hour note, which holds totals for a reason code and owns the
 * detail rows that share its WorkHrReasonDId, along with its typed collection and enumerator.
 * Getters read the typed data row, setters write through _SetProperty, and a non-null ReasonCode
 * is validated through BRReferenceBEChecker. The collection writes its WorkHrSumId onto new rows
 * and treats the reason code as a key: two rows with the same code, with null counted as empty,
 * make both ChkDup methods throw UFBusinessException.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS;
using SelsaRo.U8.BAS.BE;


using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BFDispatcher.BFDiscriptors;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.Common;

using SelsaRo.U8.WELNOREN.BR;

namespace SelsaRo.U8.SF.BE{
/// <summary>
///  生产订单标识批注
/// </summary>
		[Serializable]
    	    [WELNORENSortSeq()]
	public class WorkhrNoteReason : BusinessRowItem
	{
				/// <summary>
		/// WorkhrNoteReason对象构造函数
		/// </summary>
		public WorkhrNoteReason(WorkHrNoteDs.WorkhrNoteReasonRow data)
			:base(data)
		{
			__dataSource = data;

		}
		
		private WorkHrNoteDs.WorkhrNoteReasonRow __dataSource;


	      /// <summary>
      /// 工时批注原因ID
      /// <summary>
		public int WorkHrReasonDId
		{
			// There is no setter; the value comes from the row and is the key the detail view
			// filters on.
			get
			{
				return  __dataSource.WorkHrReasonDId;
			}
		}
	      /// <summary>
      /// 工时批注ＩＤ
      /// <summary>
		public int WorkHrSumId
		{
			get
			{
				return  __dataSource.WorkHrSumId;

			}
			set
			{
				this._SetProperty("WorkHrSumId",value);

			}
		}
	      /// <summary>
      /// 顺序号
      /// <summary>
		public int SortSeq
		{
			get
			{
				return  __dataSource.SortSeq;

			}
			set
			{
				this._SetProperty("SortSeq",value);

			}
		}



		    /// <summary>
      /// 合格量
      /// <summary>
		public decimal QualifiedQty
		{
			get
			{
				return  __dataSource.QualifiedQty;

			}
			set
			{
				this._SetProperty("QualifiedQty",value);

			}
		}
	  
	   


		    /// <summary>
      /// 废品量
      /// <summary>
		public decimal ScrapQty
		{
			get
			{
				return  __dataSource.ScrapQty;

			}
			set
			{
				this._SetProperty("ScrapQty",value);

			}
		}
	  
		    /// <summary>
      /// 拒收量
      /// <summary>
		public decimal RefusedQty
		{
			get
			{
				return  __dataSource.RefusedQty;

			}
			set
			{
				this._SetProperty("RefusedQty",value);

			}
		}
	  
    


		    /// <summary>
      /// 合计时长
      /// <summary>
		public decimal WorkHr
		{
			get
			{
				return  __dataSource.WorkHr;

			}
			set
			{
				this._SetProperty("WorkHr",value);

			}
		}
	  
	   	


      //伸展用户自定义属性
      /// <summary>
      /// 伸展用户自定义属性
      /// </summary>		
			public UserDefinedItems UserDefinedItem
			{

				get
				{
					UserDefinedItems item = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
					if (object.Equals(item,null))
					{
						item = (UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
					}
					return item;
				}
			}
			
			private void __PrepareDirectItemDataSource_UserDefinedItem(out System.Object objName, out string[] cols)
			{
				objName = "UserDefinedItem";
				cols = null;
			}
			
		
		    /// <summary>
      /// 原因编码
      /// <summary>
		public string ReasonCode
		{
			get
			{
				return  __dataSource.ReasonCode;

			}
			set
			{
				this._SetProperty("ReasonCode",value);

			}
		}
	  		/// <summary>
		///  原因编码 外键属性
		/// </summary>
		public SelsaRo.U8.BAS.BE.ReasonRefItem Reason
		{
			get
			{
				// A null ReasonCode yields null; otherwise the reason is looked up in
				// ReasonRef.Instance by its code.
				if (__dataSource.IsReasonCodeNull())
				{
					return null;
				}
				return ReasonRef.Instance[__dataSource.ReasonCode];

			}
		}
	  

		//内部集合
			public WorkHrNoteDetailCollection WorkHrNoteDetails
			{
				get
				{
                // When the framework holds no collection under this name yet, one is created
                // through _CreateInnerDataItem and returned.
                WorkHrNoteDetailCollection coll = (WorkHrNoteDetailCollection)this._GetInnerDataItem("WorkHrNoteDetails");
					if (object.Equals(coll,null))
					{
						coll = (WorkHrNoteDetailCollection)this._CreateInnerDataItem("WorkHrNoteDetails");
					}
					return coll;
				}
			}
			
			/// <summary>
			/// Builds the detail view over the WorkhrNoteDetail table of the same DataSet, taking
			/// current rows whose WorkHrReasonDId equals this row's id, sorted by SortSeq. For
			/// example, id 12 yields the filter "WorkHrReasonDId=12" and the name
			/// "WorkHrNoteDetails_12"; param carries the same id.
			/// </summary>
			private void __PrepareInnerItemDataSource_WorkHrNoteDetails(out System.Object objName, out System.Data.DataView dv, out System.Object[] param)
			{
				string filterStr = this.WorkHrReasonDId.ToString();
				DataTable dt = this._DataSource.Table.DataSet.Tables["WorkhrNoteDetail"];
				dv = new DataView(dt, "WorkHrReasonDId=" + filterStr , "SortSeq ASC", DataViewRowState.CurrentRows);
				objName = "WorkHrNoteDetails_" + filterStr;
				param = new object[] { this.WorkHrReasonDId };
			}

	
		/// <summary>
		/// A non-null code is checked by BRReferenceBEChecker.ReasonCheck, and a null code is
		/// accepted. Both cases return null, so no change args are produced.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyReasonCode( object oldVal, object newVal )
		{
			if( !this.IsPropertyNull( "ReasonCode" ) )
			{
				BRReferenceBEChecker.ReasonCheck(this.ReasonCode);
			}
			return null;
		}

	
}
/// <summary>
/// WorkhrNoteReasonCollection类
/// </summary>
	[Serializable]
	[WELNORENSortSeq( "SortSeq", "SelsaRo.U8.SF.BE.WorkhrNoteReasonCollection", 1, 1 )]
	
	public class WorkhrNoteReasonCollection : BusinessRowCollection, IEnumerable
	{
		/// <summary>
		/// Holds the WorkHrSumId given at construction; _SetDefaultValue writes it onto each new
		/// row after the base defaults are applied.
		/// </summary>
		private int __pkWorkHrSumId;
		/// <summary>
		/// Keeps the DataView that was also passed to the base constructor.
		/// </summary>
		private DataView __dv;

	    /// <summary>
	    /// 集合构造
        /// </summary>
		public WorkhrNoteReasonCollection(Object name,DataView data,int WorkHrSumId)
			:base(name, data)
		{
			__pkWorkHrSumId = WorkHrSumId;
			__dv = data;
		}
		
		
		
		/// <summary>
		/// 设置默认值
		/// </summary>		
		protected override void _SetDefaultValue(DataRow newRow)
		{
			base._SetDefaultValue(newRow);
			WorkHrNoteDs.WorkhrNoteReasonRow dr = ( WorkHrNoteDs.WorkhrNoteReasonRow )newRow;

			dr.WorkHrSumId = __pkWorkHrSumId;
		}
		/// <summary>
		/// WorkhrNoteReason对象 列表属性
		/// </summary>
        public WorkhrNoteReason this[int index] 
        {
            get
                {
                    IBusinessRowItemContainer indexer = this;
                    return (WorkhrNoteReason)indexer[index];
                }
        }

		/// <summary>
		/// WorkhrNoteReason对象 guid 属性
		/// </summary>	
		public WorkhrNoteReason this[ Guid id ] 
        {
            get
                {
                    IBusinessRowItemContainer indexer = this;
                    	return ( WorkhrNoteReason )indexer[ id ];
                }
        }	
		/// <summary>
		/// WorkhrNoteReason对象的插入操作
		/// </summary>
		public WorkhrNoteReason Insert(int index)
		{
			IBusinessRowItemContainer indexer = this;
			return (WorkhrNoteReason) indexer.Insert(index);
		}
		/// <summary>
		/// WorkhrNoteReason对象的获取枚举
		/// </summary>
		public new WorkhrNoteReasonEnumerator GetEnumerator()
		{
			return new WorkhrNoteReasonEnumerator(this);
		}
		
	
		/// <summary>
		/// Runs the single-item duplicate check for the changed row and returns null, producing no
		/// change args.
		/// </summary>
		private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_ReasonCode(SelsaRo.U8.Framework.BE.BusinessRowItem item, SelsaRo.U8.Framework.BE.ItemChangeEventArgs  args)
		{
			WorkhrNoteReason myItem = ( WorkhrNoteReason )item;
			
            this.ChkDup(myItem);

			return null;
		}

		
		/// <summary>
		/// Compares obj's code against every row other than obj itself, treating null as an empty
		/// string. So a null code clashes with another null code or with a non-null empty code. For
		/// example, rows [A, null, obj with null] throw, while rows [A, B, obj with C] pass.
		/// </summary>
		private void ChkDup(WorkhrNoteReason obj)
		{
			string strCmpKey;
            string strCompText = "";
            if (!obj.IsPropertyNull("ReasonCode"))
            {
                strCompText = obj.ReasonCode;
            }

			for (int i = 0; i < this.Count; i++)
			{

                strCmpKey = "";
                if (!this[i].IsPropertyNull("ReasonCode"))
                {
                    strCmpKey = this[i].ReasonCode;
                }

				if ((this[i] != obj && strCmpKey == strCompText))
				{
                    // The exception carries only the resource message, not the code that clashed.
                    CResource csfunc_loc__rl = CResource.CreateResource("U8.SFC.1014129");                              
					throw new UFBusinessException(csfunc_loc__rl);
				    
				}
			}
		}
		
		/// <summary>
		/// WorkhrNoteReason 检查重复
		/// </summary>
		public void ChkDup()
		{

                string strCmpKey;
                string strCompText;
			// Checks each pair once: the inner loop starts at i and skips the item itself, so n
			// rows take about n*n/2 comparisons. For example, codes [null, A, null] throw when i
			// is 0 and j is 2.
			for (int i = 0; i < this.Count; i++)
			{
                WorkhrNoteReason curItem = this[i];
                strCompText = "";
                if (!curItem.IsPropertyNull("ReasonCode"))
                {
                    strCompText = curItem.ReasonCode;
                }
				for (int j = i; j < this.Count; j++)
				{
                    strCmpKey = "";
                    if (!this[j].IsPropertyNull("ReasonCode"))
                    {
                        strCmpKey = this[j].ReasonCode;
                    }
					if ((this[j] != curItem && strCmpKey == strCompText))
					{
						CResource csfunc_loc__rl = CResource.CreateResource("U8.SFC.1014129");                              
                        throw new UFBusinessException(csfunc_loc__rl);
                    
					}
				}
			}
		}
	}
/// <summary>
/// WorkhrNoteReasonCollection 枚举
/// </summary>
public class WorkhrNoteReasonEnumerator : BusinessRowCollectionEnumerator, IEnumerator
{
	/// <summary>
	/// 构造函数
	/// </summary>
	public WorkhrNoteReasonEnumerator( WorkhrNoteReasonCollection coll )
		:base(coll)
	{
	}
	/// <summary>
	/// 当前WorkhrNoteReason
	/// </summary>
	public new WorkhrNoteReason Current 
	{
		get
		{
			// Returns the item at the base enumerator's current index through the typed indexer.
			WorkhrNoteReasonCollection curColl = ( WorkhrNoteReasonCollection )this._coll;
			return curColl[this._nIndex];
		}
	}
	///<summary>
	/// Gets the current element in the collection.
	///</summary>
	object IEnumerator.Current
	{
		get
		{
			// Non-generic access returns the same typed item.
			return this.Current;
		}
	}
}
}
