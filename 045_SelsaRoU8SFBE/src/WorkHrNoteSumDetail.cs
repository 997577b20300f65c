/*
 * Wraps each row of a work-hour note's summary-detail table as a business item. Its getters read
 * the typed row directly. Its setters all go through _SetProperty, so writes pass through the base
 * class's change handling instead of touching the row. References held as codes or ids (unit,
 * shift, employee, machine, reasons) are resolved on demand through the static Ref.Instance
 * indexers, and they return null when the underlying column is DBNull. The collection binds a
 * DataView to one parent WorkHrId and stamps that key and the row counters on each new row. It
 * also exposes typed indexers and a typed enumerator over the base container.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlTypes;
using System.Resources;


using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;


namespace SelsaRo.U8.SF.BE {
	[Serializable()]
	[WELNORENSortSeq()]
	public class WorkHrNoteSumDetail : BusinessRowItem {

		/// <summary>
		/// Typed row behind every getter; the same row object is handed to the base constructor,
		/// and this field is assigned only in the constructor.
		/// </summary>
		private WorkHrNoteDs.WorkhrNoteSumDetailRow __dataSource;
		public WorkHrNoteSumDetail(WorkHrNoteDs.WorkhrNoteSumDetailRow data) : 
				base(data) {
			this.__dataSource = data;
		}


		//#region	WorkHrId - Property

			/// <summary>
			/// WorkHrId
			/// </summary>
			public int WorkHrId {
				get {
					return this.__dataSource.WorkHrId;
}
				set {
					// _SetProperty's bool result is ignored here and in every setter below; the
					// empty body means nothing extra happens after a successful change.
					if (this._SetProperty("WorkHrId", value)) {
					}
				}
			}
		//#endregion WorkHrId - End

		//#region	WorkHrSumId - Property

			/// <summary>
			/// WorkHrSumId
			/// </summary>
			public int WorkHrSumId {
				get {
					return this.__dataSource.WorkHrSumId;
}
				set {
					if (this._SetProperty("WorkHrSumId", value)) {
					}
				}
			}
		//#endregion WorkHrSumId - End

		//#region	MoRoutingDId - Property

			/// <summary>
			/// 前序工序行标识
			/// </summary>
			public int MoRoutingDId {
				get {
					return this.__dataSource.MoRoutingDId;
}
				set {
					if (this._SetProperty("MoRoutingDId", value)) {
					}
				}
			}
		//#endregion MoRoutingDId - End

		//#region	OpUnitCode - Property

			/// <summary>
			/// 单位
			/// </summary>
			public string OpUnitCode {
				get {
					// Exposed as OpUnitCode but backed by the AuxUnitCode column, both for reading
					// and for the column name passed to _SetProperty.
					return this.__dataSource.AuxUnitCode;
}
				set {
					if (this._SetProperty("AuxUnitCode", value)) {
					}
				}
			}
		//#region refItem - OpUnitCode

			public SelsaRo.U8.BAS.BE.MetricUnitRefItem ComMetricUnit {
				get {
					// Typed DataSet row getters throw on a DBNull column, so the null test must
					// come before AuxUnitCode is read; a null code gives a null reference item
					// instead of a lookup.
					if (this.__dataSource.IsAuxUnitCodeNull()){
						return null;
					}
					return SelsaRo.U8.BAS.BE.MetricUnitRef.Instance[this.__dataSource.AuxUnitCode];
				}
			}
		//#endregion refItem - OpUnitCode

		//#endregion OpUnitCode - End

		//#region	ChangeRate - Property

			/// <summary>
			/// 换算率
			/// </summary>
			public decimal ChangeRate {
				get {
					return this.__dataSource.ChangeRate;
}
				set {
					if (this._SetProperty("ChangeRate", value)) {
					}
				}
			}
		//#endregion ChangeRate - End

		//#region	PerWorkHr - Property

			/// <summary>
			/// 每作业工时
			/// </summary>
			public decimal PerWorkHr {
				get {
					return this.__dataSource.PerWorkHr;
}
				set {
					if (this._SetProperty("PerWorkHr", value)) {
					}
				}
			}
		//#endregion PerWorkHr - End

		//#region	Remark - Property

			/// <summary>
			/// 备注
			/// </summary>
			public string Remark {
				get {
					return this.__dataSource.Remark;
}
				set {
					if (this._SetProperty("Remark", value)) {
					}
				}
			}
		//#endregion Remark - End

		//#region	SumSortSeq - Property

			/// <summary>
			/// SumSortSeq
			/// </summary>
			public int SumSortSeq {
				get {
					return this.__dataSource.SumSortSeq;
}
				set {
					if (this._SetProperty("SumSortSeq", value)) {
					}
				}
			}
		//#endregion SumSortSeq - End

		//#region	SumRow - Property

			/// <summary>
			/// SumRow
			/// </summary>
			public int SumRow {
				get {
					return this.__dataSource.SumRow;
}
				set {
					if (this._SetProperty("SumRow", value)) {
					}
				}
			}
		//#endregion SumRow - End

		//#region	DetailRow - Property

			/// <summary>
			/// DetailRow
			/// </summary>
			public int DetailRow {
				get {
					return this.__dataSource.DetailRow;
}
				set {
					if (this._SetProperty("DetailRow", value)) {
					}
				}
			}
		//#endregion DetailRow - End

		//#region	WorkHrDId - Property

			/// <summary>
			/// WorkHrDId
			/// </summary>
			public int WorkHrDId {
				// No setter here, so WorkHrDId can only change through the row itself; CopyData
				// also leaves it out.
				get {
					return this.__dataSource.WorkHrDId;
}
			}
		//#endregion WorkHrDId - End

		//#region	WorkHrReasonDId - Property

			/// <summary>
			/// WorkHrReasonDId
			/// </summary>
			public int WorkHrReasonDId {
				get {
					return this.__dataSource.WorkHrReasonDId;
}
				set {
					if (this._SetProperty("WorkHrReasonDId", value)) {
					}
				}
			}
		//#endregion WorkHrReasonDId - End

		//#region	SortSeq - Property

			public int SortSeq {
				get {
					return this.__dataSource.SortSeq;
}
				set {
					if (this._SetProperty("SortSeq", value)) {
					}
				}
			}
		//#endregion SortSeq - End

		//#region	WorkShiftId - Property

			/// <summary>
			/// 作业班次内部标识不能为空
			/// </summary>
			public int WorkShiftId {
				get {
					return this.__dataSource.WorkShiftId;
}
				set {
					if (this._SetProperty("WorkShiftId", value)) {
					}
				}
			}


			//#region refItem - WorkShift


			/// <summary>
			/// 对成员WorkShiftId的Ref对象.
			/// </summary>
			public SelsaRo.U8.BAS.BE.WorkShiftRefItem WorkShift 
			{
				get 
				{
					// Same null-first pattern as ComMetricUnit, but the lookup key is the int
					// WorkShiftId property rather than a code string.
					if (this.__dataSource.IsWorkShiftIdNull())
						return null;
					else
						return SelsaRo.U8.BAS.BE.WorkShiftRef.Instance[this.WorkShiftId];
				}
			}

		//#endregion - refItem - WorkShift


		//#endregion WorkShiftId - End

		//#region	EmployCode - Property

			/// <summary>
			/// EmployCode
			/// </summary>
			public string EmployCode {
				get {
					return this.__dataSource.EmployCode;
}
				set {
					if (this._SetProperty("EmployCode", value)) {
					}
				}
			}


			//#region refItem - Employee


			/// <summary>
			/// 对成员EmployCode的Ref对象.
			/// </summary>
			public SelsaRo.U8.BAS.BE.EmployeeRefItem Employee 
			{
				get 
				{
					// Employee lookup is keyed by the EmployCode string, checked for DBNull first
					// for the same reason as the unit code.
					if (this.__dataSource.IsEmployCodeNull())
						return null;
					else
						return SelsaRo.U8.BAS.BE.EmployeeRef.Instance[this.EmployCode];
				}
			}

		//#endregion - refItem - Employee


		//#endregion EmployCode - End

		//#region	EQId - Property

			/// <summary>
			///  设备标识
			/// </summary>
			public int EQId {
				get {
					return this.__dataSource.EQId;
}
				set {
					if (this._SetProperty("EQId", value)) {
					}
				}
			}


			//#region refItem - Machine


			/// <summary>
			/// 对成员EQId的Ref对象.
			/// </summary>
			public SelsaRo.U8.BAS.BE.MachineRefItem Machine 
			{
				get 
				{
					// Machine lookup is keyed by the int EQId once the column is known to be
					// non-null.
					if (this.__dataSource.IsEQIdNull())
						return null;
					else
						return SelsaRo.U8.BAS.BE.MachineRef.Instance[this.EQId];
				}
			}

		//#endregion - refItem - Machine


		//#endregion EQId - End

		//#region	QualifiedQty - Property

			/// <summary>
			/// 合格品数量
			/// </summary>
			public decimal QualifiedQty {
				get {
					return this.__dataSource.QualifiedQty;
}
				set {
					if (this._SetProperty("QualifiedQty", value)) {
					}
				}
			}
		//#endregion QualifiedQty - End

		//#region	ScrapQty - Property

			/// <summary>
			/// 报废品数量
			/// </summary>
			public decimal ScrapQty {
				get {
					return this.__dataSource.ScrapQty;
}
				set {
					if (this._SetProperty("ScrapQty", value)) {
					}
				}
			}
		//#endregion ScrapQty - End

		//#region	RefusedQty - Property

			/// <summary>
			/// 不合格品数量
			/// </summary>
			public decimal RefusedQty {
				get {
					return this.__dataSource.RefusedQty;
}
				set {
					if (this._SetProperty("RefusedQty", value)) {
					}
				}
			}
		//#endregion RefusedQty - End

		//#region	WorkHr - Property

			/// <summary>
			/// 合计作业工时
			/// </summary>
			public decimal WorkHr {
				get {
					return this.__dataSource.WorkHr;
}
				set {
					if (this._SetProperty("WorkHr", value)) {
					}
				}
			}
		//#endregion WorkHr - End

		//#region	MoRoutingShiftId - Property

			/// <summary>
			/// MoRoutingShiftId
			/// </summary>
			public int MoRoutingShiftId {
				get {
					return this.__dataSource.MoRoutingShiftId;
}
				set {
					if (this._SetProperty("MoRoutingShiftId", value)) {
					}
				}
			}
		//#endregion MoRoutingShiftId - End

		//#region doitem

		//#region directItem - UserDefinedItem

			public UserDefinedItems UserDefinedItem  
			{
				get 
				{
					 // Created lazily: when _GetDirectDataItem finds nothing under the name
					 // UserDefinedItem, _CreateDirectDataItem makes it, and later reads get
					 // whatever the base then returns.
					 UserDefinedItems userDefinedItem  = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
					 if (userDefinedItem == null)
						userDefinedItem = (UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
					return userDefinedItem;
				}
			}

			/// <summary>
			/// Supplies, through out parameters, the direct item's name (the same string the
			/// UserDefinedItem getter uses) and a null column list.
			/// </summary>
			private void __PrepareDirectItemDataSource_UserDefinedItem(out Object objName, out String[] cols) 
			{
				objName	= "UserDefinedItem";
				cols	= null;
			}
		//#endregion UserDefinedItem

		//#endregion

		//#region	ReasonCode - Property

			/// <summary>
			///  原因代码
			/// </summary>
			public string ReasonCode {
				get {
					return this.__dataSource.ReasonCode;
}
				set {
					if (this._SetProperty("ReasonCode", value)) {
					}
				}
			}


			//#region refItem - Reason


			/// <summary>
			/// 对成员ReasonCode的Ref对象.
			/// </summary>
			public SelsaRo.U8.BAS.BE.ReasonRefItem Reason 
			{
				get 
				{
					// ReasonRef is indexed by the code read from the row; the scrap, refused and
					// qualified reason properties below repeat this pattern, each with its own
					// column.
					if (this.__dataSource.IsReasonCodeNull())
						return null;
					else
						return SelsaRo.U8.BAS.BE.ReasonRef.Instance[this.__dataSource.ReasonCode];
				}
			}

		//#endregion - refItem - Reason


		//#endregion ReasonCode - End

		//#region	ScrapReasonCode - Property

			/// <summary>
			/// 报废品原因代码
			/// </summary>
			public string ScrapReasonCode {
				get {
					return this.__dataSource.ScrapReasonCode;
}
				set {
					if (this._SetProperty("ScrapReasonCode", value)) {
					}
				}
			}


			//#region refItem - ScrapReason


			/// <summary>
			/// 对成员ScrapReasonCode的Ref对象.
			/// </summary>
			public SelsaRo.U8.BAS.BE.ReasonRefItem ScrapReason 
			{
				get 
				{
					if (this.__dataSource.IsScrapReasonCodeNull())
						return null;
					else
						return SelsaRo.U8.BAS.BE.ReasonRef.Instance[this.__dataSource.ScrapReasonCode];
				}
			}

		//#endregion - refItem - ScrapReason


		//#endregion ScrapReasonCode - End

		//#region	RefusedReasonCode - Property

			/// <summary>
			/// 不合格品原因代码
			/// </summary>
			public string RefusedReasonCode {
				get {
					return this.__dataSource.RefusedReasonCode;
}
				set {
					if (this._SetProperty("RefusedReasonCode", value)) {
					}
				}
			}


			//#region refItem - RefusedReason


			/// <summary>
			/// 对成员RefusedReasonCode的Ref对象.
			/// </summary>
			public SelsaRo.U8.BAS.BE.ReasonRefItem RefusedReason 
			{
				get 
				{
					if (this.__dataSource.IsRefusedReasonCodeNull())
						return null;
					else
						return SelsaRo.U8.BAS.BE.ReasonRef.Instance[this.__dataSource.RefusedReasonCode];
				}
			}

		//#endregion - refItem - RefusedReason


		//#endregion RefusedReasonCode - End

		//#region	QualifiedReasonCode - Property

			/// <summary>
			/// 合格品原因代码
			/// </summary>
			public string QualifiedReasonCode {
				get {
					return this.__dataSource.QualifiedReasonCode;
}
				set {
					if (this._SetProperty("QualifiedReasonCode", value)) {
					}
				}
			}


			//#region refItem - QualifiedReason


			/// <summary>
			/// 对成员QualifiedReasonCode的Ref对象.
			/// </summary>
			public SelsaRo.U8.BAS.BE.ReasonRefItem QualifiedReason 
			{
				get 
				{
					if (this.__dataSource.IsQualifiedReasonCodeNull())
						return null;
					else
						return SelsaRo.U8.BAS.BE.ReasonRef.Instance[this.__dataSource.QualifiedReasonCode];
				}
			}

		//#endregion - refItem - QualifiedReason


		//#endregion QualifiedReasonCode - End

		#region 设置前序工序行标识


		public void SetMoRoutingDId(int moRoutingDId)
		{
			// Ids below 1, such as 0 or -1, mean there is no preceding routing line, so the column
			// is cleared to null instead of storing the number.
			if (moRoutingDId < 1)
			{
				this.SetPropertyNull("MoRoutingDId");
				return;
			}

			// Any id of 1 or more is stored unchanged through _SetProperty.
			this._SetProperty("MoRoutingDId", moRoutingDId);
		}


		public void SetMoRoutingDId(int moDId,string opSeq,int moRoutingId)
		{
			// Resolves the routing line id from the order line id and the operation sequence
			// through the SFExecutor dispatcher, passing this item along. A result below 1 means
			// no match and raises CheckException -1014013, so unlike the single-argument overload
			// this one never clears the column.
			int moRoutingDId = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFMoRouting_GetDIdByOpSeq(moDId, opSeq, this);
			if (moRoutingDId < 1)
			{
				throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1014013, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014013"));
			}

			this._SetProperty("MoRoutingDId", moRoutingDId);
		}
		#endregion


		#region 设置作业班次标识


		public void SetWorkShiftId(string workShiftCode)
		{
			// Both null and the empty string clear WorkShiftId; a whitespace-only code is not
			// treated as empty and goes on to the check.
			if (workShiftCode == "" || workShiftCode == null)
			{
				this.SetPropertyNull("WorkShiftId");
				return;
			}

			// The reference check runs before WorkShiftRef.Instance is indexed with the code; the
			// shift's numeric WorkShiftId is stored, not the code.
			SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.WorkShiftCheck(workShiftCode);

			this._SetProperty("WorkShiftId", SelsaRo.U8.BAS.BE.WorkShiftRef.Instance[workShiftCode].WorkShiftId);
		}
		#endregion


		#region 设置EQId


		public void SetEQId(string EQCode)
		{
			// Mirrors SetWorkShiftId for machines: null or empty clears EQId; otherwise
			// MachineCheck runs and the EQId of the machine found by code is stored.
			if (EQCode == "" || EQCode == null)
			{
				this.SetPropertyNull("EQId");
				return;
			}

			SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.MachineCheck(EQCode);

			this._SetProperty("EQId", SelsaRo.U8.BAS.BE.MachineRef.Instance[EQCode].EQId);
		}
		#endregion

		/// <summary>
		/// Copies one row into another column by column, walking the source table's columns, so
		/// dest must have columns with the same names. Values are written straight into the rows
		/// and bypass _SetProperty and its checks.
		/// </summary>
		public static void CopyData(WorkHrNoteSumDetail source, WorkHrNoteSumDetail dest)
		{
			foreach (DataColumn column in source.__dataSource.Table.Columns)
			{
				switch(column.ColumnName)
				{
					// Ufts, WorkHrDId and SortSeq keep dest's own values; continue inside the
					// switch moves on to the next column of the foreach.
					case "Ufts":
					case "WorkHrDId":
					case "SortSeq":
						continue;
					case "DetailRow":
						// DetailRow is shifted by one, e.g. a source value of 3 becomes 4 in dest;
						// a DBNull DetailRow makes Convert.ToInt32 throw InvalidCastException.
						dest.__dataSource[column.ColumnName] = Convert.ToInt32(source.__dataSource[column.ColumnName]) + 1;
						continue;
				}
				dest.__dataSource[column.ColumnName] = source.__dataSource[column.ColumnName];
			}
		}
		#region Property Check functions

		/// <summary>
		/// Returns change args carrying the old WorkShiftId only while IsPropertyNull reports the
		/// property as set; when it is null, the method returns null.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyWorkShiftId(Object oldVal,Object newVal) {
			ItemChangeEventArgs eventArg = null;
			if(this.IsPropertyNull("WorkShiftId") == false) { 
				eventArg = new ItemChangeEventArgs("WorkShiftId");
				eventArg.OldData["WorkShiftId"] = oldVal;
			}
			return eventArg;
		}

		/// <summary>
		/// Validates the code read through the EmployCode property, not newVal, and only when it is
		/// set; this check never returns change args.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyEmployCode(Object oldVal,Object newVal) {
			if(this.IsPropertyNull("EmployCode") == false) {
				SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.EmployeeCheck(EmployCode);
			}
			return null;
		}

		/// <summary>
		/// Same shape as the WorkShiftId check: old EQId in the args when EQId is set, null
		/// otherwise.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyEQId(Object oldVal,Object newVal) {
			ItemChangeEventArgs eventArg = null;
			if(this.IsPropertyNull("EQId") == false) { 
				eventArg = new ItemChangeEventArgs("EQId");
				eventArg.OldData["EQId"] = oldVal;
			}
			return eventArg;
		}

		/// <summary>
		/// Each reason-code check here and below runs ReasonCheck on its own code only when that
		/// code is set, and always returns null.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyRefusedReasonCode(Object oldVal,Object newVal) {
			if(this.IsPropertyNull("RefusedReasonCode") == false) {
				SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.ReasonCheck(RefusedReasonCode);
			}
			return null;
		}

		private ItemChangeEventArgs __CheckPropertyQualifiedReasonCode(Object oldVal,Object newVal) {
			if(this.IsPropertyNull("QualifiedReasonCode") == false) {
				SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.ReasonCheck(QualifiedReasonCode);
			}
			return null;
		}

		private ItemChangeEventArgs __CheckPropertyScrapReasonCode(Object oldVal,Object newVal) {
			if(this.IsPropertyNull("ScrapReasonCode") == false) {
				SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.ReasonCheck(ScrapReasonCode);
			}
			return null;
		}
		#endregion
	}


	[Serializable()]
	[WELNORENSortSeq("SortSeq", "SelsaRo.U8.SF.BE.WorkHrNoteSumDetailCollection", 1, 1)]
	public class WorkHrNoteSumDetailCollection : BusinessRowCollection, IEnumerable {
		int __pkWorkHrId;
		System.Data.DataView __dv;
		public WorkHrNoteSumDetailCollection(Object name, System.Data.DataView data, int WorkHrId) : 
				base(name, data) {
			this.__pkWorkHrId = WorkHrId;
			this.__dv = data;
		}


		/// <summary>
		/// Fills a new row after the base defaults: first the parent WorkHrId, then numbering taken
		/// from the current last item. If the last item has SumRow 2 and DetailRow 5, the new row
		/// gets SumRow 2 and DetailRow 6. With no items, both start at 0. A null SumRow or
		/// DetailRow on the last item leaves that column as the base set it.
		/// </summary>
		protected override void _SetDefaultValue(System.Data.DataRow newRow) {
			base._SetDefaultValue(newRow);
			WorkHrNoteDs.WorkhrNoteSumDetailRow row = (WorkHrNoteDs.WorkhrNoteSumDetailRow)newRow;
			row.WorkHrId = __pkWorkHrId;
			int iLastRow = base.Count - 1;
			if (iLastRow >= 0)
			{
				if (this[iLastRow].IsPropertyNull("SumRow") == false)
				{
					row.SumRow = this[iLastRow].SumRow;  //复制上一行的序号值
				}
				
				if (this[iLastRow].IsPropertyNull("DetailRow") == false)
				{
					row.DetailRow = this[iLastRow].DetailRow + 1; //附表默认行号加1
				}
			}
			else
			{
				row.SumRow = 0;
				row.DetailRow = 0;
			}
			// MoRoutingShiftId is set to -1 in both branches.
			row.MoRoutingShiftId=-1;
		}
		
		/// <summary>
		/// Both typed indexers go through the explicit IBusinessRowItemContainer implementation and
		/// cast the base item to WorkHrNoteSumDetail.
		/// </summary>
		public WorkHrNoteSumDetail this[int index] {
			get {
				IBusinessRowItemContainer idoContainer = this as IBusinessRowItemContainer;
				return (WorkHrNoteSumDetail)idoContainer[index];
			}
		}

		public WorkHrNoteSumDetail this[Guid id] {
			get {
				IBusinessRowItemContainer idoContainer = this as IBusinessRowItemContainer;
				return (WorkHrNoteSumDetail)idoContainer[id];
			}
		}

		/// <summary>
		/// Inserts at index through the container and returns the new item typed.
		/// </summary>
		public WorkHrNoteSumDetail Insert(int index) {
			IBusinessRowItemContainer idoContainer = this as IBusinessRowItemContainer;
			return (WorkHrNoteSumDetail)idoContainer.Insert(index);
		}

		/// <summary>
		/// A public GetEnumerator lets foreach bind to this method and get the typed Current,
		/// instead of the object-typed one.
		/// </summary>
		public WorkHrNoteSumDetailEnumerator GetEnumerator() {
			return new WorkHrNoteSumDetailEnumerator(this);
		}
	}

	/// <summary>
	/// WorkHrNoteSumDetailEnumerator 的摘要说明。
	/// </summary>
	public class WorkHrNoteSumDetailEnumerator : BusinessRowCollectionEnumerator, IEnumerator {
		public WorkHrNoteSumDetailEnumerator(WorkHrNoteSumDetailCollection coll) : base(coll) {
		}
		/// <summary>
		/// Reads the item at the base enumerator's _nIndex through the collection's typed indexer,
		/// so it reflects the collection at the moment Current is read.
		/// </summary>
		public WorkHrNoteSumDetail Current {
			get {
				WorkHrNoteSumDetailCollection tmpColl = (WorkHrNoteSumDetailCollection)(_coll);
				return tmpColl[this._nIndex];
			}
		}
		#region IEnumerator Members

		/// <summary>
		/// The non-generic Current returns the same typed item, seen as object.
		/// </summary>
		object IEnumerator.Current {
			get {
				return this.Current;
			}
		}

		#endregion
	}

}
