/*
 * Wraps one work-hour detail row as a business row item. Scalar properties read the typed row and
 * write through _SetProperty, while reference properties turn stored ids and codes into shift,
 * employee, machine and reason items through the singleton Ref caches. SetWorkShiftId and SetEQId
 * take a code instead of an id: empty input clears the property, and codes that do not resolve are
 * rejected. CopyData copies one row's column values to another detail. The private check methods
 * either validate employee and reason codes or return change arguments holding the old shift or
 * machine id.
 */
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BE.Exceptions;

namespace SelsaRo.U8.SF.BE
{
    /// <summary>
	/// 工时记录明细
	/// </summary>
	[WELNORENSortSeq]
	public class WorkHrNoteDetail:
		BusinessRowItem
	{
		#region 成员变量

		/// <summary>
		/// The typed row that every getter reads from; it is the same row that is passed to the
		/// base constructor.
		/// </summary>
		private WorkHrNoteDs.WorkhrNoteDetailRow __dataSource;

		#endregion

		#region 构造函数

		public WorkHrNoteDetail(WorkHrNoteDs.WorkhrNoteDetailRow data):base(data)
		{
			__dataSource=data;
		}

		#endregion

		#region 属性

		#region 属性WorkHrDId
		/// <summary>
		/// 属性获取WorkHrDId的值
		/// </summary>
		public int WorkHrDId
        {
			// WorkHrDId has no setter, so its value can only come from the stored row.
			get { return __dataSource.WorkHrDId; }
		}
		#endregion

		#region 属性WorkHrReasonDId
		/// <summary>
		/// 属性获取WorkHrReasonDId的值
		/// </summary>
		public int WorkHrReasonDId
        {
			// In new rows of WorkHrNoteDetailCollection, this column is filled from the
			// WorkHrSumId given to the collection.
			get { return  __dataSource.WorkHrReasonDId; }
			set 
			{
				this._SetProperty("WorkHrReasonDId", value);			
			}
		}
		#endregion

		#region 属性SortSeq
		/// <summary>
		/// 属性获取SortSeq的值
		/// </summary>
		public int SortSeq
        {
			get { return  __dataSource.SortSeq; }
			set 
			{
				this._SetProperty("SortSeq", value);			
			}
		}
		#endregion

		#region 属性WorkShiftId
		/// <summary>
		/// 属性获取WorkShiftId的值
		/// </summary>
		public int WorkShiftId
        {
			get { return  __dataSource.WorkShiftId; }
			set 
			{
				this._SetProperty("WorkShiftId", value);			
			}
		}
		#endregion

		#region 属性EmployCode
		/// <summary>
		/// 属性获取EmployCode的值
		/// </summary>
		public string EmployCode
        {
			get { return  __dataSource.EmployCode; }
			set 
			{
				this._SetProperty("EmployCode", value);			
			}
		}
		#endregion

        #region 属性EQId
        /// <summary>
        /// 属性获取EQId的值
        /// </summary>
        public int EQId
        {
			get { return  __dataSource.EQId; }
			set 
			{
				this._SetProperty("EQId", value);			
			}
		}
		#endregion

        #region 属性QualifiedQty
        /// <summary>
        /// 属性获取QualifiedQty的值
        /// </summary>
        public decimal QualifiedQty
        {
			get { return  __dataSource.QualifiedQty; }
			set 
			{
				this._SetProperty("QualifiedQty", value);			
			}
		}
		#endregion

        #region 属性ScrapQty
        /// <summary>
        /// 属性获取ScrapQty的值
        /// </summary>
        public decimal ScrapQty
        {
			get { return  __dataSource.ScrapQty; }
			set 
			{
				this._SetProperty("ScrapQty", value);			
			}
		}
		#endregion

        #region 属性RefusedQty
        /// <summary>
        /// 属性获取RefusedQty的值
        /// </summary>
        public decimal RefusedQty
        {
			get { return  __dataSource.RefusedQty; }
			set 
			{
				this._SetProperty("RefusedQty", value);			
			}
		}
		#endregion

        #region 属性WorkHr
        /// <summary>
        /// 属性获取WorkHr的值
        /// </summary>
        public decimal WorkHr
        {
			get { return  __dataSource.WorkHr; }
			set 
			{
				this._SetProperty("WorkHr", value);			
			}
		}
		#endregion

		#region 属性MoRoutingShiftId
		/// <summary>
		/// 属性获取MoRoutingShiftId的值
		/// </summary>
		public int MoRoutingShiftId
        {
			// WorkHrNoteDetailCollection starts new rows at -1 for this column, and CopyData never
			// copies it.
			get { return  __dataSource.MoRoutingShiftId; }
			set 
			{
				this._SetProperty("MoRoutingShiftId", value);			
			}
		}
		#endregion

		#region 对象属性WorkShift

		/// <summary>
		/// 对象描述： 班次
		/// </summary>
		public WorkShiftRefItem WorkShift
        {
			get
            {
				// Each reference getter returns null for a null column and otherwise indexes the
				// matching Ref singleton, so no lookup runs for unset values.
				if (__dataSource.IsWorkShiftIdNull())
					return null;
				else
					return WorkShiftRef.Instance[__dataSource.WorkShiftId];
			}
		}

		#endregion

		#region 对象属性Employee

		/// <summary>
		/// 对象描述： 工时员工信息。
		/// </summary>
		public EmployeeRefItem Employee
        {
			get
            {
				// Employees are looked up by their code string, not by a numeric id.
				if (__dataSource.IsEmployCodeNull())
					return null;
				else
					return EmployeeRef.Instance[__dataSource.EmployCode];
			}
		}

		#endregion

		#region 对象属性Machine

		/// <summary>
		/// 对象描述： 机器产能是为细化产能需求而设置，按机器进行生产任务排程和产能负荷分析。
		/// </summary>
		public MachineRefItem Machine
        {
			get
            {
				// EQId is the key into MachineRef; it is the same id that SetEQId resolves from a
				// machine code.
				if (__dataSource.IsEQIdNull())
					return null;
				else
					return MachineRef.Instance[__dataSource.EQId];
			}
		}

		#endregion
		
		#region 对象属性UserDefinedItem

		/// <summary>
		/// 对象描述：用户自定义项
		/// </summary>
		public UserDefinedItems UserDefinedItem
        {
			get
            {
				// Looked up first, and created through _CreateDirectDataItem only when the lookup
				// returns null.
				UserDefinedItems item = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
				if (item == null)
                {
					item = (UserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
				}
				return item;
			}
		}
		private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
		{
			// Names the direct item UserDefinedItem and leaves the column list null.
			objName = "UserDefinedItem";
			cols = null;
		}

		#endregion

		#region 代码属性ReasonCode

		/// <summary>
		/// 属性代码:ReasonCode变动原因(工时单+异常原因单)
		/// </summary>
		public string ReasonCode
        {
			get { return  __dataSource.ReasonCode; }
			set 
			{
				this._SetProperty("ReasonCode", value);			
			}
		}

		/// <summary>
		/// 代码对象:Reason变动原因(工时单+异常原因单)
		/// </summary>
		public ReasonRefItem Reason
        {
			get
            {
				// ReasonCode, ScrapReasonCode, RefusedReasonCode and QualifiedReasonCode all
				// resolve through the same ReasonRef instance and differ only in the column they
				// read.
				if (__dataSource.IsReasonCodeNull())
					return null;
				else
					return ReasonRef.Instance[__dataSource.ReasonCode];
			}
		}
		#endregion

		#region 代码属性ScrapReasonCode

		/// <summary>
		/// 属性代码:ScrapReasonCode报废原因
		/// </summary>
		public string ScrapReasonCode
        {
			get { return  __dataSource.ScrapReasonCode; }
			set 
			{
				this._SetProperty("ScrapReasonCode", value);			
			}
		}

		/// <summary>
		/// 代码对象:ScrapReason报废原因
		/// </summary>
		public ReasonRefItem ScrapReason
        {
			get
            {
				if (__dataSource.IsScrapReasonCodeNull())
					return null;
				else
					return ReasonRef.Instance[__dataSource.ScrapReasonCode];
			}
		}
		#endregion

		#region 代码属性RefusedReasonCode
		/// <summary>
		/// 属性代码:RefusedReasonCode拒收原因
		/// </summary>
		public string RefusedReasonCode
        {
			get { return  __dataSource.RefusedReasonCode; }
			set 
			{
				this._SetProperty("RefusedReasonCode", value);			
			}
		}

		/// <summary>
		/// 代码对象:RefusedReason拒收原因
		/// </summary>
		public ReasonRefItem RefusedReason
        {
			get
            {
				if (__dataSource.IsRefusedReasonCodeNull())
					return null;
				else
					return ReasonRef.Instance[__dataSource.RefusedReasonCode];
			}
		}
		#endregion

		#region 代码属性QualifiedReasonCode
		/// <summary>
		/// 属性代码:QualifiedReasonCode关闭原因（包括满量关闭和强行关闭）
		/// </summary>
		public string QualifiedReasonCode
        {
			get { return  __dataSource.QualifiedReasonCode; }
			set 
			{
				this._SetProperty("QualifiedReasonCode", value);			
			}
		}

		/// <summary>
		/// 代码对象:QualifiedReason关闭原因（包括满量关闭和强行关闭）
		/// </summary>
		public ReasonRefItem QualifiedReason
        {
			get
            {
				if (__dataSource.IsQualifiedReasonCodeNull())
					return null;
				else
					return ReasonRef.Instance[__dataSource.QualifiedReasonCode];
			}
		}
		#endregion
		#endregion

		#region 相关方法
		#region 代码属性设置方法 -- SetWorkShiftId
		/// <summary>
		/// 使用代码设置属性WorkShiftId
		/// </summary>
		public void SetWorkShiftId(string workShiftCode)
        {
			// Both "" and null clear WorkShiftId through SetPropertyNull and return before any
			// lookup.
			if (workShiftCode == "" || workShiftCode == null)
            {
				this.SetPropertyNull("WorkShiftId");
				return;
			}

			int id = SFExecutor.BFWorkShift_GetIdByCode(workShiftCode, this);
			// Ids below 1 mean the code was not found; for example, an unknown code "N9" raises
			// CheckException -1014003 with "N9" in the message, and the property keeps its current
			// value.
			if (id < 1)
            {
				throw new CheckException(-1014003, this, CResource.CreateResource("U8.SFC.1014003", new object [] { workShiftCode }));
			}

			// Unlike the clearing branch, a found id goes through _SetProperty, the same path the
			// WorkShiftId setter uses.
			this._SetProperty("WorkShiftId", id);
		}
		#endregion

		#region 代码属性设置方法 -- SetEQId
		/// <summary>
		/// 使用代码设置属性EQId
		/// </summary>
		public void SetEQId(string EQCode)
        {
			if (EQCode == "" || EQCode == null)
            {
				this.SetPropertyNull("EQId");
				return;
			}

			// Machine codes are resolved by BASExecutor rather than SFExecutor; the rest matches
			// SetWorkShiftId, with error -1019933.
			int id = BASExecutor.BFMachine_GetIdByCode(EQCode, this);
			if (id < 1)
            {
				throw new CheckException(-1019933, this, CResource.CreateResource("U8.BAS.1019933", new object [] { EQCode }));
			}

			this._SetProperty("EQId", id);
		}
		#endregion
		#endregion

		#region 复制

		public static void CopyData(WorkHrNoteDetail source, WorkHrNoteDetail dest)
        {
			// Iterates over the source table's columns, so dest's row must have a column of the
			// same name for each one, or the DataRow indexer throws ArgumentException.
			foreach (DataColumn dc in source.__dataSource.Table.Columns)
            {
				switch (dc.ColumnName)
                {
					// Ufts, the WorkHrDId key, MoRoutingShiftId and SortSeq keep dest's existing
					// values; every other column is overwritten, nulls included.
					case "Ufts":
					case "WorkHrDId":
					case "MoRoutingShiftId":
					case "SortSeq":
						continue;
				}
				// Values are written straight into dest's row rather than through _SetProperty.
				dest.__dataSource[dc.ColumnName] = source.__dataSource[dc.ColumnName];
			}
		}

		#endregion

		#region 检查方法

		#region 属性 WorkShiftId 的检查方法
		/// <summary>
		/// 属性WorkShiftId的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyWorkShiftId(object oldVal, object newVal)
        {
			// Returns null while WorkShiftId is null; otherwise the arguments carry the previous
			// id in OldData under WorkShiftId.
			if (this.IsPropertyNull("WorkShiftId")) return null;
			ItemChangeEventArgs txnArgs = new ItemChangeEventArgs("WorkShiftId");
			txnArgs.OldData["WorkShiftId"] = oldVal;
			return txnArgs;
		}
		#endregion

		#region 属性 EmployCode 的检查方法
		/// <summary>
		/// 属性EmployCode的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyEmployCode(object oldVal, object newVal)
        {
			// A non-null code is checked by BRReferenceBEChecker.EmployeeCheck; the method returns
			// null in both cases, so it produces no change arguments.
			if (!this.IsPropertyNull("EmployCode"))
				BRReferenceBEChecker.EmployeeCheck(this.EmployCode);
			return null;
		}
		#endregion

		#region 属性 EQId 的检查方法
		/// <summary>
		/// 属性EQId的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyEQId(object oldVal, object newVal)
        {
			// Same shape as the WorkShiftId check: a null EQId gives null, otherwise the old EQId
			// is recorded.
			if (this.IsPropertyNull("EQId")) return null;
			ItemChangeEventArgs txnArgs = new ItemChangeEventArgs("EQId");
			txnArgs.OldData["EQId"] = oldVal;
			return txnArgs;
		}
		#endregion

		#region 属性 RefusedReasonCode 的检查方法
		/// <summary>
		/// 属性RefusedReasonCode的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyRefusedReasonCode(object oldVal, object newVal)
        {
			// Refused, qualified and scrap reason codes are each validated through ReasonCheck
			// only when set, and none of these checks returns change arguments.
			if (!this.IsPropertyNull("RefusedReasonCode"))
				BRReferenceBEChecker.ReasonCheck(this.RefusedReasonCode);
			return null;
		}
		#endregion

		#region 属性 QualifiedReasonCode 的检查方法
		/// <summary>
		/// 属性QualifiedReasonCode的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyQualifiedReasonCode(object oldVal, object newVal)
        {
			if (!this.IsPropertyNull("QualifiedReasonCode"))
				BRReferenceBEChecker.ReasonCheck(this.QualifiedReasonCode);
			return null;
		}
		#endregion

		#region 属性 ScrapReasonCode 的检查方法
		/// <summary>
		/// 属性ScrapReasonCode的检查方法
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyScrapReasonCode(object oldVal, object newVal)
        {
			// ScrapReasonCode follows the same rule, so a null column is not checked at all.
			if (!this.IsPropertyNull("ScrapReasonCode"))
				BRReferenceBEChecker.ReasonCheck(this.ScrapReasonCode);
			return null;
		}
		#endregion
		#endregion

	}
}
