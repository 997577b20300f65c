/*
 * Business-entity classes for manufacturing-order routing data. MoRoutingDetailCollection holds
 * the operation rows of one routing header and keeps them consistent by comparing OpSeq strings.
 * It finds each row's nearest predecessor and successor, keeps lead-time rates ordered, blocks
 * resequencing past operations that already have progress, and moves the first/last flags and the
 * planned machining quantity onto the lowest and highest OpSeq. MoRoutingDInsp and MoRoutingDRes
 * each wrap one typed dataset row: getters read the row directly, and setters write by column name
 * through _SetProperty. Their __CheckProperty* methods validate the new value, then throw
 * CheckException, return null, or return ItemChangeEventArgs holding the old value.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.SF.BE {
	#region	/*  MoRoutingDetailCollection 类定义 */

	/// <summary>
	/// Operation rows of a single routing header. Ordering everywhere in this class is string
	/// ordering of OpSeq, not numeric, so "9" sorts after "10"; rows whose OpSeq is null are
	/// skipped by every search loop.
	/// </summary>
	[WELNORENSortSeqAttribute("OpSeq", typeof(MoRoutingDetailCollection), 10, 10)]
	public class MoRoutingDetailCollection : BusinessRowCollection {

         /// <summary>
         /// Id of the owning routing header, stamped onto every new row by _SetDefaultValue.
         /// </summary>
         int	__pkMoRoutingId ;		
         public MoRoutingDetailCollection(object name, DataView data, int MoRoutingId)
			: base(name, data) { 
            
			__pkMoRoutingId = MoRoutingId;
		}

        #region	/*	设置默认值，筛选缺省值	*/
        /// <summary>
        /// Runs the base defaults first, then links the new row to this collection's header and
        /// copies MoId and MoDId from the parent header row; a null on the parent leaves the
        /// child's column at its base default. The cast assumes the row comes from the
        /// MoroutingDetail table.
        /// </summary>
        protected override void _SetDefaultValue(DataRow newRow) {

			
			base._SetDefaultValue(newRow);

			 MoRoutingDs.MoroutingDetailRow __item = (MoRoutingDs.MoroutingDetailRow)newRow;

			__item.MoRoutingId = __pkMoRoutingId;
			if (!__item.MoroutingRow.IsMoIdNull()){
				__item.MoId = __item.MoroutingRow.MoId;
			}
			if (!__item.MoroutingRow.IsMoDIdNull()){
				__item.MoDId = __item.MoroutingRow.MoDId;
			}

		}

		#endregion	/*======================================	*/

         #region "重载方法"
		
		/// <summary>
		/// The index and Guid indexers hide the base ones and only add a cast, so a row item of
		/// another type throws InvalidCastException here.
		/// </summary>
		public new MoRoutingDetail this[int index] {
			get{                
				return (MoRoutingDetail)((IBusinessRowItemContainer)this)[index];
			}
		} 

		public new MoRoutingDetail this[Guid id] {
			get{
				return (MoRoutingDetail)((IBusinessRowItemContainer)this)[id];
			}
		}

		public new MoRoutingDetail Insert(int index) {
			return (MoRoutingDetail)((IBusinessRowItemContainer)this).Insert(index);
		}

		#endregion
                 #region "输出检查"

		/// <summary>
		/// Returning null means the LtRate change produces no follow-up change arguments; a
		/// violation surfaces only as the exception from __CheckDetailLtRate.
		/// </summary>
		private ItemChangeEventArgs __CheckElement_Factor_LtRate(
			BusinessRowItem item, ItemChangeEventArgs args)
		{
			MoRoutingDetail obj = (MoRoutingDetail)item;

			__CheckDetailLtRate(obj);
			return null;
		}

		///<summary>互斥时间检查</summary>
		private void __CheckDetailLtRate(MoRoutingDetail obj) {
			// Requires LtRate to be non-decreasing along OpSeq order: the row must not be below
			// its nearest predecessor or above its nearest successor. Example: rows "10" (LtRate
			// 2), "20" (this row, 1), "30" (3) throws -1014018 because 1 < 2; setting this row to
			// 4 instead throws -1014054 because 4 > 3.
			int iCount = Count;
			// A single row has no neighbours to compare against.
			if (iCount == 1) return;

			//obj是当前元素；
			if (obj.IsPropertyNull("OpSeq")) return;

			string sOpSeq	= obj.OpSeq;
			int iPreIndex	= -1;
			int iNextIndex	= -1;
			// Starting from "" works because any non-empty OpSeq that is smaller than the row's
			// own compares greater than "", so the first candidate is always taken and later
			// larger ones replace it.
			string sPreOpSeq= "";
			string sNextOpSeq = "";

			System.Diagnostics.Debug.Assert(iCount >= 2);
			for(int i = 0;i < iCount; i++){
				MoRoutingDetail refObj = this[i];
                if (refObj.IsPropertyNull("OpSeq")) continue;

				if(refObj.OpSeq.CompareTo(sOpSeq) < 0 ){
					//在sOpSeq之前的前一个工序
					if(refObj.OpSeq.CompareTo(sPreOpSeq) > 0){
						iPreIndex	= i;
						sPreOpSeq	= refObj.OpSeq;
					}
				}

				if(refObj.OpSeq.CompareTo(sOpSeq) > 0){
					//在sOpSeq之后的后一个工序
					if("" == sNextOpSeq){
						sNextOpSeq	= refObj.OpSeq;
						iNextIndex	= i;
					}
					if(refObj.OpSeq.CompareTo(sNextOpSeq) < 0){
						iNextIndex	= i;
						sNextOpSeq	= refObj.OpSeq;
					}
				}
			}

			if (iPreIndex >= 0 && obj.LtRate < this[iPreIndex].LtRate)
			{//互斥时间					
				throw new CheckException(-1014018, this,
					CResource.CreateResource("U8.SFC.1014018"));
			}

			if (iNextIndex >= 0 && obj.LtRate > this[iNextIndex].LtRate)
			{//互斥时间
				throw new CheckException(-1014054, this,
					CResource.CreateResource("U8.SFC.1014054"));
			}

            return;
          }

        // factor的检查
        private ItemChangeEventArgs __CheckElement_Factor_SortSeq(
			BusinessRowItem item, ItemChangeEventArgs args)
		{
			MoRoutingDetail obj = (MoRoutingDetail)item;
			__CheckDetail(obj);
			return null;
		}

		///<summary>序列号检查</summary>

		private void __CheckDetail(MoRoutingDetail obj) {
			// Rejects an OpSeq change whose new nearest successor already has progress, as judged
			// by IsUpdate. When a predecessor exists, any balance or completed quantity counts.
			// When the row becomes the first operation, the successor's BalMachiningQty is
			// ignored, because a first operation holds the planned quantity. Example: moving a row
			// to "05" ahead of "10", which has only BalMachiningQty 100, is allowed.
			int iCount = Count;
			if (iCount == 1) return;

			//obj是当前元素；
			//if 调整的Item是工序号;
			if (obj.IsPropertyNull("OpSeq")) return;

			string sOpSeq	= obj.OpSeq;
			int iPreIndex	= -1;
            int iNextIndex	= -1;
            string sPreOpSeq = "";       // 在自身工序号之前的工序号
            string sNextOpSeq = "";      // 在自身工序号之后的工序号.

			System.Diagnostics.Debug.Assert(iCount >= 2);
			for(int i = 0;i < iCount; i++){
				MoRoutingDetail refObj = this[i];
				if (refObj.IsPropertyNull("OpSeq")) continue;

				if(refObj.OpSeq.CompareTo(sOpSeq) < 0 ){
					//在sOpSeq之前的前一个工序
					if(refObj.OpSeq.CompareTo(sPreOpSeq) > 0){
						iPreIndex	= i;
						sPreOpSeq	= refObj.OpSeq;
					}
				}

				if(refObj.OpSeq.CompareTo(sOpSeq) > 0){
					//在sOpSeq之后的后一个工序
					if("" == sNextOpSeq){
						sNextOpSeq	= refObj.OpSeq;
						iNextIndex	= i;
					}
					if(refObj.OpSeq.CompareTo(sNextOpSeq) < 0){
						iNextIndex	= i;
						sNextOpSeq	= refObj.OpSeq;
					}
				}
			}

			//如果是更新后
			if (iNextIndex >=0 && IsUpdate(iNextIndex, false) && iPreIndex >=0)
			{//已作业，不能调整
				throw new CheckException(-1014069,this,
					CResource.CreateResource("U8.SFC.1014069"));
			}

			//如果是添加
			if (iNextIndex >=0 && IsUpdate(iNextIndex, true) && iPreIndex < 0)
			{//已作业，不能调整
				throw new CheckException(-1014069,this,
					CResource.CreateResource("U8.SFC.1014069"));
			}

			return;
		}
		
		//是否更改
		public bool IsUpdate(int seq, bool isfirst)
		{
			// Treats a row as worked when any balance or completed quantity is non-zero. With
			// isfirst true, BalMachiningQty is skipped, since UpdateBalMachiningQty puts the order
			// quantity there on the first operation before any work is done.
			if (this[seq].BalMachiningQty != 0 && isfirst == false) return true;
			if (this[seq].BalDeclareQty != 0 || this[seq].BalQualifiedQty != 0 || this[seq].BalRefusedQty != 0 || this[seq].BalScrapQty != 0) return true;

			if (this[seq].QualifiedQty != 0 || this[seq].RefusedQty != 0 || this[seq].ScrapQty != 0) return true;
			return false;
		}

		//取出前一个工序的互斥工时
		public decimal GetPreLtRate(string opSeq)
		{
			// Returns the LtRate of the row with the largest OpSeq below opSeq, or 0 when the
			// collection has one row or no row precedes it. Example: rows "10" (2) and "20" (5)
			// with opSeq "30" gives 5.
			int iCount = Count;

			if (iCount == 1) return 0;

			string sPreOpSeq = "";
			int iPreIndex = -1;

			for (int i = 0; i < iCount; i++)
			{
				MoRoutingDetail refObj = this[i];
				if (refObj.IsPropertyNull("OpSeq")) continue;

				if (refObj.OpSeq.CompareTo(opSeq) < 0)
				{
					//在sOpSeq之前的前一个工序
					if (refObj.OpSeq.CompareTo(sPreOpSeq) > 0)
					{
						iPreIndex = i;
						sPreOpSeq = refObj.OpSeq;
					}
				}
			}

			if (iPreIndex == -1) return 0;
			else return this[iPreIndex].LtRate;
		}

		//取出工序号的最小值
		public string GetMinOpSeq()
		{
			int iCount = Count;
			// The minimum is seeded from row 0 and the loop rescans it, which compares it with
			// itself harmlessly.
			if (iCount == 1) return this[0].OpSeq;

			string sMinOpSeq = this[0].OpSeq;
			for (int i = 0; i < iCount; i++)
			{
				MoRoutingDetail refObj = this[i];
				if (refObj.IsPropertyNull("OpSeq")) continue;

				if (refObj.OpSeq.CompareTo(sMinOpSeq) < 0)
				{
					sMinOpSeq = refObj.OpSeq;
				}
			}
			return sMinOpSeq;
		}

		/// <summary>
		/// Passes the new AuxUnitCode through unchanged in a fresh argument object keyed by that
		/// property name.
		/// </summary>
		protected ItemChangeEventArgs __CheckElement_Factor_AuxUnitCode(
			BusinessRowItem item, ItemChangeEventArgs args) {

			ItemChangeEventArgs __args = new ItemChangeEventArgs("AuxUnitCode");
			__args.NewData["AuxUnitCode"] = args.NewData["AuxUnitCode"];
			return __args;
		}
		

		#endregion
        #region "常用方法"


		//取得明细索引语id
		public int GetIndexByid(int moRoutingDId)
		{
			// Linear search that returns the first matching index, or -1 when no row has that id.
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].MoRoutingDId == moRoutingDId)
					return i;
			}
			return -1;
		}

		public int GetIndexByOpSeq(string opseq)
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Uses == here, an exact ordinal match, unlike the CompareTo ordering used by the
				// other searches.
				if (this[i].OpSeq == opseq)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Recomputes which rows carry FirstFlag and LastFlag and puts IsBF and IsReportPoint on
		/// the last operation. It then rejects a routing whose first operation starts after its
		/// last operation is due. A single row is both first and last.
		/// </summary>
		public void UpdateLastFlag()
		{
			int iCount = Count;
			if (iCount == 1)
			{
				this[0].FirstFlag = true;
				// LastFlag is written only when it is not already set.
				if (!this[0].LastFlag) this[0].LastFlag = true;
				this[0].IsBF = true;
				this[0].IsReportPoint = true;
				return;
			} 

			// Row 0 seeds both the first and the last candidate, together with its StartDate and
			// DueDate, so the loop only replaces them with strictly smaller or larger OpSeq
			// values.
			string	sLastOpSeq	= this[0].OpSeq;
			string	sFirstOpSeq	= this[0].OpSeq;
			int		iLastIndex	= 0;
			int		iFirstIndex	= 0;
			System.DateTime	__FirstDate	= this[0].StartDate;
			System.DateTime	__LastDate	= this[0].DueDate;


			for (int i = 0; i < iCount; i++)
			{
				MoRoutingDetail obj = this[i];
				if (obj.IsPropertyNull("OpSeq")) continue;
				if (obj.OpSeq.CompareTo(sLastOpSeq) > 0)
				{
					iLastIndex	=	i;
					sLastOpSeq	=	obj.OpSeq;
					__LastDate	=	obj.DueDate;
				}
				if (obj.OpSeq.CompareTo(sFirstOpSeq) < 0)
				{
					iFirstIndex	=	i;
					sFirstOpSeq	=	obj.OpSeq;
					__FirstDate	=	obj.StartDate;
				}
				//置位，防止用户初始化时设置
				if (obj.FirstFlag) obj.FirstFlag = false;
				if (obj.LastFlag) obj.LastFlag = false;
			}
			// 产生最近首尾工序的标识
			this[iFirstIndex].FirstFlag = true;
			this[iLastIndex].LastFlag = true;
			this[iLastIndex].IsBF = true;
			this[iLastIndex].IsReportPoint = true;

				// Example: first operation StartDate of day 5 and last operation DueDate of day 3
				// throws -8712009; equal dates pass.
				if (__FirstDate > __LastDate)
				{
					throw new CheckException(-8712009,
						this, CResource.CreateResource("U8.SFC.8712009"));
				}

		}

		//更新第一工序的计划加工数量
		public void UpdateBalMachiningQty(decimal moqty)
		{
			// Sets MoQty on the first shift row of every operation. The order quantity becomes the
			// first operation's BalMachiningQty, or 0 when BFBas_IsHYStart is true and that row's
			// SubFlag is set, and BalMachiningQty is zeroed on later operations. A first operation
			// that already has progress keeps all of its quantities.
			bool __isHYStart = BASExecutor.BFBas_IsHYStart(this);

			int iCount = Count;
			if (iCount == 1)
			{//1:
				if (this[0].MoRoutingDShifts.Count > 0)
				{
					this[0].MoRoutingDShifts[0].MoQty = moqty;
				}

				// isfirst is true, so a BalMachiningQty left by an earlier call does not block
				// overwriting it with the new quantity.
				if (this.IsUpdate(0, true) == false)
				{
					//是否是外部订单
					if (__isHYStart && this[0].SubFlag)
						this[0].BalMachiningQty = 0;
					else
						this[0].BalMachiningQty = moqty;
				}
				return;
			}


			// Scans for the lowest OpSeq while writing MoQty to each row's first shift, in a
			// single pass.
			MoRoutingDetail obj;
			//2:
			string sFirstOpSeq = this[0].OpSeq;
			int iFirstIndex = 0;
			for (int i = 0; i < iCount; i++)
			{
				obj = this[i];
				if (obj.IsPropertyNull("OpSeq")) continue;
				if (obj.OpSeq.CompareTo(sFirstOpSeq) < 0)
				{
					iFirstIndex = i;
					sFirstOpSeq = obj.OpSeq;
				}
				if (this[i].MoRoutingDShifts.Count > 0)
				{
					this[i].MoRoutingDShifts[0].MoQty = moqty;
				}
			}

			if (this.IsUpdate(iFirstIndex, true) == false)
			{
				if (__isHYStart && this[iFirstIndex].SubFlag)
					this[iFirstIndex].BalMachiningQty = 0;
				else
					this[iFirstIndex].BalMachiningQty = moqty;
				// Only rows after the first operation that still hold a non-zero BalMachiningQty
				// are written.
				for (int i = 0; i < iCount; i++)
				{
					obj = this[i];
					if (obj.IsPropertyNull("OpSeq")) continue;
					if (obj.OpSeq.CompareTo(this[iFirstIndex].OpSeq) > 0 && obj.BalMachiningQty != 0)
					{
						//大于最早工序的都通通置为0；
						obj.BalMachiningQty = 0;
					}
				}

			}
		}

		#endregion
		#region 返回指定类型的集合迭代器。

		/// <summary>
		/// Hides the base enumerator so that foreach over this collection yields MoRoutingDetail
		/// without casts.
		/// </summary>
		public new MoRoutingDetailEnumerator GetEnumerator() {
			return new MoRoutingDetailEnumerator(this);
		}

		#endregion

	}

	#endregion
	#region /*  MoRoutingDetailCollection 枚举类型 */

	/// <summary>
	/// Reads the collection and position kept by the base enumerator and returns the typed row at
	/// that position.
	/// </summary>
	public class MoRoutingDetailEnumerator: BusinessRowCollectionEnumerator, System.Collections.IEnumerator {
		public MoRoutingDetailEnumerator(MoRoutingDetailCollection coll)
			: base(coll) { 
		}

		public new MoRoutingDetail Current {
			get {
				MoRoutingDetailCollection coll = (MoRoutingDetailCollection)this._coll;
				return coll[_nIndex];
			}
		}

        #region IEnumerator 成员

        /// <summary>
        /// The non-generic Current returns the typed Current, so both views yield the same
        /// MoRoutingDetail object.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
          get { return this.Current; }
        }
        #endregion 
	}

	#endregion

	#region	/*	MoRoutingDInsp（生产工艺项 - 检验代码）类定义   */   

	/// <summary>
	/// Inspection settings of one routing operation, backed by a MoroutingInsp row.
	/// </summary>
	public class MoRoutingDInsp :  BusinessRowItem{
		
		private MoRoutingDs.MoroutingInspRow __dataSource;

        /// <summary>
        ///构造函数
        ///</summary>
        ///<param name="name">名称</param>
        ///<param name="data">MoroutingInspRow对象</param>
        public MoRoutingDInsp(string name, MoRoutingDs.MoroutingInspRow data) :
					base(name, data) {
            __dataSource = data;
            // Part starts as null and is only assigned through the property; the DtUnit check
            // compares unit groups only while a part is set and accepted by PartRef.
            __part = null;
        }

        private SelsaRo.U8.BAS.BE.PartRefItem __part;
        public SelsaRo.U8.BAS.BE.PartRefItem Part
		{
			get
			{
				return __part;
			}
			set
			{
				__part= value;
			}
		}

		///<summary>生产工艺主表</summary>
        public int MoRoutingInspId { 
			get{ return __dataSource.MoRoutingInspId; }
		}

         #region "输出属性访问"

		#region "QtMethod属性"
		///<summary>检验计算方式</summary>
		public EnumQTMethod  QtMethod{
			 
			// The stored value is cast to the enum without a range check, so an unlisted number
			// comes back as an unnamed enum value.
			get{ return (EnumQTMethod) __dataSource.QtMethod; }
			set{ this._SetProperty("QtMethod", value); }
		} 
		#endregion

		#region "DtMethod属性"
		///<summary>按工时取样方式</summary>
		public EnumDtMethod  DtMethod{
			 
			get{ return (EnumDtMethod) __dataSource.DtMethod; }
			set{ this._SetProperty("DtMethod", value); }
		} 
		#endregion

		#region "DtRate属性"
		///<summary>工时比率</summary>
		public decimal  DtRate{
			 
			get{ return __dataSource.DtRate; }
			set{ this._SetProperty("DtRate", value); }
		} 
		#endregion

		#region "DtNum属性"
		///<summary>按数量取样数</summary>
		public decimal  DtNum{
			 
			get{ return __dataSource.DtNum; }
			set{ this._SetProperty("DtNum", value); }
		} 
		#endregion

		#region "DtStyle属性"
		///<summary>按数量取样方式</summary>
		public EnumDtStyle  DtStyle{
			 
			get{ return (EnumDtStyle) __dataSource.DtStyle; }
			set{ this._SetProperty("DtStyle", value); }
		} 
		#endregion

		#region "DtUnit属性"
		///<summary>按数量取样单位</summary>
		public string  DtUnit{
			 
			get{ return __dataSource.DtUnit; }
			set{ this._SetProperty("DtUnit", value); }
		} 

        /// <summary>
        /// 计量单位引用
        /// </summary>
        public MetricUnitRefItem UnitCode{
            get{
                // Returns null when the DtUnit column is null; otherwise it resolves the code
                // through MetricUnitRef.
                if(__dataSource.IsNull("DtUnit")) return null;
                return MetricUnitRef.Instance[DtUnit];
            }
        }
		#endregion
		#region "QcProjectId属性"
		///<summary>检验项目</summary>
		public int  QcProjectId{
			 
			get{ return __dataSource.QcProjectId; }
			set{ this._SetProperty("QcProjectId", value); }
		} 

        /// <summary>
        /// 检验项目引用
        /// </summary>
        public QCheckProjectRefItem QcProject{
            get{
                if(__dataSource.IsQcProjectIdNull()) return null;
                return QCheckProjectRef.Instance[QcProjectId];
            }
        }
		#endregion

		#region "QtLevel属性"
		///<summary>检验级别</summary>
		public EnumQTLevel  QtLevel{
			 
			get{ return (EnumQTLevel) __dataSource.QtLevel; }
			set{ this._SetProperty("QtLevel", value); }
		} 
		#endregion

		#region "AqlVal属性"
		///<summary>AQL水平</summary>
		public string  AqlVal{
			 
			get{ return __dataSource.AqlVal; }
			set{ this._SetProperty("AqlVal", value); }
		} 
		#endregion

		#region "VTid属性"
		///<summary>版本号</summary>
		public int  VTid{
			 
			get{ return __dataSource.VTid; }
			set{ this._SetProperty("VTid", value); }
		} 
		#endregion

		#region "OpTransType属性"
		///<summary>转换类别</summary>
		public EnumOpTranslateType  OpTransType{
			 
			get{ return (EnumOpTranslateType) __dataSource.OpTransType; }
			set{ this._SetProperty("OpTransType", value); }
		} 
		#endregion

		#region "CstDTMethod属性"
		///<summary>顾客检验标准</summary>
		public string  CstDTMethod{
			 
			// This property reads and writes the CruleCode column, not a column of its own name.
			get{ return __dataSource.CruleCode; }
			set{ this._SetProperty("CruleCode", value); }
		} 

        /// <summary>
        /// 顾客检验标准引用
        /// </summary>
        public CruleRefItem Crule{
            get{
                if(this.IsPropertyNull("CruleCode")) return null;
                return CruleRef.Instance[CstDTMethod];
            }
        }
		#endregion

		#region "QTRule属性"
		///<summary>是否检验</summary>
		public EnumQTRule  QTRule{
			 
			// Backed by the ItestRule column.
			get{ return (EnumQTRule) __dataSource.ItestRule; }
			set{ this._SetProperty("ItestRule", value); }
		} 
		#endregion

		#endregion

        #region "前置属性检查方法和后置属性检查方法"

		///<summary>DtUnit属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyDtUnit(object oldVal,object newVal ) {

            // Skips a null unit and validates the unit code. When a part is set and PartRef
            // accepts it, the part's inventory unit group must equal the unit's group, or -1014061
            // is thrown.
            if ( this.IsPropertyNull("DtUnit")) return null;

            // 检查计量单位的有效性
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.MetricUnitCheck( DtUnit );

            // 检查 计量单位与物料的有效性.
            PartRefItem partRefItem = this.Part;     // DtUnit对应的物料
            if ( !PartRef.Instance.IsInvalidRefItem(partRefItem))
            {
                if (partRefItem.Inventory.GroupCode != UnitCode.GroupCode)
                    throw new CheckException(-1014061, this, CResource.CreateResource("U8.SFC.1014061"));
            }
            return null;
		}

		///<summary>DtRate属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyDtRate(object oldVal,object newVal ) {

            if ( this.IsPropertyNull("DtRate")) return null;
            // Accepts 0 up to but excluding 100: 99.9 passes, 100 and -1 throw -1020110, and the
            // message receives the bounds 0 and 100.
            if (DtRate < 0 || DtRate >= 100) 
                throw new CheckException(-1020110, this, CResource.CreateResource("U8.BAS.1020110",new object[]{0,100}));
            return null;

		}

		///<summary>DtNum属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyDtNum(object oldVal,object newVal ) {

            if ( this.IsPropertyNull("DtNum")) return null;
            if (DtNum < 0) throw new CheckException(-1019945, this, CResource.CreateResource("U8.BAS.1019945"));
            return null;

		}

		///<summary>AqlVal属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyAqlVal(object oldVal,object newVal ) {


            if ( this.IsPropertyNull("AqlVal")) return null;
            // AqlVal is a string converted with Convert.ToDecimal, so "0" and "-1" throw -1019942
            // and a non-numeric string throws FormatException before the check.
            if (Convert.ToDecimal(AqlVal) <= 0) throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            return null;
		}

		///<summary>QcProjectId属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyQcProjectId(object oldVal,object newVal ) {


            // Null and DBNull skip the project lookup; any other value must be a boxed int, or the
            // unboxing cast throws InvalidCastException.
            if (newVal != null && newVal !=DBNull.Value) __CheckProjectId((int)newVal);

            // Unlike the value-only checks, this returns arguments holding the previous id.
            ItemChangeEventArgs __args = new ItemChangeEventArgs("QcProjectId");
            __args.OldData[ "QcProjectId" ] = oldVal;
            return __args;

		}
        /// <summary>
        /// 检验项目id检查
        /// </summary>
        private void __CheckProjectId(int id) {
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.QCheckProjectCheck(id);
		}

		///<summary>QtMethod属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyQtMethod(object oldVal,object newVal ) {

            if (this.IsPropertyNull("QtMethod")) return null;
            ItemChangeEventArgs __args = new ItemChangeEventArgs("QtMethod");
            __args.OldData[ "QtMethod" ] = oldVal;
            return __args;
		}

		///<summary>DtMethod属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyDtMethod(object oldVal,object newVal ) {

            if (this.IsPropertyNull("DtMethod")) return null;
            // The customer inspection standard is kept only for the Crule method; any other method
            // nulls CruleCode.
            if (DtMethod != EnumDtMethod.Crule)
            {
                this.SetPropertyNull("CruleCode");
            }
            return null;
		}

		///<summary>CruleCode属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyCruleCode(object oldVal,object newVal )
        {
            if (this.IsPropertyNull("CruleCode")) return null;

            //核实顾客检验标准信息
            CruleRefDs sp = BASExecutor.BFBAS870_LoadCruleRef(CstDTMethod, this);

            if (sp == null)
            {
                throw new CheckException(-1014115, this,
                    CResource.CreateResource("U8.SFC.1014115", CstDTMethod));
            }
            return null;
		}

		#endregion
                        
        #region "常用方法"
        /// <summary>
        /// 设置检验项目
        /// </summary>
        public void SetQcProjectId(string projectCode) {
            // The project code is checked before it is resolved to an id and stored through
            // _SetProperty.
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.QCheckProjectCheck(projectCode);
            this._SetProperty("QcProjectId", QCheckProjectRef.Instance[projectCode].Id);

        }
        #endregion
		#region "执行逻辑检查"
		///<summary>执行逻辑检查</summary> 
		protected override void _CheckCoherence() {
		}
		#endregion
	}

	#endregion
	#region	/*	MoRoutingDRes（生产工艺 - 批次时资源）类定义   */

	#region "集合排序信息"
	// Resource rows of one operation, backed by a MoroutingRes row.
	[WELNORENSortSeq("ResSeq")]
	#endregion
	public class MoRoutingDRes :  BusinessRowItem{
		
		private MoRoutingDs.MoroutingResRow __dataSource;

        /// <summary>
        ///构造函数
        ///</summary>
        ///<param name="data">MoroutingResRow对象</param>
        public MoRoutingDRes(MoRoutingDs.MoroutingResRow data):base(data) {
			__dataSource = data;
		}


		#region "常用属性访问"

		#region "MoRoutingResId属性"
		///<summary>工序资源id</summary>
		public int  MoRoutingResId{
			 
			get{ return __dataSource.MoRoutingResId; }
		} 
		#endregion

		#region "MoRoutingDId属性"
		///<summary>生产工序id</summary>
		public int  MoRoutingDId{
			 
			get{ return __dataSource.MoRoutingDId; }
			set{ this._SetProperty("MoRoutingDId", value); }
		} 
		#endregion

		#region "ResSeq属性"
		///<summary>兼用资源顺序</summary>
		public int  ResSeq{
			 
			get{ return __dataSource.ResSeq; }
			set{ this._SetProperty("ResSeq", value); }
		} 
		#endregion

		#region "ResId属性"
		///<summary>资源id</summary>
		public int  ResId{
			 
			get{ return __dataSource.ResId; }
			set{ this._SetProperty("ResId", value); }
		} 
        /// <summary>
        /// 资源引用
        /// </summary>
        public ResourceRefItem Resource{
            get{
                // Returns null when ResId is null; otherwise it resolves through ResourceRef.
                if(__dataSource.IsResIdNull()) return null;
                return ResourceRef.Instance[ResId];
            }
        }
		#endregion

		#region "BaseType属性"
		///<summary>定基方式</summary>
		public EnumBaseType  BaseType{
			 
			get{ return (EnumBaseType) __dataSource.BaseType; }
			set{ this._SetProperty("BaseType", value); }
		} 
		#endregion

		#region "WorkHour属性"
		///<summary>定额工时/次</summary>
		public decimal  WorkHour{
			 
			get{ return __dataSource.WorkHour; }
			set{ this._SetProperty("WorkHour", value); }
		} 
		#endregion

		#region "PlanFlag属性"
		///<summary>参加计划</summary>
		public EnumPlanFlag  PlanFlag{
			 
			get{ return (EnumPlanFlag) __dataSource.PlanFlag; }
			set{ this._SetProperty("PlanFlag", value); }
		} 
		#endregion

		#region "ResActivity属性"
		///<summary>资源活动描述</summary>
		public string  ResActivity{
			 
			get{ return __dataSource.ResActivity; }
			set{ this._SetProperty("ResActivity", value); }
		} 
		#endregion

		#region "VTid属性"
		///<summary>版本号</summary>
		public int  VTid{
			 
			get{ return __dataSource.VTid; }
			set{ this._SetProperty("VTid", value); }
		} 
		#endregion

		#region "ResQty属性"
		///<summary>资源数量</summary>
		public decimal ResQty{

			get{ return __dataSource.ResQty; }
			set{ this._SetProperty("ResQty", value); }
		} 
		#endregion

        #region "EfficiencyRate属性"
        ///<summary>效率系数</summary>
        public decimal EfficiencyRate
        {

            get { return __dataSource.EffRate; }
            // Backed by the EffRate column, and its check is named after that column.
            set { this._SetProperty("EffRate", value); }
        } 
        #endregion

        #region "FeeType属性"
        ///<summary>费用类别</summary>
        public EnumFeeType FeeType
        {

            get { return (EnumFeeType)__dataSource.FeeType; }
            set { this._SetProperty("FeeType", value); }
        } 
        #endregion


		#endregion




		#region "属性前置属性检查方法和后置属性检查方法"

		///<summary>ResId属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyResId(object oldVal,object newVal ) {


            // Skips a null ResId, validates the resource, and returns arguments holding the
            // previous id.
            if ( this.IsPropertyNull("ResId")) return null;

            //检查资源是否有效
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.ResourceCheck(ResId);
            ItemChangeEventArgs __args = new ItemChangeEventArgs("ResId");
			__args.OldData[ "ResId" ] = oldVal;
			return __args;
		}

		///<summary>BaseType属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyBaseType(object oldVal,object newVal ) {

			if ( this.IsPropertyNull("BaseType")) return null;
			 ItemChangeEventArgs __args = new ItemChangeEventArgs("BaseType");
			__args.OldData[ "BaseType" ] = oldVal;
			return __args;
		}

		///<summary>WorkHour属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyWorkHour(object oldVal,object newVal ) {


            if ( this.IsPropertyNull("WorkHour")) return null;
            // WorkHour may be 0 but not negative; the code -1019945 is shared with the DtNum
            // check.
            if (WorkHour < 0) throw new CheckException(-1019945, this, CResource.CreateResource("U8.BAS.1019945"));
            return null;

		}

		///<summary>ResQty属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyResQty(object oldVal,object newVal ) {

            if ( this.IsPropertyNull("ResQty")) return null;
            // ResQty must be strictly positive, so 0 throws -1019942.
            if (this.ResQty <= 0) throw new CheckException(-1019942, this, 
            CResource.CreateResource("U8.BAS.1019942"));
            return null;

		}
	

		///<summary>EfficiencyRate属性检查</summary>
		private ItemChangeEventArgs __CheckPropertyEffRate(object oldVal, object newVal)
		{
			if (this.IsPropertyNull("EffRate")) return null;
			// EfficiencyRate must be strictly positive, so 0 throws -1019942.
			if (this.EfficiencyRate <= 0) throw new CheckException(-1019942, this,
			CResource.CreateResource("U8.BAS.1019942"));
			return null;
		}



		#endregion

		#region "输入检查"

		///<summary>执行逻辑检查</summary> 
		protected override void _CheckCoherence() {

		}

		#endregion

		#region "常用方法"
		///<summary>
		/// 设置资源信息
		///</summary>
		public void SetResId(string resCode,int wcId)
		{
			// Resolves the resource code, where an id below 1 means not found and throws -1014002.
			// The resource must also have a quantity entry for work center wcId, or -1014027 is
			// thrown. ResId is stored only after both checks pass, and the dependent values are
			// then copied in.
			int resid = SFExecutor.BFResource_GetIdByCode(resCode, this);
			if (resid < 1)
			{
				throw new CheckException(-1014002, this, CResource.CreateResource("U8.SFC.1014002", resCode));	
			}
            int resqtyId =SFExecutor.BFResource_GetResQtyIdByResIdWcId(resid, wcId,this );
            if (resqtyId < 1)
            {
                throw new CheckException(-1014027, this, 
                    CResource.CreateResource("U8.SFC.1014027"));	
            }
            this._SetProperty("ResId", resid);
			GetResData(resid, wcId);
		}

		//获得主资源信息
		public void GetResData(int resId,int wcID)
		{
			// Loads the resource and takes the first quantity entry whose WcId matches. When none
			// matches, nothing on this row changes.
			ResourceDs __resdata = SFExecutor.BFResource_LoadData("LoadById",resId,this);
			Resource __res=new Resource(__resdata);
			int count=__res.ResQtys.Count;
			ResQty __resqy=null;
			for (int i=0;i<count;i++)
			{
				if(__res.ResQtys[i].WcId==wcID)
				{
					__resqy=__res.ResQtys[i];
					break;
				}
			}
			if(__resqy!=null)
			{
				this.BaseType=__res.BaseType;
				// With IsCrp set, the entry's Qty is copied; otherwise ResQty is fixed at 1.
				if(__resqy.IsCrp)
				{
					this.ResQty=__resqy.Qty;
				}
				else
				{
					this.ResQty=1;
				}
				// EfficiencyRate comes from the matched entry, while BaseType and FeeType come
				// from the resource itself.
				this.EfficiencyRate=__resqy.EfficiencyRate;
				this.FeeType=__res.FeeType;
			}
		}
		#endregion


	}

	#endregion
}
