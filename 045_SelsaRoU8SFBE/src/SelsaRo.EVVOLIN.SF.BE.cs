/*
 * Defines the business-entity classes for routing details. One class is a typed collection of
 * detail rows that checks operation-sequence rules; the others are an enumerator for it and two
 * row types, one for inspection settings and one for resources. The collection stamps each new row
 * with its parent routing id. Its `__CheckElement_Factor_*` handlers take a changed detail and the
 * change args, and they check for duplicate OpSeq values, the order of LtPercent between
 * neighbouring operations, and overlapping effective dates. Each handler either returns null or a
 * new ItemChangeEventArgs that names a follow-up event. The two row classes read from a typed
 * DataRow and send most writes through `_SetProperty`; their `__CheckProperty*` methods validate
 * single columns, and some of them emit an event that carries the old value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using System.Collections;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.BAS.BE;
namespace SelsaRo.U8.SF.BE {
	[SelsaRo.U8.WELNOREN.BE.WELNORENSortSeq("OpSeq","SelsaRo.U8.SF.BE.PRoutingDetailCollection",10,10)]
	public class PRoutingDetailCollection : SelsaRo.U8.Framework.BE.BusinessRowCollection, IEnumerable {
		/// <summary>
		/// Parent routing id, fixed in the constructor and copied into every row this collection
		/// creates.
		/// </summary>
		private int __pkPRoutingId;

		public PRoutingDetailCollection(object name,System.Data.DataView data,int PRoutingId):base(name,data) { 
			__pkPRoutingId = PRoutingId;
		}
		/// <summary>
		/// The base defaults are applied first, and then PRoutingId is overwritten so the new row
		/// belongs to this routing. The cast assumes that every row in this collection's table is a
		/// ProutingDetailRow.
		/// </summary>
		protected override void _SetDefaultValue(System.Data.DataRow newRow){
			base._SetDefaultValue(newRow);
			PRoutingDs.ProutingDetailRow iRow = (PRoutingDs.ProutingDetailRow)newRow;
			iRow.PRoutingId = __pkPRoutingId;
					
		}
		
		#region ==参照自己的检查方法==
		#region 工序转化率
		/// <summary>
		/// Handles a LtPercent change. It only validates, through `__CheckDetailLtPercent`, and
		/// returns null, so no follow-up event is raised.
		/// </summary>
		protected ItemChangeEventArgs __CheckElement_Factor_LtPercent(SelsaRo.U8.Framework.BE.BusinessRowItem item,
			ItemChangeEventArgs args) {
				PRoutingDetail iParent = (PRoutingDetail)item;
				__CheckDetailLtPercent(iParent);
				return null;	
		}
		/// <summary>
		/// Finds the nearest lower OpSeq (the previous operation) and the nearest higher OpSeq (the
		/// next one), then requires obj.LtPercent to lie between their values. OpSeq values are
		/// compared as strings, so "10" sorts before "9"; they only order as numbers when they have
		/// equal width. Example: rows "0010"=40, "0020"=30, "0030"=70, with obj "0020". The
		/// previous row is "0010" and 30 &lt; 40, so the method throws -1014018.
		/// </summary>
		private void __CheckDetailLtPercent(PRoutingDetail obj) { 
			int iCount = this.Count; 
			// 如果只有一个 ，则工序只能有一个
			if (iCount == 1) {
				return;
			}
			if (obj.IsPropertyNull("OpSeq")) { 
					return ;
			}
		    string opSeq = obj.OpSeq;
			// The empty strings act as "not found yet" markers. Any non-empty OpSeq compares
			// greater than "", so the first lower row always wins the first test.
			string preopSeq = "";
			string postopSeq = "";
			int preIdx = -1,postIdx = -1;
			for (int i = 0; i < iCount; i ++) { 
				PRoutingDetail item = this[i]; 
				if (!item.IsPropertyNull("OpSeq")) { 
						//上一道工序
					if (item.OpSeq.CompareTo(opSeq) < 0 && item.OpSeq.CompareTo(preopSeq) > 0) { 
						preIdx = i;
						preopSeq = item.OpSeq;
					}
					//下一道工序
					if (item.OpSeq.CompareTo(opSeq) > 0)
					{
						// The first higher sequence seeds postopSeq. Later rows replace it only if
						// they are smaller, which leaves the nearest following operation.
						if (postopSeq == "") { 
							postopSeq = item.OpSeq;
							postIdx = i;
						}
						//后一道工序
						if (item.OpSeq.CompareTo(postopSeq) < 0) { 
							postIdx = i;
							postopSeq = item.OpSeq;
						}
					} 
				} 
			}
			// Together these two tests keep LtPercent non-decreasing along the operation order:
			// the previous operation's value may not exceed obj's, and the next operation's value
			// may not be below it.
			if (preIdx >= 0 && obj.LtPercent < this[preIdx].LtPercent) { 
				throw new CheckException(-1014018 ,this,CResource.CreateResource("U8.SFC.1014018"));
			}
			if (postIdx >= 0 && obj.LtPercent > this[postIdx].LtPercent) { 
				throw new CheckException(-1014054 ,this,CResource.CreateResource("U8.SFC.1014054"));
			}
		}
		#endregion
		#region 工序
		/// <summary>
		/// Handles an OpSeq change by running the duplicate and date-overlap checks. It returns
		/// null.
		/// </summary>
		protected ItemChangeEventArgs __CheckElement_Factor_OpSeq(
			SelsaRo.U8.Framework.BE.BusinessRowItem item,
			ItemChangeEventArgs args) {
				PRoutingDetail iParent = (PRoutingDetail)item;
				__CheckDetail(iParent);
				return null;	
		}
		/// <summary>
		/// When only one row exists, that row is marked as the last operation. Otherwise obj is
		/// compared with every other row that has an OpSeq. An equal OpSeq throws -1014019. The
		/// date-overlap test runs for each such row whatever its sequence, but only when obj has
		/// both dates.
		/// </summary>
		private void __CheckDetail(PRoutingDetail obj){ 
			int iCount = this.Count; 
			// 如果只有一个 ，则工序只能有一个
			if (iCount == 1) {
				this[0].LastFlag = true;
				return;
			}
			if (obj.IsPropertyNull("OpSeq")) { 
					return ;
			}
			// 检查是否重复
			for (int i = 0; i < iCount; i ++) { 
				PRoutingDetail item = this[i]; 
				if (!item.IsPropertyNull("OpSeq") && item != obj) { 
					if (item.OpSeq == obj.OpSeq) { 
						throw new CheckException(-1014019,this,CResource.CreateResource("U8.SFC.1014019"));
					}
					
					
					// 存在有效期重叠
					if (!obj.IsPropertyNull("EffBegDate") && !obj.IsPropertyNull("EffEndDate"))
					{
						// Overlap holds if the other row starts before obj and ends after obj's
						// start, or if it starts inside [obj start, obj end). Example: obj covers
						// days 10–20 and the other row covers 15–30, so the second clause is true
						// and the method throws. Ranges that only touch, such as an end equal to
						// obj's start or a start equal to obj's end, pass.
						if ((item.EffBegDate.CompareTo(obj.EffBegDate) < 0 && item.EffEndDate.CompareTo(obj.EffBegDate) > 0) ||
							(item.EffBegDate.CompareTo(obj.EffBegDate) >= 0 && item.EffBegDate.CompareTo(obj.EffEndDate) < 0))
						{
								// Both ranges are passed to the message so the user can see which
								// periods collide.
								object[] infos = new object[] {obj.EffBegDate,obj.EffEndDate,item.EffBegDate,item.EffEndDate};
								throw new CheckException(-1011016,this,CResource.CreateResource("U8.BOM.1011016",infos));
						}
					}
				}
			}
		}
		#region 修改最后一道工序的标记
		/// <summary>
		/// Marks the row with the greatest OpSeq as the final operation, setting LastFlag, IsBF and
		/// IsReportPoint on it. On the other rows only LastFlag is cleared; IsBF and IsReportPoint
		/// are left as they are.
		/// </summary>
		public void UpdateLastFlag() { 
			int iCount = this.Count; 
			if (iCount == 1) { 
				this[0].LastFlag = true;
				this[0].IsBF = true;
				this[0].IsReportPoint = true;
				return;
			}
			// The search is seeded with the first row's sequence and index, so row 0 stays chosen
			// when no other row's OpSeq is greater.
			string opSeq = this[0].OpSeq;
			int idx = 0;
			for (int i = 0; i < iCount; i ++) { 
				PRoutingDetail item = this[i]; 
				if (!item.IsPropertyNull("OpSeq")) { 
					if (item.OpSeq.CompareTo(opSeq) > 0) {
						opSeq = item.OpSeq;
						idx = i;
					}
					// The winner's LastFlag is cleared here as well. That is why the flags are set
					// again after the loop finishes.
					item.LastFlag = false;
				}
			}
			this[idx].LastFlag = true;
			this[idx].IsBF = true;
			this[idx].IsReportPoint = true;
		}
		#endregion
		

		#endregion

		#region 检查有效期
		/// <summary>
		/// Runs the OpSeq and date checks on the changed row. Only when the changed item is
		/// EffBegDate does it return an "EffDate" event carrying the detail row and the previous
		/// begin date; for other items it returns null.
		/// </summary>
		protected ItemChangeEventArgs __CheckElement_Factor_EffDate(
			SelsaRo.U8.Framework.BE.BusinessRowItem item,
			ItemChangeEventArgs args) {
				PRoutingDetail iParent = (PRoutingDetail)item;
				__CheckDetail(iParent);
				//检查连贯性
				string iFDName = args.NewData["ChangedItem"].ToString();
				if (string.Compare(iFDName,"EffBegDate") != 0) { 
					return null;
				}
				ItemChangeEventArgs e = new ItemChangeEventArgs("EffDate");
				e.NewData["DetailObject"] = iParent;
				//旧的开始时间
				e.OldData["EffBegDate"] = args.OldData["EffBegDate"];
				return e;	
			}
		#endregion
		
		#region 检查用料有效期
		/// <summary>
		/// Works like the EffDate handler but skips `__CheckDetail`. It emits "ComponentEffDate"
		/// with the row stored under "ComponentObject", and again only for EffBegDate changes.
		/// </summary>
		protected ItemChangeEventArgs __CheckElement_Factor_ComponentEffDate(
			SelsaRo.U8.Framework.BE.BusinessRowItem item,
			ItemChangeEventArgs args) {
				PRoutingDetail iParent = (PRoutingDetail)item;
				//检查连贯性
				string iFDName = args.NewData["ChangedItem"].ToString();
				if (string.Compare(iFDName,"EffBegDate") != 0) { 
					return null;
				}
				ItemChangeEventArgs e = new ItemChangeEventArgs("ComponentEffDate");
				e.NewData["ComponentObject"] = iParent;
				//旧的开始时间
				e.OldData["EffBegDate"] = args.OldData["EffBegDate"];
				return e;	
			}
		#endregion

		#endregion

		/// <summary>
		/// Returns the LtPercent of the row with the nearest lower OpSeq. The opSeq argument need
		/// not belong to an existing row. It returns 0 when the collection has one row or when
		/// nothing is lower. Example: rows "0010"=30 and "0020"=60 give 60 for "0030" and 0 for
		/// "0010".
		/// </summary>
		public int GetPreLtPercent(string opSeq) { 
			int iCount = this.Count;
			if (iCount == 1) { 
				return 0;
			}
			
			string preopSeq = "";
			int preIdx = -1;
			for (int i = 0; i < iCount; i ++) { 
				PRoutingDetail item = this[i]; 
				if (!item.IsPropertyNull("OpSeq") && item.OpSeq.CompareTo(opSeq) < 0 && item.OpSeq.CompareTo(preopSeq) > 0) { 
					//上一道工序
						preIdx = i;
						preopSeq = item.OpSeq;
				}
			}
			if (preIdx == -1) {
				return 0;
			}
			return this[preIdx].LtPercent;
		}
		
		#region 任务类型检查
		/// <summary>
		/// Performs no check; it forwards the new RltOptionFlag value in an event of the same name.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_RltOptionFlag(SelsaRo.U8.Framework.BE.BusinessRowItem item,
			ItemChangeEventArgs args) {
				ItemChangeEventArgs e = new ItemChangeEventArgs("RltOptionFlag");
				e.NewData["RltOptionFlag"] = args.NewData["RltOptionFlag"];
				return e;
			}
		#endregion
		#region 辅助计量单位
		/// <summary>
		/// Performs no check; it forwards the new AuxUnitCode value in an event of the same name.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_AuxUnitCode(SelsaRo.U8.Framework.BE.BusinessRowItem item,
			ItemChangeEventArgs args) {
				ItemChangeEventArgs e = new ItemChangeEventArgs("AuxUnitCode");
				e.NewData["AuxUnitCode"] = args.NewData["AuxUnitCode"];
				return e;
			}
		#endregion

		/// <summary>
		/// The typed indexers hide the base ones with `new` and cast the container's items. Callers
		/// holding the base type still get the untyped members.
		/// </summary>
		public new PRoutingDetail this[int index] {
			get { return (PRoutingDetail)((IBusinessRowItemContainer)this)[index]; }
		}
		public new PRoutingDetail this[System.Guid id] {
			get { return (PRoutingDetail)((IBusinessRowItemContainer)this)[id]; }
		}
	
		/// <summary>
		/// Inserts through the base container at the given index and returns the new item typed as
		/// PRoutingDetail.
		/// </summary>
		public new PRoutingDetail Insert(int index) {
			return (PRoutingDetail)((IBusinessRowItemContainer)this).Insert(index);
		}

		/// <summary>
		/// Because this method hides the base one, a foreach over this type gets
		/// PRoutingDetailEnumerator, whose Current is already typed.
		/// </summary>
		public new PRoutingDetailEnumerator GetEnumerator() {
			return new PRoutingDetailEnumerator(this);
		}
	}
	
	/// <summary>
	/// Reads items through the collection's typed indexer, at the position the base enumerator
	/// keeps in `_nIndex`.
	/// </summary>
	public class PRoutingDetailEnumerator : SelsaRo.U8.Framework.BE.BusinessRowCollectionEnumerator, IEnumerator {
		public PRoutingDetailEnumerator(PRoutingDetailCollection coll):base(coll) { }
		public new PRoutingDetail Current {
			get { 
				PRoutingDetailCollection c = (PRoutingDetailCollection)this._coll;
				return c[_nIndex]; 
			}
		}
		/// <summary>
		/// The explicit non-generic Current returns the same typed item, boxed as object.
		/// </summary>
		object IEnumerator.Current {
			get { return Current; }
		}
	}

	/// <summary>
	/// Holds the inspection settings of a routing detail. Getters read the typed row directly.
	/// Setters pass a column name to `_SetProperty`, and the `__CheckProperty*` methods below are
	/// named after those columns, not after the properties.
	/// </summary>
	public class PRoutingDInsp : SelsaRo.U8.Framework.BE.BusinessRowItem {
		private PRoutingDs.ProutingDInspRow __dataSource;
		// 存储临时性对象,此类对象读取后不存储，直接返回当前的值
		private SelsaRo.U8.BAS.BE.PartRefItem __part;
		
		public PRoutingDInsp(string name,SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs.ProutingDInspRow data):base(name,data) { 
			__dataSource = data;
			// 初始化临时性成员变量
			__part = null;
		}
		#region 属性
		#region PRoutinginspId
		/// <summary>
		/// OM工序检验关联表.release_id
		///</summary>
		public int PRoutinginspId {
			get { return __dataSource.PRoutinginspId; }
		}
		#endregion
		#region QtMethod
		public EnumQTMethod QtMethod {
			get { return (EnumQTMethod)__dataSource.QtMethod; }
			set {
				_SetProperty("QtMethod",value);
			}
		}
		#endregion
		#region DTMethod
		public EnumDtMethod DtMethod {
			get { return (EnumDtMethod )__dataSource.DtMethod; }
			set {
				_SetProperty("DtMethod",value);
			}
		}
		#endregion
		#region DtRate
		public decimal DtRate {
			get { return __dataSource.DtRate; }
			set {
				_SetProperty("DtRate",value);
			}
		}
		#endregion
		#region DtNum
		public decimal DtNum {
			get { return __dataSource.DtNum; }
			set {
				_SetProperty("DtNum",value);
			}
		}
		#endregion
		#region DtStyle
		public EnumDtStyle DtStyle {
			get { return (EnumDtStyle)__dataSource.DtStyle; }
			set {
				_SetProperty("DtStyle",value);
			}
		}
		#endregion
		#region DtUnit
		public string DtUnit {
			get { return __dataSource.DtUnit; }
			set {
				_SetProperty("DtUnit",value);
			}
		}
		#region DtUnitItem object
		/// <summary>
		/// Resolves DtUnit through MetricUnitRef and returns null when the column is null. The
		/// DtUnit check depends on this value.
		/// </summary>
		public SelsaRo.U8.BAS.BE.MetricUnitRefItem UnitCode {
			get { 
				if (__dataSource.IsNull("DtUnit")) { 
					return null;
				}
				return SelsaRo.U8.BAS.BE.MetricUnitRef.Instance[this.DtUnit];
			}
		}
		#endregion
		#endregion
		#region QtLevel
		public EnumQTLevel QtLevel {
			get { return (EnumQTLevel)__dataSource.QtLevel; }
			set {
				_SetProperty("QtLevel",value);
			}
		}
		#endregion
		#region QcProjectId
		public int QcProjectId {
			get { return __dataSource.QcProjectId; }
			set {
				_SetProperty("QcProjectId",value);
			}
		}
		#region QCheck object
		/// <summary>
		/// Resolves QcProjectId through QCheckProjectRef and returns null when the column is null.
		/// </summary>
		public SelsaRo.U8.BAS.BE.QCheckProjectRefItem QcProject {
			get {
				if (__dataSource.IsQcProjectIdNull()) { 
					return null;
				}
				return SelsaRo.U8.BAS.BE.QCheckProjectRef.Instance[this.QcProjectId];
			}
		}
		#endregion
		#endregion
		#region AqlVal
		public string AqlVal {
			get { return __dataSource.AqlVal; }
			set {
				_SetProperty("AqlVal",value);
			}
		}
		#endregion
		#region VTid
		public int VTid {
			get { return __dataSource.VTid; }
			set {
				_SetProperty("VTid",value);
			}
		}
		#endregion
		#region Part
		/// <summary>
		/// Lives only in memory, not in the data row, and is null after construction. The DtUnit
		/// check uses it to compare unit groups.
		/// </summary>
		public SelsaRo.U8.BAS.BE.PartRefItem Part {
			get {  return __part; }
			set { __part = value; }
		}
		#endregion
		#region OpTransType ,质量转换方式
		public EnumOpTranslateType OpTransType {
			get { return (EnumOpTranslateType)__dataSource.OpTransType; }
			set {
				_SetProperty("OpTransType",value);
			}
		}
		#endregion
		#region CstDTMethod ,费用分摊方式
		/// <summary>
		/// The property name differs from its column: values are read from and written to
		/// CruleCode.
		/// </summary>
		public string CstDTMethod {
			get { return __dataSource.CruleCode; }
			set {
				_SetProperty("CruleCode",value);
			}
		}
		#region CruleItem
		public SelsaRo.U8.BAS.BE.CruleRefItem Crule
		{
			get
			{
				if (this.IsPropertyNull("CruleCode"))
				{
					return null;
				}
				return SelsaRo.U8.BAS.BE.CruleRef.Instance[this.CstDTMethod];
			}
		}
		#endregion
		#endregion
		#region QTRule,检测规则
		/// <summary>
		/// Maps onto the ItestRule column.
		/// </summary>
		public EnumQTRule QTRule {
			get { return (EnumQTRule)__dataSource.ItestRule; }
			set {
				_SetProperty("ItestRule",value);
			}
		}
		#endregion
		#endregion
		#region 检查
		#region DtRate
		/// <summary>
		/// Accepts a DtRate in [0, 100). For example, 99.5 passes, while 100 or -1 throws -1020110
		/// with the bounds 0 and 100 in the message.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyDtRate(object oldVal, object newVal) {
			if (this.IsPropertyNull("DtRate")) { 
				return null;
			}
			if (DtRate < 0 || DtRate >= 100) {
				object[] infos = new object[] {0,100};
				throw new CheckException(-1020110,this, CResource.CreateResource("U8.BAS.1020110", infos));
			}
			return null;
		}
		#endregion
		#region DtUnit
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyDtUnit(object oldVal, object newVal) { 
			if (this.IsPropertyNull("DtUnit")) { 
				return null;
			}
			// First the unit must exist. Then, if a valid Part is set, the part's inventory unit
			// group must equal the chosen unit's group; otherwise it throws -1014061.
			BRReferenceBEChecker.MetricUnitCheck(this.DtUnit);
			if (PartRef.Instance.IsValidRefItem(Part) && Part.Inventory.GroupCode != this.UnitCode.GroupCode)
			{ 
					throw new CheckException(-1014061, this,CResource.CreateResource("U8.SFC.1014061"));
			}
			return null;
		}
		#endregion
		#region DtNum
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyDtNum(object oldVal, object newVal) { 
			if (this.IsPropertyNull("DtNum")) { 
				return null;
			}
			if (this.DtNum < 0) { 
				throw new CheckException(-1019945,this, CResource.CreateResource("U8.BAS.1019945"));
			}
			return null;
		}
		#endregion
		#region AqlVal
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyAqlVal(object oldVal, object newVal) { 
			if (this.IsPropertyNull("AqlVal")) { 
				return null;
			}
			// AqlVal is text, so it is converted to decimal before the test. A non-numeric string
			// makes Convert.ToDecimal throw before this check can run.
			if (System.Convert.ToDecimal(this.AqlVal) <= 0) { 
				throw new CheckException(-1019942,this, CResource.CreateResource("U8.BAS.1019942"));
			}
			return null;
		}
		#endregion
		#region QcProjectId
		/// <summary>
		/// The project id is validated only when a value is present. The "QcProjectId" event with
		/// the old value is returned even when the id is cleared.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyQcProjectId(object oldVal, object newVal) { 
			if (newVal != null && newVal != DBNull.Value) {
				BRReferenceBEChecker.QCheckProjectCheck((int)newVal);
			}
			ItemChangeEventArgs e = new ItemChangeEventArgs("QcProjectId");
			e.OldData["QcProjectId"] = oldVal;
			return e;
		}
		#endregion
		#region CstDTMethod
		private ItemChangeEventArgs __CheckPropertyCruleCode(object oldVal, object newVal)
		{
			if (this.IsPropertyNull("CruleCode"))
			{
				return null;
			}
			BRReferenceBEChecker.CruleCheck(this.CstDTMethod);
			return null;
		}
		#endregion
		#region QtMethod
		/// <summary>
		/// Choosing ByOperation sets OpTransType to Receipt through its own setter.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyQtMethod(object oldVal, object newVal) { 
			if (this.IsPropertyNull("QtMethod")) { 
				return null;
			}
			if (this.QtMethod == EnumQTMethod.ByOperation) { 
				this.OpTransType = EnumOpTranslateType.Receipt;
			}
			return null;
		}
		#endregion
		#region DtMethod
		/// <summary>
		/// Any method other than CountByFormula clears CruleCode, so a cost rule is only kept with
		/// formula-based counting.
		/// </summary>
		private ItemChangeEventArgs __CheckPropertyDtMethod(object oldVal, object newVal) { 
			if (this.IsPropertyNull("DtMethod")) { 
				return null;
			}
			if (this.DtMethod != EnumDtMethod.CountByFormula) { 
				this.SetPropertyNull("CruleCode");
			}
			return null;
		}
		#endregion
		#endregion
		#region 存在性检查
		/// <summary>
		/// Runs the QC project existence check against the stored QcProjectId.
		/// </summary>
		protected override void _CheckCoherence() { 
			// 存在性检查,参照基础资料检查产品检验方案
			BRReferenceBEChecker.QCheckProjectCheck(this.QcProjectId);
		}
		/// <summary>
		/// The code is validated before its Id is looked up, so QCheckProjectRef is indexed only
		/// with a code that passed the check.
		/// </summary>
		public void SetQcProjectId(string projectCode)
		{
			BRReferenceBEChecker.QCheckProjectCheck(projectCode);
			this._SetProperty("QcProjectId" ,QCheckProjectRef.Instance[projectCode].Id);

		}
		#endregion
	}
	
	/// <summary>
	/// Holds one resource of a routing detail, sorted by ResSeq.
	/// </summary>
	[WELNORENSortSeq("ResSeq")]
	public class PRoutingDRes : SelsaRo.U8.Framework.BE.BusinessRowItem { 
		private PRoutingDs.ProutingDResRow __dataSource;
		public PRoutingDRes(PRoutingDs.ProutingDResRow data):base(data) { 
			__dataSource = data;
		}
		#region PRoutingResId
		/// <summary>
		/// OM工序资源表.release_id
		///</summary>
		public int PRoutingResId {
			get { return __dataSource.PRoutingResId; }
		}
		#endregion
		#region PRoutingDId
		public int PRoutingDId { 
			get { return __dataSource.PRoutingDId;}
			set { 
				_SetProperty("PRoutingDId",value);
			}
		}
		#endregion
		#region ResSeq
		public int ResSeq {
			get { return __dataSource.ResSeq;}
			set { 
				_SetProperty("ResSeq",value);
			}
		}
		#endregion
		#region ResId
		public int ResId {
			get { return __dataSource.ResId;}
			set { 
				_SetProperty("ResId",value);
			}
		}
		#region ResourceItem object
		public SelsaRo.U8.BAS.BE.ResourceRefItem Resource { 
			get {
				if (__dataSource.IsResIdNull()) { 
					return null;
				}
				return SelsaRo.U8.BAS.BE.ResourceRef.Instance[this .ResId];
			}
		}
		#endregion
		#endregion
		#region BaseType
		public EnumBaseType BaseType {
			get { return (EnumBaseType)__dataSource.BaseType;}
			set { 
				_SetProperty("BaseType",value);
			}
		}
		#endregion
		#region BaseQtyN
		public decimal BaseQtyN {
			get { return __dataSource.BaseQtyN;}
			set { 
				_SetProperty("BaseQtyN",value);
			}
		}
		#endregion
		#region BaseQtyD
		public decimal BaseQtyD {
			get { return __dataSource.BaseQtyD;}
			set { 
				_SetProperty("BaseQtyD",value);
			}
		}
		#endregion
		#region PlanFlag
		public EnumPlanFlag PlanFlag {
			get { return (EnumPlanFlag)__dataSource.PlanFlag;}
			set { 
				_SetProperty("PlanFlag",value);
			}
		}
		#endregion
		#region ResActivity
		/// <summary>
		/// Unlike the other getters, this one checks for null and returns null instead of reading
		/// the column.
		/// </summary>
		public string ResActivity {
			get { if (__dataSource.IsResActivityNull()) { 
					  return null;
				  }
				  return __dataSource.ResActivity;
				}
			set { 
				_SetProperty("ResActivity",value);
			}
		}
		#endregion
		#region VTid
		public int VTid {
			get { return __dataSource.VTid;}
			set { 
				_SetProperty("VTid",value);
			}
		}
		#endregion
		#region ResQty
		public decimal ResQty {
			get { return __dataSource.ResQty;}
			set { 
				_SetProperty("ResQty",value);
			}
		}
		#endregion
		#region EffRate
		/// <summary>
		/// The property is named EfficiencyRate, but it maps onto the EffRate column, which is what
		/// the check method is named after.
		/// </summary>
		public decimal EfficiencyRate {
			get { return __dataSource.EffRate;}
			set { 
				_SetProperty("EffRate",value);
			}
		}
		#endregion
		#region FeeType
		public EnumFeeType FeeType {
			get { return (EnumFeeType )__dataSource.FeeType;}
			set { 
				_SetProperty("FeeType",value);
			}
		}
		#endregion

		#region 检查
		#region BaseQtyN
		/// <summary>
		/// BaseQtyN and BaseQtyD must both be strictly positive, and both report -1019942. Zero is
		/// rejected.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyBaseQtyN(object oldVal, object newVal) { 
			if (this.IsPropertyNull("BaseQtyN")) {
				return null;
			}
			if (this.BaseQtyN <= 0) { 
				throw new CheckException(-1019942,this, CResource.CreateResource("U8.BAS.1019942"));
			}
			return null;
		}
		#endregion
		#region BaseQtyD
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyBaseQtyD(object oldVal, object newVal) { 
			if (this.IsPropertyNull("BaseQtyD")) { 
				return null;
			}
			if (this.BaseQtyD <= 0) { 
				throw new CheckException(-1019942,this, CResource.CreateResource("U8.BAS.1019942"));
			}
			return null;
		}
		#endregion
		#region ResId
		/// <summary>
		/// Validates the resource id, then returns a "ResId" event with the previous id so that
		/// dependent data can react.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyResId(object oldVal, object newVal) { 
			
			if (this.IsPropertyNull("ResId")) { 
				return null;
			}
			this.__CheckResId(this.ResId);
			ItemChangeEventArgs e = new ItemChangeEventArgs("ResId");
			e.OldData["ResId"] = oldVal;
			return e;
		}
		#endregion
		#region ResQty
		private ItemChangeEventArgs __CheckPropertyResQty(object oldVal, object newVal) { 
			if (this.IsPropertyNull("ResQty")) { 
				return null;
			}
			if (this.ResQty <= 0) { 
				throw new CheckException(-1019942,this, CResource.CreateResource("U8.BAS.1019942"));
			}
			return null;
		}
		#endregion
		#region EfficiencyRate
		private ItemChangeEventArgs __CheckPropertyEffRate(object oldVal, object newVal) { 
			if (this.IsPropertyNull("EffRate")) { 
				return null;
			}
			if (this.EfficiencyRate <= 0) { 
				throw new CheckException(-1019942,this, CResource.CreateResource("U8.BAS.1019942"));
			}
			return null;
		}
		#endregion
		#region BaseType
		/// <summary>
		/// Emits a "BaseType" event with the old value whenever BaseType is non-null.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyBaseType(object oldVal, object newVal) { 
			if (this.IsPropertyNull("BaseType")) { 
				return null;
			}
			ItemChangeEventArgs e = new ItemChangeEventArgs("BaseType");
			e.OldData["BaseType"] = oldVal;
			return e;
		}
		#endregion
		#region PlanFlag
		/// <summary>
		/// Unlike BaseType, this event carries both the old and the new PlanFlag.
		/// </summary>
		protected SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyPlanFlag(object oldVal, object newVal) { 
			if (this.IsPropertyNull("PlanFlag")) { 
				return null;
			}
			ItemChangeEventArgs e = new ItemChangeEventArgs("PlanFlag");
			e.OldData["PlanFlag"] = oldVal;
			e.NewData["PlanFlag"] = newVal;
			return e;
		}
		#endregion
		#endregion

		#region 自定义方法
		private void __CheckResId(int id){ 
			BRReferenceBEChecker.ResourceCheck(id);
		}
		#endregion
		#region 存在性检查
		/// <summary>
		/// Resource rows do no coherence check.
		/// </summary>
		protected override void _CheckCoherence() { 
		}

		/// <summary>
		/// Converts a resource code to an id. An id below 1 counts as not found and throws -1014002
		/// with the code. The id is stored before GetResData runs, so it is kept even if loading
		/// the data then fails.
		/// </summary>
		public void SetResId(string resCode, int wcid)
		{
			int id = SFExecutor.BFResource_GetIdByCode(resCode, this);
			if (id < 1)
			{
				throw new CheckException(-1014002, this, CResource.CreateResource("U8.SFC.1014002", new object[] { resCode }));
			}
			this._SetProperty("ResId", id);

			GetResData(id, wcid);
		}
		#endregion

		/// <summary>
		/// 根据ResID来获取其它信息
		/// </summary>
		public void GetResData(int resId, int wcID)
		{
			// Loads the resource by id and picks the first quantity entry whose WcId matches wcID.
			// When none matches, this row is left unchanged.
			ResourceDs ds = SFExecutor.BFResource_LoadData("LoadById", resId, this);
			Resource tmpResource = new Resource(ds);
			int RC = tmpResource.ResQtys.Count;
			ResQty tmpResQty = null;
			for (int i = 0; i < RC; i++)
			{
				if (tmpResource.ResQtys[i].WcId == wcID)
				{
					tmpResQty = tmpResource.ResQtys[i];
					break;
				}
			}
			// Copies the resource's BaseType and FeeType and the matched entry's efficiency rate
			// through the property setters. ResQty takes the entry's Qty when IsCrp is true and 1
			// otherwise; for example, a non-CRP entry with Qty 5 still yields 1.
			if (tmpResQty != null)
			{
				this.BaseType = tmpResource.BaseType;
				if (tmpResQty.IsCrp == true)
				{
					this.ResQty = tmpResQty.Qty;
				}
				else
				{
					this.ResQty = 1;
				}
				this.EfficiencyRate = tmpResQty.EfficiencyRate;
				this.FeeType = tmpResource.FeeType;
			}
		}
	}
}
