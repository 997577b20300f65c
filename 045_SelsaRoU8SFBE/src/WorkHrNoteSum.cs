/*
 * Models one work-hour note summary row and its child reason rows, along with the typed collection
 * and enumerator for such rows. Getters read the typed data row directly, setters write through
 * _SetProperty, and the __CheckProperty methods validate the unit code, the change rate and the
 * routing line value. __GetMoRoutingShiftData rebuilds the children from a routing line's shifts
 * as a single reason row with one detail per shift. GetWorkhrNoteReasons later regroups the
 * amounts of those details into one reason row per reason code. The collection writes its WorkHrId
 * onto new rows in _SetDefaultValue, and CheckStructureIntegrity and _CheckCoherence reject
 * duplicate reason codes among the children.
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
	public class WorkHrNoteSum : BusinessRowItem
	{
				/// <summary>
		/// WorkHrNoteSum对象构造函数
		/// </summary>
		public WorkHrNoteSum(WorkHrNoteDs.WorkhrNoteSumRow data)
			:base(data)
		{
			// Getters in this class read this typed row directly, while every setter writes
			// through _SetProperty instead.
			__dataSource = data;

		}
		
		private WorkHrNoteDs.WorkhrNoteSumRow __dataSource;


	      /// <summary>
      /// 工时批注ＩＤ
      /// <summary>
		public int WorkHrSumId
		{
			// There is no setter, so the value comes only from the row; it is also the key that
			// filters the child reason view.
			get
			{
				return  __dataSource.WorkHrSumId;
			}
		}
	      /// <summary>
      /// 工时批注ID
      /// <summary>
		public int WorkHrId
		{
			get
			{
				return  __dataSource.WorkHrId;

			}
			set
			{
				this._SetProperty("WorkHrId",value);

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
      /// 工序行ID
      /// <summary>
		public int MoRoutingDId
		{
			get
			{
				return  __dataSource.MoRoutingDId;

			}
			set
			{
				this._SetProperty("MoRoutingDId",value);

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
					// When the framework holds no item under this name yet, one is created through
					// _CreateDirectDataItem and returned.
					UserDefinedItems item = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
					if (object.Equals(item,null))
					{
						item = (UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
					}
					return item;
				}
			}
			
			/// <summary>
			/// Gives the same item name the getter uses; cols is left null.
			/// </summary>
			private void __PrepareDirectItemDataSource_UserDefinedItem(out System.Object objName, out string[] cols)
			{
				objName = "UserDefinedItem";
				cols = null;
			}
			
		//内部集合
			public WorkhrNoteReasonCollection WorkhrNoteReasons
			{
				get
				{
                WorkhrNoteReasonCollection coll = (WorkhrNoteReasonCollection)this._GetInnerDataItem("WorkhrNoteReasons");
					if (object.Equals(coll,null))
					{
						coll = (WorkhrNoteReasonCollection)this._CreateInnerDataItem("WorkhrNoteReasons");
					}
					return coll;
				}
			}
			
			/// <summary>
			/// Builds the child view from the WorkhrNoteReason table of the same DataSet, taking
			/// current rows whose WorkHrSumId equals this row's id, sorted by SortSeq. For example,
			/// WorkHrSumId 7 gives the filter "WorkHrSumId=7" and the name "WorkhrNoteReasons_7",
			/// so each summary row has its own named collection. param carries the id, which
			/// matches the WorkHrSumId parameter of the WorkhrNoteReasonCollection constructor.
			/// </summary>
			private void __PrepareInnerItemDataSource_WorkhrNoteReasons(out System.Object objName, out System.Data.DataView dv, out System.Object[] param)
			{
				string filterStr = this.WorkHrSumId.ToString();
				DataTable dt = this._DataSource.Table.DataSet.Tables["WorkhrNoteReason"];
				dv = new DataView(dt, "WorkHrSumId=" + filterStr , "SortSeq ASC", DataViewRowState.CurrentRows);
				objName = "WorkhrNoteReasons_" + filterStr;
				param = new object[] { this.WorkHrSumId };
			}

	
		    /// <summary>
      /// 计量单位编码
				/// </summary>
		public string OpUnitCode
		{
			get
			{
				// OpUnitCode is backed by the AuxUnitCode column, so its validation runs in
				// __CheckPropertyAuxUnitCode rather than under its own name.
				return __dataSource.AuxUnitCode;
			}
			set
			{
				this._SetProperty("AuxUnitCode", value);

			}
		}

		/// <summary>
		/// 计量单位编码 外键对应业务实体
		/// </summary>
		public SelsaRo.U8.BAS.BE.MetricUnitRefItem ComMetricUnit
		{
			get
			{
				// A null AuxUnitCode yields null with no lookup; otherwise the unit comes from
				// MetricUnitRef.Instance, indexed by the code.
				if (__dataSource.IsAuxUnitCodeNull())
				{
					return null;
				}
				return MetricUnitRef.Instance[__dataSource.AuxUnitCode];
			}
		}
		    /// <summary>
      /// 換算率
				/// </summary>
		public decimal ChangeRate
		{
			get
			{
				return __dataSource.ChangeRate;
			}
			set
			{
				this._SetProperty("ChangeRate", value);

			}
		}

		    /// <summary>
      /// 单位定额数量
				/// </summary>
		public decimal PerWorkHr
		{
			get
			{
				return __dataSource.PerWorkHr;
			}
			set
			{
				this._SetProperty("PerWorkHr", value);

			}
		}

		    /// <summary>
      /// 备注
				/// </summary>
		public string Remark
		{
			get
			{
				return __dataSource.Remark;
			}
			set
			{
				this._SetProperty("Remark", value);

			}
		}


		public void SetMoRoutingDId(int moRoutingDId)
		{
			// Any id below 1, such as 0 or -5, sets the column to null rather than storing the
			// value.
			if(moRoutingDId < 1)
			{
				this.SetPropertyNull("MoRoutingDId");
				return ;
			}
			this._SetProperty("MoRoutingDId",moRoutingDId);
		}

		/// <summary>
		/// Resolves the routing line id from the order line and the operation sequence, and throws
		/// CheckException -1014013 when the result is below 1. It then stores the id and copies
		/// user-defined entries from that line. moRoutingId must name the routing that contains the
		/// resolved line, because __getUserDefinedItem reloads that routing to find the line again.
		/// </summary>
		public void SetMoRoutingDId(int moDId,string opSeq, int moRoutingId)
		{
			// 通过MoDId和opSeq取得MoRoutingDId
			int tmpMoRoutingDId = SFExecutor.BFMoRouting_GetDIdByOpSeq(moDId,opSeq,this);
			if (tmpMoRoutingDId < 1)
			{
				  throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1014013,this,
				CResource.CreateResource("U8.SFC.1014013"));

			}
			this._SetProperty("MoRoutingDId",tmpMoRoutingDId);
			 __getUserDefinedItem(moRoutingId,tmpMoRoutingDId);
		}

		   
				/// <summary>
				/// Returns no change args while the column is null, for example after
				/// SetMoRoutingDId(0); otherwise the args carry only the old value under the column
				/// name.
				/// </summary>
				private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyMoRoutingDId( object oldVal, object newVal )
		{
			if (this.IsPropertyNull("MoRoutingDId"))
			{
				return null;
			}
		  SelsaRo.U8.Framework.BE.ItemChangeEventArgs args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("MoRoutingDId");
			  			 args.OldData["MoRoutingDId"] = oldVal;
			 return args;
		}	
		
		/// <summary>
		/// Skips validation when AuxUnitCode is null. Otherwise OpUnitCode must exist as a metric
		/// unit, or CheckException -1019918 is thrown with the code as the message argument. The
		/// returned args carry both the old and the new value.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyAuxUnitCode( object oldVal, object newVal )
		{
			if (this.IsPropertyNull("AuxUnitCode"))
			{
				return null;
			}
			this.__CheckOpUnitCode(this.OpUnitCode);

			SelsaRo.U8.Framework.BE.ItemChangeEventArgs args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("AuxUnitCode" );
   			args.OldData["AuxUnitCode"] = oldVal;
   			args.NewData["AuxUnitCode"] = newVal;
 			return args;
		}	
		
		
		private void __CheckOpUnitCode(string opunitcode)
		{
             if (!BASExecutor.BFMetricUnit_IsCodeExist(opunitcode,this))
                 {
                   throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019918,this,
                   CResource.CreateResource("U8.BAS.1019918", new object[] { opunitcode }));
                 }
		}
		
		/// <summary>
		/// A null ChangeRate passes unchecked. A set value must be positive, so 0 or -1.5 throw
		/// while 0.5 passes. Unlike the unit check, the args record only the old value.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyChangeRate( object oldVal, object newVal )
		{
			if (this.IsPropertyNull("ChangeRate"))
			{
				return null;
			}
			this.__CheckChangeRate();
			
			SelsaRo.U8.Framework.BE.ItemChangeEventArgs args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("ChangeRate" );
   			args.OldData["ChangeRate"] = oldVal;
 			return args;
		}

		private void __CheckChangeRate()
		{
			if(this.ChangeRate <= 0)
			{
				throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1019942,this,
					CResource.CreateResource("U8.BAS.1019942"));
			}
		}
	
	    /// <summary>
		/// 根据工序行取得对应班次的数据
		/// </summary>
		/// <param name="morid">工艺路线ID</param>
		/// <param name="mordid">工序行ID</param>
		public void __GetMoRoutingShiftData(int morid,int mordid)
		{
			// Loads the whole routing morid with its details and picks the line whose id is
			// mordid; that line's MoRoutingDShifts drive the rebuild below.
			MoRoutingDs ds = SFExecutor.BFMoRouting_LoadData("LoadById",morid,SFBFLoadOption.MoRoutingDetailLoadOption,this);
			MoRouting mor = new MoRouting(ds);
			int index = mor.MoRoutingDetails.GetIndexByid(mordid);
			MoRoutingDetail morDetail = mor.MoRoutingDetails[index];
			
		    //删除当前表头带着的所有班次信息（表体中）
			int om = this.WorkhrNoteReasons.Count;
            IBusinessRowItemContainer vi1 = this.WorkhrNoteReasons;
            // Walks from the last index to the first, so each Remove leaves the lower indexes
            // valid. At index 0, the details under the first reason row are removed last-first
            // before the row itself; later rows are removed here without touching their details.
            for (int od = (om - 1); (od >= 0); od = (od - 1))
            {
                if ((od == 0))
                {
                    int ie = this.WorkhrNoteReasons[0].WorkHrNoteDetails.Count;
                    IBusinessRowItemContainer ef = this.WorkhrNoteReasons[0].WorkHrNoteDetails;
                    for (int he = (ie - 1); (he >= 0); he = (he - 1))
                    {
                        ef.Remove(he);
                    }
                }
                vi1.Remove(od);
			}

            //根据工序的班次重新生成表体
			WorkHrNoteDetail ocWorkHrNoteDetail =null;
            int mordsh = morDetail.MoRoutingDShifts.Count;

            // With at least one shift, one reason row is added at index 0 to hold the details.
            if (mordsh > 0)
            {
                vi1.Insert(0);
            }

            // Each shift becomes one detail under the reason row at index 0, in shift order, so 3
            // shifts give details 0, 1 and 2. MoRoutingShiftId, WorkShiftId, EmployCode and EQId
            // are copied with nulls kept as nulls, amounts and hours start at zero, and each
            // detail takes the row's WorkHrReasonDId. With zero shifts, the summary is left with
            // no reason rows.
            for (int ci = 0; (ci < mordsh); ci++)
            {
                this.WorkhrNoteReasons[0].WorkHrSumId = this.WorkHrSumId;

                IBusinessRowItemContainer dc = this.WorkhrNoteReasons[0].WorkHrNoteDetails;
                dc.Insert(ci);
                ocWorkHrNoteDetail = this.WorkhrNoteReasons[0].WorkHrNoteDetails[ci];
                ocWorkHrNoteDetail.MoRoutingShiftId = morDetail.MoRoutingDShifts[ci].MoRoutingShiftId;
                if (morDetail.MoRoutingDShifts[ci].IsPropertyNull("WorkShiftId"))
                {
                    ocWorkHrNoteDetail.SetPropertyNull("WorkShiftId");
                }
                else
                {
                    ocWorkHrNoteDetail.WorkShiftId = morDetail.MoRoutingDShifts[ci].WorkShiftId;
                }
                if (morDetail.MoRoutingDShifts[ci].IsPropertyNull("EmployCode"))
                {
                    ocWorkHrNoteDetail.SetPropertyNull("EmployCode");
                }
                else
                {
                    ocWorkHrNoteDetail.EmployCode = morDetail.MoRoutingDShifts[ci].EmployCode;
                }
                if (morDetail.MoRoutingDShifts[ci].IsPropertyNull("EQId"))
                {
                    ocWorkHrNoteDetail.SetPropertyNull("EQId");
                }
                else
                {
                    ocWorkHrNoteDetail.EQId = morDetail.MoRoutingDShifts[ci].EQId;
                }
                ocWorkHrNoteDetail.QualifiedQty = 0;
                ocWorkHrNoteDetail.RefusedQty = 0;
                ocWorkHrNoteDetail.ScrapQty = 0;
                ocWorkHrNoteDetail.WorkHr = 0;
                ocWorkHrNoteDetail.WorkHrReasonDId = this.WorkhrNoteReasons[0].WorkHrReasonDId;
            }
		}

		/// <summary>
		/// An empty string matches the first row whose ReasonCode is null; any other code matches
		/// the first row holding exactly that code. A row with a non-null empty code is not matched
		/// by the empty search. With no match, the result is Count, one past the last index, which
		/// GetOrAddReasonIndex uses as the insert position.
		/// </summary>
		private int GetIdFromReasonCode(string reasoncode)
		{
			if(reasoncode =="")
			{
				for(int i = 0; i < this.WorkhrNoteReasons.Count; i++)
				{
                    if (this.WorkhrNoteReasons[i].IsPropertyNull("ReasonCode"))
                        return i;
				}
			}
			else
			{
				for (int i = 0; i < this.WorkhrNoteReasons.Count; i++)
				{
                    if (!this.WorkhrNoteReasons[i].IsPropertyNull("ReasonCode") && this.WorkhrNoteReasons[i].ReasonCode == reasoncode)
                        return i;
				}
			}
			return this.WorkhrNoteReasons.Count;
		}

		/// <summary>
		/// Returns the index of the matching row, or appends a new row with its four totals set to
		/// zero. For example, with 2 rows and no match, a row is inserted at index 2 and 2 is
		/// returned. Appending keeps row 0 and its details in place while GetWorkhrNoteReasons
		/// loops over them.
		/// </summary>
		private int GetOrAddReasonIndex(string reasoncode)
		{
			int idx = GetIdFromReasonCode(reasoncode);
			if (idx == this.WorkhrNoteReasons.Count)
			{
				IBusinessRowItemContainer rc = this.WorkhrNoteReasons;
				rc.Insert(idx);
				this.WorkhrNoteReasons[idx].QualifiedQty = 0;
				this.WorkhrNoteReasons[idx].RefusedQty = 0;
				this.WorkhrNoteReasons[idx].ScrapQty = 0;
				this.WorkhrNoteReasons[idx].WorkHr = 0;
			}
			return idx;
		}
	
       /// <summary>
     /// 根据批注明细按原因汇总批注记录
     /// </summary>
       public void GetWorkhrNoteReasons()
       {
            //删除当前表头带着的所有批注记录（表体中）
            if (this.WorkhrNoteReasons.Count < 1 || this.WorkhrNoteReasons[0].WorkHrNoteDetails.Count < 1)
               return;
            // Only the details under row 0 are read below, so that row is kept and every later row
            // is removed from last to first; the loop stops at index 1.
            int an = this.WorkhrNoteReasons.Count;
            IBusinessRowItemContainer ha1 = this.WorkhrNoteReasons;
            for (int va = (an - 1); (va > 0); va = (va - 1))
            {
               ha1.Remove(va);
            }
            // Row 0 restarts with zero totals and a null code, so it can take the first amount
            // whatever that amount's code is.
            this.WorkhrNoteReasons[0].QualifiedQty = 0;
            this.WorkhrNoteReasons[0].RefusedQty = 0;
            this.WorkhrNoteReasons[0].ScrapQty = 0;
            this.WorkhrNoteReasons[0].WorkHr = 0;
            this.WorkhrNoteReasons[0].SetPropertyNull("ReasonCode");
            WorkHrNoteDetail ei = null;
            string rs = "";
            bool ts = true;//是否第一种批注原因
            int cs = -1;
            // Each detail feeds up to four amounts in a fixed order (qualified, refused, scrap,
            // hours), and zero amounts are skipped. The first non-zero amount overall goes to row
            // 0; later ones go to the row for their code, appended when absent, and a non-empty
            // code is written onto that row. Example: detail 0 with qualified 10 code A, scrap 2
            // code B and hours 8, then detail 1 with qualified 5 code A, ends as row 0 A qualified
            // 15, row 1 B scrap 2, and row 2 with a null code and hours 8.
            for (int ds = 0; (ds < this.WorkhrNoteReasons[0].WorkHrNoteDetails.Count); ds = (ds + 1))
            {
               ei = this.WorkhrNoteReasons[0].WorkHrNoteDetails[ds];

               if (ei.QualifiedQty != 0)
               {
                   rs = "";
                   // A null reason column counts as an empty string, which GetOrAddReasonIndex
                   // maps to the row whose code is null.
                   if (!ei.IsPropertyNull("QualifiedReasonCode"))
                   {
                       rs = ei.QualifiedReasonCode;
                   }
                   if (ts)
                   {
                       cs = 0;
                       ts = false;
                   }
                   else
                   {
                       cs = GetOrAddReasonIndex(rs);
                   }
                   this.WorkhrNoteReasons[cs].QualifiedQty = (this.WorkhrNoteReasons[cs].QualifiedQty + ei.QualifiedQty);
                   if(rs != "")
                       this.WorkhrNoteReasons[cs].ReasonCode = rs;
               }
               
               if (ei.RefusedQty != 0)
               {
                   rs = "";
                   if (!ei.IsPropertyNull("RefusedReasonCode"))
                   {
                       rs = ei.RefusedReasonCode;
                   }
                   if (ts)
                   {
                       cs = 0;
                       ts = false;
                   }
                   else
                   {
                       cs = GetOrAddReasonIndex(rs);
                   }
                   this.WorkhrNoteReasons[cs].RefusedQty = (this.WorkhrNoteReasons[cs].RefusedQty + ei.RefusedQty);    
                   if(rs != "")
                       this.WorkhrNoteReasons[cs].ReasonCode = rs;
                 
               }
               if (ei.ScrapQty != 0)
               {
                   rs = "";
                   if (!ei.IsPropertyNull("ScrapReasonCode"))
                   {
                       rs = ei.ScrapReasonCode;
                   }
                   if (ts)
                   {
                       cs = 0;
                       ts = false;
                   }
                   else
                   {
                       cs = GetOrAddReasonIndex(rs);
                   }
                   this.WorkhrNoteReasons[cs].ScrapQty = (this.WorkhrNoteReasons[cs].ScrapQty + ei.ScrapQty);
                   if (rs != "")
                       this.WorkhrNoteReasons[cs].ReasonCode = rs;
               }
               // Hours have no reason code, so they collect on the row whose ReasonCode is null,
               // or on row 0 when they are the first amount found.
               if (ei.WorkHr != 0)
               {
                   rs = "";
                   if (ts)
                   {
                       cs = 0;
                       ts = false;
                   }
                   else
                   {
                       cs = GetOrAddReasonIndex(rs);
                   }
                   this.WorkhrNoteReasons[cs].WorkHr = (this.WorkhrNoteReasons[cs].WorkHr + ei.WorkHr);
               }
            }
       }
       /// <summary>
       /// 删除第一条批注记录下的所有班次明细
       /// </summary>
       public void DeleteDetails()
       {
          //删除当前表头带着的所有班次信息（表体中）
          if (this.WorkhrNoteReasons.Count < 1 || this.WorkhrNoteReasons[0].WorkHrNoteDetails.Count < 1)
             return;
          // Removes from last to first so the indexes stay valid; the reason rows themselves
          // remain.
          int an = this.WorkhrNoteReasons[0].WorkHrNoteDetails.Count;
          IBusinessRowItemContainer ha1 = this.WorkhrNoteReasons[0].WorkHrNoteDetails;
          for (int va = (an - 1); (va >= 0); va = (va - 1))
          {
              ha1.Remove(va);
           }
       }

        /// <summary>
        /// Reloads routing morid to reach line mordid and copies its user-defined entries 22
        /// through 37 inclusive (16 entries) into the same indexes here; other entries are left
        /// unchanged.
        /// </summary>
        private void __getUserDefinedItem(int morid, int mordid)
        {

            MoRoutingDs ds = SFExecutor.BFMoRouting_LoadData("LoadById", morid, SFBFLoadOption.MoRoutingDetailLoadOption, this);
            MoRouting mor = new MoRouting(ds);
            int index = mor.MoRoutingDetails.GetIndexByid(mordid);
            MoRoutingDetail morDetail = mor.MoRoutingDetails[index];
            for (int i = 22; i <= 37; i++)
            {

                this.UserDefinedItem[i] = morDetail.UserDefinedItem[i];
            }

        }
	/// <summary>
	/// Runs the base integrity check first, then rejects duplicate reason codes among the child
	/// rows; ChkDup throws UFBusinessException when it finds one.
	/// </summary>
	override public void CheckStructureIntegrity()
	{
		base.CheckStructureIntegrity();
		this.WorkhrNoteReasons.ChkDup();
	}

	/// <summary>
	/// Runs the same duplicate check as CheckStructureIntegrity, without the base checks.
	/// </summary>
	protected override void _CheckCoherence()
	{
		this.WorkhrNoteReasons.ChkDup();
	}

	
}
/// <summary>
/// WorkHrNoteSumCollection类
/// </summary>
	[Serializable]
	[WELNORENSortSeq( "SortSeq", "SelsaRo.U8.SF.BE.WorkHrNoteSumCollection", 1, 1 )]
	
	public class WorkHrNoteSumCollection : BusinessRowCollection, IEnumerable
	{
		/// <summary>
		/// Holds the WorkHrId given at construction; _SetDefaultValue writes it onto each new row
		/// after the base defaults are applied.
		/// </summary>
		private int __pkWorkHrId;

	    /// <summary>
	    /// 集合构造
        /// </summary>
		public WorkHrNoteSumCollection(Object name,DataView data,int WorkHrId)
			:base(name, data)
		{
			__pkWorkHrId = WorkHrId;
		}
		
		
		
		
		/// <summary>
		/// 设置默认值
		/// </summary>		
		protected override void _SetDefaultValue(DataRow newRow)
		{
			base._SetDefaultValue(newRow);
			WorkHrNoteDs.WorkhrNoteSumRow dr = ( WorkHrNoteDs.WorkhrNoteSumRow )newRow;

			dr.WorkHrId = __pkWorkHrId;
		}
		/// <summary>
		/// WorkHrNoteSum对象 列表属性
		/// </summary>
        public WorkHrNoteSum this[int index] 
        {
            get
                {
                    // Goes through the explicit IBusinessRowItemContainer indexer and casts the
                    // result to the typed item.
                    IBusinessRowItemContainer indexer = this;
                    return (WorkHrNoteSum)indexer[index];
                }
        }

		/// <summary>
		/// WorkHrNoteSum对象 guid 属性
		/// </summary>	
		public WorkHrNoteSum this[ Guid id ] 
        {
            get
                {
                    IBusinessRowItemContainer indexer = this;
                    	return ( WorkHrNoteSum )indexer[ id ];
                }
        }	
		/// <summary>
		/// WorkHrNoteSum对象的插入操作
		/// </summary>
		public WorkHrNoteSum Insert(int index)
		{
			IBusinessRowItemContainer indexer = this;
			// Inserts through the container interface and casts the returned new item to its typed
			// form.
			return (WorkHrNoteSum) indexer.Insert(index);
		}
		/// <summary>
		/// WorkHrNoteSum对象的获取枚举
		/// </summary>
		public new WorkHrNoteSumEnumerator GetEnumerator()
		{
			// Hides the base GetEnumerator with one whose Current is typed.
			return new WorkHrNoteSumEnumerator(this);
		}
		
	
		
		/// <summary>
		/// Ignores the incoming args and returns new args named MoRoutingDId that carry the changed
		/// summary row under the key "WorkHrNoteSumObject" in NewData.
		/// </summary>
		private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_MoRoutingDId(SelsaRo.U8.Framework.BE.BusinessRowItem item, SelsaRo.U8.Framework.BE.ItemChangeEventArgs  args)
		{
			WorkHrNoteSum myItem = ( WorkHrNoteSum )item;
						SelsaRo.U8.Framework.BE.ItemChangeEventArgs newArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("MoRoutingDId");
			newArgs.NewData["WorkHrNoteSumObject"] = myItem;
			return newArgs;
		}
			
	


	}
/// <summary>
/// WorkHrNoteSumCollection 枚举
/// </summary>
public class WorkHrNoteSumEnumerator : BusinessRowCollectionEnumerator, IEnumerator
{
	/// <summary>
	/// 构造函数
	/// </summary>
	public WorkHrNoteSumEnumerator( WorkHrNoteSumCollection coll )
		:base(coll)
	{
	}
	/// <summary>
	/// 当前WorkHrNoteSum
	/// </summary>
	public new WorkHrNoteSum Current 
	{
		get
		{
			// Reads the item at the base enumerator's current index through the typed indexer, so
			// the result is already a WorkHrNoteSum.
			WorkHrNoteSumCollection curColl = ( WorkHrNoteSumCollection )this._coll;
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
