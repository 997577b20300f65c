/*
 * Wraps one row of a routing-detail data table as a business row item. Getters read the typed row
 * directly, while setters go through `_SetProperty` with a column name. Reference properties
 * resolve ids or codes through the `Instance` indexers of the reference classes and return null
 * when the underlying column is null. Two child items are built lazily: one inspection row, found
 * or created in a sibling table of the same DataSet, and a resource collection filtered by this
 * row's key. `SetOperationId` copies an operation definition's fields, inspection settings and
 * resources into this row, and the `__Check*` methods validate single columns or the whole row.
 */
namespace SelsaRo.U8.SF.BE {
	using System;
	using System.Data;
	
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.Framework.BE.Exceptions;
	using SelsaRo.U8.Framework.BizBase;
	using SelsaRo.U8.Framework.Resource;
	using SelsaRo.U8.WELNOREN.BE;
	using SelsaRo.U8.BAS.BE;
	using SelsaRo.U8.WELNOREN.Common;
	using SelsaRo.U8.WELNOREN.BFDispatcher;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;
	using static SelsaRo.U8.WELNOREN.DOSchema.SF.PRoutingDs;
	using SelsaRo.U8.WELNOREN.BR;
	
	
	/// <summary>
	/// 工序明细BE
	/// </summary>
	[WELNORENSortSeq("OpSeq")]
	public class PRoutingDetail : BusinessRowItem {
		/// <summary>
		/// The typed row this item wraps; properties read it directly, but values are written
		/// through `_SetProperty` rather than assigned to the row.
		/// </summary>
		private ProutingDetailRow __dataSource;
		
		/// <summary>
		/// The same row goes to the base class and is kept here in its typed form, so the generated
		/// column getters and `IsXxxNull` methods can be used.
		/// </summary>
		public PRoutingDetail(ProutingDetailRow data) 
				: 
				base(data) {
			__dataSource = data;
		}
		
		/// <summary>
		/// Read-only key; `__PrepareInnerItemDataSource_PRoutingDRess` uses it to filter and name
		/// the child resource view.
		/// </summary>
		public int PRoutingDId {
			get {
				return __dataSource.PRoutingDId;
			}
		}
		
		public int PRoutingId {
			get {
				return __dataSource.PRoutingId;
			}
			set {
				_SetProperty("PRoutingId", value);
			}
		}
		
		public string OpSeq {
			get {
				return __dataSource.OpSeq;
			}
			set {
				_SetProperty("OpSeq", value);
			}
		}
		
		public int OperationId {
			get {
				return __dataSource.OperationId;
			}
			set {
				_SetProperty("OperationId", value);
			}
		}
		
		public String Description {
			get {
				return __dataSource.Description;
			}
			set {
				_SetProperty("Description", value);
			}
		}
		
		public int WcId {
			get {
				return __dataSource.WcId;
			}
			set {
				_SetProperty("WcId", value);
			}
		}
		
		public WorkCenterRefItem WorkCenter {
			get {
				// The null flag is checked first because a typed DataRow getter throws
				// `StrongTypingException` when the column holds DBNull.
				if (__dataSource.IsWcIdNull()) {
					return null;
				}
				else {
					return WorkCenterRef.Instance[WcId];
				}
			}
		}
		
		public DateTime EffBegDate {
			get {
				return __dataSource.EffBegDate;
			}
			set {
				_SetProperty("EffBegDate", value);
			}
		}
		
		public DateTime EffEndDate {
			get {
				return __dataSource.EffEndDate;
			}
			set {
				_SetProperty("EffEndDate", value);
			}
		}
		
		public bool SubFlag {
			get {
				return __dataSource.SubFlag;
			}
			set {
				_SetProperty("SubFlag", value);
			}
		}
		
		public String SVendorCode {
			get {
				return __dataSource.SVendorCode;
			}
			set {
				_SetProperty("SVendorCode", value);
			}
		}
		
		public OperationRefItem Operation {
			get {
				// Uses the base `IsPropertyNull` instead of the row's own null method; either way
				// a null `OperationId` gives null instead of a lookup.
				if (IsPropertyNull("OperationId")) {
					return null;
				}
				else {
					return OperationRef.Instance[OperationId];
				}
			}
		}
		
		public VendorRefItem Vendor {
			get {
				// A null vendor code yields null, so callers must handle a missing vendor.
				if (__dataSource.IsSVendorCodeNull()) {
					return null;
				}
				else {
					return VendorRef.Instance[SVendorCode];
				}
			}
		}
		
		public bool RltOptionFlag {
			get {
				return __dataSource.RltOptionFlag;
			}
			set {
				_SetProperty("RltOptionFlag", value);
			}
		}
		
		public int LtPercent {
			get {
				return __dataSource.LtPercent;
			}
			set {
				_SetProperty("LtPercent", value);
			}
		}
		
		public bool LastFlag {
			get {
				return __dataSource.LastFlag;
			}
			set {
				_SetProperty("LastFlag", value);
			}
		}
		
		public string Remark {
			get {
				return __dataSource.Remark;
			}
			set {
				_SetProperty("Remark", value);
			}
		}
		
		/// <summary>
		/// Link to the inspection row; when it is null,
		/// `__PrepareInnerItemDataSource_PRoutingDInsp` creates a row and fills it.
		/// </summary>
		public Int32 PRoutinginspId {
			get {
				return __dataSource.PRoutinginspId;
			}
			set {
				_SetProperty("PRoutinginspId", value);
			}
		}
		
		public bool IsBF {
			get {
				// `IsBF`, `IsFee`, `IsPlanSub` and `IsReportPoint` map to columns with different
				// names (BFFlag, FeeFlag, PlanSubFlag, ReportFlag), and `_SetProperty` takes the
				// column name, so both sides must stay matched when renaming.
				return __dataSource.BFFlag;
			}
			set {
				_SetProperty("BFFlag", value);
			}
		}
		
		public bool IsFee {
			get {
				return __dataSource.FeeFlag;
			}
			set {
				_SetProperty("FeeFlag", value);
			}
		}
		
		public bool IsPlanSub {
			get {
				return __dataSource.PlanSubFlag;
			}
			set {
				_SetProperty("PlanSubFlag", value);
			}
		}
		
		public bool IsReportPoint {
			get {
				return __dataSource.ReportFlag;
			}
			set {
				_SetProperty("ReportFlag", value);
			}
		}
		
		public string OpUnitCode {
			get {
				// `OpUnitCode` is stored in the AuxUnitCode column, so its check method is
				// `__CheckPropertyAuxUnitCode`, and `ComMetricUnit` resolves the same code.
				return __dataSource.AuxUnitCode;
			}
			set {
				_SetProperty("AuxUnitCode", value);
			}
		}
		
		public MetricUnitRefItem ComMetricUnit {
			get {
				if (__dataSource.IsAuxUnitCodeNull()) {
					return null;
				}
				else {
					return MetricUnitRef.Instance[__dataSource.AuxUnitCode];
				}
			}
		}
		
		/// <summary>
		/// 采委天数
		/// </summary>
		public int DeliveryDays {
			get {
				return __dataSource.DeliveryDays;
			}
			set {
				_SetProperty("DeliveryDays", value);
			}
		}

        /// <summary>
        /// 作业换算率
        /// </summary>
        public decimal ChangeRate
        {
            get
            {
                return __dataSource.ChangeRate;
            }
            set
            {
                _SetProperty("ChangeRate", value);
            }
        }

        /// <summary>
        /// 用户定义项
        /// </summary>
        public UserDefinedItems UserDefinedItem
        {
			get {
				// Returns the item the base already holds; only when none exists is one created,
				// under the same name that `__PrepareDirectItemDataSource_UserDefinedItem`
				// supplies.
				UserDefinedItems tempItem = ((UserDefinedItems)(this._GetDirectDataItem("UserDefinedItem")));
				if ((tempItem == null)) {
					tempItem = ((UserDefinedItems)(this._CreateDirectDataItem("UserDefinedItem")));
				}
				return tempItem;
			}
		}
		
		private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols) {
			objName = "UserDefinedItem";
			// `cols` is left null, so no column list is given for this item.
			cols = null;
		}
		
		public PRoutingDInsp PRoutingDInsp {
			get {
				
				// Same lazy pattern as `UserDefinedItem`: reuse the existing inner item, or create
				// it once under the name "PRoutingDInsp".
				PRoutingDInsp tempItem = ((PRoutingDInsp)(this._GetInnerDataItem("PRoutingDInsp")));
				if ((tempItem == null)) {
					tempItem = ((PRoutingDInsp)(this._CreateInnerDataItem("PRoutingDInsp")));
				}
				return tempItem;
			}
		}
		
		private void __PrepareInnerItemDataSource_PRoutingDInsp(out object objName, out object data, out string[] cols) {
			objName = "PRoutingDInsp";
			// The inspection row lives in the ProutingDInsp table of the same DataSet as this row.
			DataTable dt = __dataSource.Table.DataSet.Tables["ProutingDInsp"];
			ProutingDInspRow drRow;
			// With no `PRoutinginspId`, a new row is added to the table and its `PRoutinginspId`
			// is copied back, so later calls find it through the else branch.
			if (__dataSource.IsPRoutinginspIdNull()) {
				drRow = ((ProutingDInspRow)(dt.NewRow()));
				dt.Rows.Add(drRow);
				// This writes the row column directly, not through `_SetProperty`.
				__dataSource.PRoutinginspId = drRow.PRoutinginspId;
			}
			else {
				// Looks the row up by id and takes the first match, so a row with that id must
				// already be in the table.
				DataRow[] drs = dt.Select(("PRoutinginspId=" + this.PRoutinginspId.ToString()));
				drRow = ((ProutingDInspRow)(drs[0]));
			}
			data = drRow;
			cols = null;
		}
		
		public PRoutingDResCollection PRoutingDRess {
			get {
				PRoutingDResCollection tempItem = ((PRoutingDResCollection)(this._GetInnerDataItem("PRoutingDRess")));
				if ((tempItem == null)) {
					tempItem = ((PRoutingDResCollection)(this._CreateInnerDataItem("PRoutingDRess")));
				}
				return tempItem;
			}
		}
		
		private void __PrepareInnerItemDataSource_PRoutingDRess(out object objName, out System.Data.DataView dv, out object[] param) {
			String pkStr = PRoutingDId.ToString();
			DataTable dt = this._DataSource.Table.DataSet.Tables["ProutingDRes"];
			// Shows only current rows (deleted ones are left out) of ProutingDRes whose
			// `PRoutingDId` equals this key, sorted by `ResSeq` ascending.
			dv = new DataView(dt, ("PRoutingDId=" + pkStr), "ResSeq ASC", DataViewRowState.CurrentRows);
			// The object name carries the key, e.g. `PRoutingDId` 42 gives "PRoutingDRess_42", so
			// each detail row's resource view has its own name; `param` passes the same id.
			objName = ("PRoutingDRess_" + pkStr);
			param = new object[1];
			param[0] = this.PRoutingDId;
		}
		#region 对象级检查
		
		/// <summary>
		/// OpSeq
		/// </summary>
		protected ItemChangeEventArgs __CheckPropertyOpSeq(object oldVal, object newVal) {
			// `OpSeq` has no validation; only the old value is recorded.
			ItemChangeEventArgs args = new ItemChangeEventArgs("OpSeq");
			args.OldData["OpSeq"] = oldVal;
			return args;
		}
		
		/// <summary>
		/// 活动比例检查
		/// </summary>
		protected ItemChangeEventArgs __CheckPropertyLtPercent(object oldVal, object newVal) {
			// The range test reads `LtPercent` rather than `newVal`. Values 0 to 99 pass; e.g. 100
			// or -1 throws a `CheckException` whose message gets 0 and 100 as arguments.
			if (((LtPercent < 0) 
						|| (LtPercent >= 100))) {
				object[] args0 = new object[2];
				args0[0]=0;
				args0[1]=100;
				throw new CheckException(-1020110, this, CResource.CreateResource("U8.BAS.1020110", args0));
			}
			ItemChangeEventArgs args = new ItemChangeEventArgs("LtPercent");
			args.OldData["LtPercent"] = oldVal;
			return args;
		}
		
		/// <summary>
		/// SVendorCode
		/// </summary>
		protected ItemChangeEventArgs __CheckPropertySVendorCode(object oldVal, object newVal) {
			// A null vendor code skips validation and returns null, so no change arguments are
			// produced.
			if (this.IsPropertyNull("SVendorCode")) {
				return null;
			}
			__CheckVendorCode(SVendorCode);
			ItemChangeEventArgs args = new ItemChangeEventArgs("SVendorCode");
			args.OldData["SVendorCode"] = oldVal;
			return args;
		}
		

		/// <summary>
		/// SVendorCode
        /// </summary>
		protected void __CheckVendorCode(string VendorCode)
        {
            BRReferenceBEChecker.VendorCheck(VendorCode);
        }

		/// <summary>
		/// WcId
        /// </summary>
		protected ItemChangeEventArgs __CheckPropertyWcId(object oldVal, object newVal) {
			// `newVal` is unboxed to int, so it must be a boxed int. After the work center is
			// validated, every resource is re-checked against this row's `WcId`.
			__CheckWcId((int)newVal);
			__CheckWcRes();
			ItemChangeEventArgs args = new ItemChangeEventArgs("WcId");
			args.OldData["WcId"] = oldVal;
			return args;
		}
		
		private void __CheckWcId(int id) {
			BRReferenceBEChecker.WorkCenterCheck(id);
		}
		
		/// <summary>
		/// 有效日期
        /// </summary>
		protected ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args) {
			// Nothing is checked while the begin date is null; the date range is checked only when
			// an end date is also set.
			if (base.IsPropertyNull("EffBegDate")) {
				return null;
			}
			if (!(base.IsPropertyNull("EffEndDate"))) {
				BRBas.CheckDateRange(EffBegDate, EffEndDate);
			}
			ItemChangeEventArgs retargs = new ItemChangeEventArgs("ComponentEffDate");
			// The incoming args must carry "ChangedItem" in `NewData`; the returned
			// "ComponentEffDate" args repeat that name and copy the changed item's old value.
			string changedprop = args.NewData["ChangedItem"].ToString();
			retargs.OldData[changedprop] = args.OldData[changedprop];
			retargs.NewData["ChangedItem"] = changedprop;
			return retargs;
		}
		
		/// <summary>
		/// 工序编码
        /// </summary>
		protected ItemChangeEventArgs __CheckPropertyOperationId(object oldVal, object newVal) {
			// `newVal` is unboxed to int before `BRReferenceBEChecker.OperationCheck` validates
			// it.
			__CheckOperationId((int)newVal);
			ItemChangeEventArgs args = new ItemChangeEventArgs("OperationId");
			args.OldData["OperationId"] = oldVal;
			return args;
		}
		
		
		private void __CheckOperationId(int id) {
			BRReferenceBEChecker.OperationCheck(id);
		}
		
		/// <summary>
		/// 工序是否可替换（改换料前提）
        /// </summary>
		protected ItemChangeEventArgs __CheckPropertyRltOptionFlag(object oldVal, object newVal) {
            __CheckRltOptionFlag(RltOptionFlag);
			ItemChangeEventArgs args = new ItemChangeEventArgs("RltOptionFlag");
            // This handler puts the new value in `NewData`, while most other handlers record the
            // old value in `OldData`.
            args.NewData["RltOptionFlag"] = newVal;
            return args;
		}
		
		private void __CheckRltOptionFlag(bool bpFlag) {
		}
		
		/// <summary>
		/// 组织资源中库存量参与检查
        /// </summary>
		protected ItemChangeEventArgs __CheckChildFactorResId(ItemChangeEventArgs args) {
			// Runs when a child resource changes. It re-checks resources only if a work center is
			// set, and always returns null, so no change args are raised.
			if (this.IsPropertyNull("WcId"))
				return null;
			__CheckWcRes();
			return null;
		}


        private void __CheckWcRes()
        {
			// An empty collection passes. Resources without a `ResId` are skipped.
			int count = this.PRoutingDRess.Count;
			for (int i=0; i < count; i++)
			{
				if (this.PRoutingDRess[i].IsPropertyNull("ResId"))
				{
					continue;
				}
				//check the resource have ResQty
				int resqty = SFExecutor.BFResource_GetResQtyIdByResIdWcId(
					this.PRoutingDRess[i].ResId, this.WcId, this);
				if (resqty < 1)
				{
					throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));
				}
			}
		}
		
		private ItemChangeEventArgs __CheckPropertySubFlag(object oldVal, object newVal) {
			// A null `SubFlag` skips the side effects; the method returns null either way.
			if (IsPropertyNull("SubFlag"))
				return null;
			__CheckSubFlag();
			return null;
		}
		
		private void __CheckSubFlag() {
			// Clearing `SubFlag` nulls the vendor and sets `DeliveryDays` to 0; setting it forces
			// `IsFee` to false.
			if ((SubFlag == false)) {
				SetPropertyNull("SVendorCode");
				DeliveryDays = 0;
			}
			else {
				IsFee = false;
			}
		}

		private ItemChangeEventArgs __CheckPropertyDeliveryDays(object oldVal, object newVal) {
			// A null `DeliveryDays` skips the check, and the handler returns null.
			if (IsPropertyNull("DeliveryDays"))
				return null;
			__CheckDeliveryDays();
			return null;
		}
		
		private void __CheckDeliveryDays() {
			// Only negative day counts throw; 0 is allowed.
			if ((DeliveryDays < 0)) {
				throw new CheckException(-1019945, this, CResource.CreateResource("U8.BAS.1019945"));
			}
		}
			
		protected ItemChangeEventArgs __CheckPropertyAuxUnitCode(object oldVal, object newVal) 
		{
			// A null unit code skips validation. Otherwise the code must pass `MetricUnitCheck`,
			// and both old and new values are recorded.
			if (IsPropertyNull("AuxUnitCode")) {
				return null;
			}
			__CheckOpUnitCode(OpUnitCode);
			ItemChangeEventArgs args = new ItemChangeEventArgs("AuxUnitCode");
			args.OldData["AuxUnitCode"] = oldVal;
			args.NewData["AuxUnitCode"] = newVal;
			return args;
		}
		
		private void __CheckOpUnitCode(string opunitcode)
		{
			BRReferenceBEChecker.MetricUnitCheck(opunitcode);
		}

        protected ItemChangeEventArgs __CheckPropertyChangeRate(object oldVal, object newVal)
        {
            // A null `ChangeRate` skips the check.
            if (IsPropertyNull("ChangeRate"))
            {
                return null;
            }
            __CheckChangeRate();
            ItemChangeEventArgs args = new ItemChangeEventArgs("ChangeRate");
            args.OldData["ChangeRate"] = oldVal;
            return args;
        }

        private void __CheckChangeRate()
        {
            // The rate must be strictly positive: 0 or -1 throws, while 0.5 passes.
            if (ChangeRate <= 0)
            {
                throw new CheckException(-1019942, this, CResource.CreateResource("U8.BAS.1019942"));
            }
        }

		
		#endregion
		
		#region 单据级检查

        protected override void _CheckCoherence()
        {
            // Before saving, the operation and work center are re-validated, but the vendor only
            // when one is set.
            __CheckOperationId(OperationId);
            __CheckWcId(WcId);
            if (!IsPropertyNull("SVendorCode"))
            {
                __CheckVendorCode(SVendorCode);
            }
        }

		/// <summary>
		/// 结构级检查
		/// </summary>
		public override void CheckStructureIntegrity() {
			// The base structure check runs first, then the work-center resource check.
			base.CheckStructureIntegrity();
			__CheckWcRes();
		}
		#endregion
		
		/// <summary>
		/// 获取工序的工艺数据
		/// </summary>
		/// <param name="id">工序内码</param>
        private void __GetOperationData(int id, PartRefItem Part)
        {
			// Loads the operation definition by id through `SFExecutor` and wraps it so its
			// properties and child items can be read.
			OperationDs SrcDs = SFExecutor.BFOperation_LoadData("LoadById", id, this);
			Operation Opn = new Operation(SrcDs);
			// 资源清空
			int cnt = this.PRoutingDRess.Count;
			IBusinessRowItemContainer container = this.PRoutingDRess;
			// Removes resources from the last index down, because removing index 0 first would
			// shift the later items down and skip every other one.
			for (int i = (cnt - 1); (i >= 0); i--) {
				container.Remove(i);
			}
			// 工序
			if (Opn.IsPropertyNull("OperationId")) {
				// Each field is copied from the operation, or nulled when the operation's value is
				// null, so nothing is kept from the previous operation.
				this.SetPropertyNull("OperationId");
			}
			else {
				this._SetProperty("OperationId", Opn.OperationId);
			}
			// 工序说明
			if (Opn.IsPropertyNull("Description")) {
				this.SetPropertyNull("Description");
			}
			else {
				this._SetProperty("Description", Opn.Description);
			}
			// 工作中心
			if (Opn.IsPropertyNull("WcId")) {
				this.SetPropertyNull("WcId");
			}
			else {
				this._SetProperty("WcId", Opn.WcId);
			}
			// These flags are copied without null checks.
			this._SetProperty("SubFlag", Opn.IsSub);
			this._SetProperty("BFFlag", Opn.IsBF);
			this._SetProperty("FeeFlag", Opn.IsFee);
			this._SetProperty("ReportFlag", Opn.IsReportPoint);
			this._SetProperty("PlanSubFlag", Opn.IsPlanSub);
			// A null `DeliveryDays` on the operation becomes 0 here, not null.
			if (Opn.IsPropertyNull("DeliveryDays")) {
				this._SetProperty("DeliveryDays", 0);
			}
			else {
				this._SetProperty("DeliveryDays", Opn.DeliveryDays);
			}
			// 供应商
			if (Opn.IsPropertyNull("SVendorCode")) {
				this.SetPropertyNull("SVendorCode");
			}
			else {
				this._SetProperty("SVendorCode", Opn.SVendorCode);
			}
			// 备注
			if (Opn.IsPropertyNull("Remark")) {
				this.SetPropertyNull("Remark");
			}
			else {
				this._SetProperty("Remark", Opn.Remark);
			}
			// `RltOptionFlag` is copied only when the part is a valid reference and its inventory
			// is both ATO and a model; otherwise it is set to false through the property setter.
			if ((PartRef.Instance.IsValidRefItem(Part) 
						&& (Part.Inventory.InvAttr.IsAto && Part.Inventory.InvAttr.IsModel))) {
				this._SetProperty("RltOptionFlag", Opn.IsRltOption);
			}
			else {
				this.RltOptionFlag = false;
			}

			//操作作业 = 操作定义 的所有用户自定义
			for (int i = 22; i < 38; i++)
			{
                // Copies user-defined items at indexes 22 through 37 from the operation,
                // converting each one to a string.
                UserDefinedItem[i] = Opn.UserDefinedItem[i].ToString();
			}

			
			#region 工序检验
			// Each inspection setting on the operation is mirrored into `PRoutingDInsp`, with null
			// source values turned into null fields.
			if ((Opn.OperationInsp.IsPropertyNull("QTMethod") == true)) {
				this.PRoutingDInsp.SetPropertyNull("QtMethod");
			}
			else {
				this.PRoutingDInsp.QtMethod = Opn.OperationInsp.QTMethod;
			}
			if ((Opn.OperationInsp.IsPropertyNull("DtMethod") == true)) {
				this.PRoutingDInsp.SetPropertyNull("DtMethod");
			}
			else {
				this.PRoutingDInsp.DtMethod = Opn.OperationInsp.DtMethod;
			}
			if ((Opn.OperationInsp.IsPropertyNull("DtRate") == true)) {
				this.PRoutingDInsp.SetPropertyNull("DtRate");
			}
			else {
				this.PRoutingDInsp.DtRate = Opn.OperationInsp.DtRate;
			}
			if ((Opn.OperationInsp.IsPropertyNull("DtNum") == true)) {
				this.PRoutingDInsp.SetPropertyNull("DtNum");
			}
			else {
				this.PRoutingDInsp.DtNum = Opn.OperationInsp.DtNum;
			}
			if ((Opn.OperationInsp.IsPropertyNull("DtStyle") == true)) {
				this.PRoutingDInsp.SetPropertyNull("DtStyle");
			}
			else {
				this.PRoutingDInsp.DtStyle = Opn.OperationInsp.DtStyle;
			}
			if ((Opn.OperationInsp.IsPropertyNull("QcProjectId") == true)) {
				this.PRoutingDInsp.SetPropertyNull("QcProjectId");
			}
			else {
				this.PRoutingDInsp.QcProjectId = Opn.OperationInsp.QcProjectId;
			}
			if ((Opn.OperationInsp.IsPropertyNull("QtLevel") == true)) {
				this.PRoutingDInsp.SetPropertyNull("QtLevel");
			}
			else {
				this.PRoutingDInsp.QtLevel = Opn.OperationInsp.QtLevel;
			}
			if ((Opn.OperationInsp.IsPropertyNull("AqlVal") == true)) {
				this.PRoutingDInsp.SetPropertyNull("AqlVal");
			}
			else {
				this.PRoutingDInsp.AqlVal = Opn.OperationInsp.AqlVal;
			}
			if ((Opn.OperationInsp.IsPropertyNull("OpTransType") == true)) {
				this.PRoutingDInsp.SetPropertyNull("OpTransType");
			}
			else {
				this.PRoutingDInsp.OpTransType = Opn.OperationInsp.OpTransType;
			}
			if ((Opn.OperationInsp.IsPropertyNull("CruleCode") == true)) {
				this.PRoutingDInsp.SetPropertyNull("CruleCode");
			}
			else {
				this.PRoutingDInsp.CstDTMethod = Opn.OperationInsp.CstDTMethod;
			}
			if ((Opn.OperationInsp.IsPropertyNull("ItestRule") == true)) {
				this.PRoutingDInsp.SetPropertyNull("ItestRule");
			}
			else {
				this.PRoutingDInsp.QTRule = Opn.OperationInsp.QTRule;
			}
			// `DtUnit` takes the part's `ComUnitCode` only when the part is valid, the inspection
			// method is not 免检 and the inventory's `GroupType` is nonzero; otherwise it is nulled.
			if ((PartRef.Instance.IsValidRefItem(Part) 
						&& ((this.PRoutingDInsp.QtMethod != EnumQTMethod.免检) 
						&& (Part.Inventory.GroupType != 0)))) {
				this.PRoutingDInsp.DtUnit = Part.Inventory.ComUnitCode;
			}
			else {
				this.PRoutingDInsp.SetPropertyNull("DtUnit");
			}
			#endregion
			#region 工序资源
			PRoutingDRes prdr = null;
            // Copies each of the operation's resources onto the detail resource at the same index,
            // nulling a field whenever the source field is null.
            int cnt1=Opn.OperationRess.Count ;
            for (int i=0; i < cnt1;i++)
            {
				prdr = PRoutingDRess[i] ;
				prdr.SetPropertyNull("BaseType");
				prdr.ResSeq = Opn.OperationRess[i].SortSeq;
				prdr.ResId = Opn.OperationRess[i].ResId ;
				if ((Opn.OperationRess[i].IsPropertyNull("ResActivity") == true)) {
					prdr.SetPropertyNull("ResActivity");
				}
				else {
					prdr.ResActivity = Opn.OperationRess[i].ResActivity;
				}
				if ((Opn.OperationRess[i].IsPropertyNull("BaseType") == true)) {
					prdr.SetPropertyNull("BaseType");
				}
				else {
					prdr.BaseType = Opn.OperationRess[i].BaseType;
				}
				if ((Opn.OperationRess[i].IsPropertyNull("BaseQtyD") == true)) {
					prdr.SetPropertyNull("BaseQtyD");
				}
				else {
					prdr.BaseQtyD = Opn.OperationRess[i].BaseQtyD;
				}
				if ((Opn.OperationRess[i].IsPropertyNull("BaseQtyN") == true)) {
					prdr.SetPropertyNull("BaseQtyN");
				}
				else {
					prdr.BaseQtyN = Opn.OperationRess[i].BaseQtyN;
				}
				if ((Opn.OperationRess[i].IsPropertyNull("PlanFlag") == true)) {
					prdr.SetPropertyNull("PlanFlag");
				}
				else {
					prdr.PlanFlag = Opn.OperationRess[i].PlanFlag;
				}
				if ((Opn.OperationRess[i].IsPropertyNull("ResQty") == true)) {
					prdr.SetPropertyNull("ResQty");
				}
				else {
					prdr.ResQty = Opn.OperationRess[i].ResQty;
				}
				if ((Opn.OperationRess[i].IsPropertyNull("EffRate") == true)) {
					prdr.SetPropertyNull("EffRate");
				}
				else {
					prdr.EfficiencyRate = Opn.OperationRess[i].EfficiencyRate;
				}
				if ((Opn.OperationRess[i].IsPropertyNull("FeeType") == true)) {
					prdr.SetPropertyNull("FeeType");
				}
				else {
					prdr.FeeType = Opn.OperationRess[i].FeeType;
				}
			}
			#endregion
		}
		
		/// <summary>
		/// 设置工序定义号
		/// </summary>
		/// <param name="opCode"></param>
		public void SetOperationId(string opCode, PartRefItem Part) 
		{
            // A null or empty code nulls `OperationId` and returns without copying any operation
            // data.
            if (opCode == null || opCode == "")
            {
                SetPropertyNull("OperationId");
                return;
            }
            // The code is validated before the reference lookup. The id is then set, and
            // `__GetOperationData` replaces the detail's fields, inspection settings and
            // resources.
            BRReferenceBEChecker.OperationCheck(opCode);
			int val = OperationRef.Instance[opCode].OperationId;
			_SetProperty("OperationId", val);
			__GetOperationData(val,Part);
		}
		
		/// <summary>
		/// 设置工作中心id，如果为null时，工序明细资源必须为0
		/// </summary>
		/// <param name="Code"></param>
		public void SetWcId(string Code) {
			// Clearing the work center is allowed only when there are no resources; otherwise it
			// throws the same error as the resource check.
			if (Code == null || Code=="") {
				if (this.PRoutingDRess.Count > 0) {
					throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));
				}
				SetPropertyNull("WcId"); 
			}
			else {
				// A non-empty code must pass `WorkCenterCheck` before its id is looked up and
				// stored.
				BRReferenceBEChecker.WorkCenterCheck(Code);
				this._SetProperty("WcId",WorkCenterRef.Instance[Code].WcId);
			}
		}
	}
}
