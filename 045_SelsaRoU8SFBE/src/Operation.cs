/*
 * Wraps the single Operation row of an OperationDs data set as a business entity. It exposes the
 * row's fields, an inspection row created on demand and a collection of resource rows created on
 * first access. Getters read the typed row and most setters go through _SetProperty. The
 * __CheckProperty methods validate one changed field, and _CheckDataIntegrityEx rechecks the work
 * center, subcontract and vendor rules over the whole entity. The work center and resource rules
 * depend on each other: a work center change checks every resource against it, and SetWcId
 * resolves a code, stores the id and refreshes each resource's data for that center. Delete
 * removes the entity through the remover service and then marks the inspection and operation rows
 * deleted.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.SF.BE {
    using System;
    using SelsaRo.U8.Framework.BE;
    using System.Data;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.BE;

    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.WELNOREN.BR;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.WELNOREN.Common;

    /// <summary>
    /// Operation(WELNOREN_SF_Operation )
    /// </summary>
    public class Operation : BusinessEntity 
    {
        /// <summary>
        /// Whole data set, kept so Delete can reach both the Operation and OperationInsp tables.
        /// </summary>
        private OperationDs __dataSet;
        private OperationDs.OperationRow __dataSource;

	    /// <summary>
	    /// 工序
	    /// </summary>
        public Operation(OperationDs doObj)
            : base("Operation", doObj) {
            __dataSet = doObj;
            // Only the first Operation row is used, and an empty table makes this index throw.
            // Later getters and setters all read this row.
            __dataSource = doObj.Operation[0];
            _Init(__dataSource);
        }

        public override SelsaRo.U8.Framework.BE.EntityCommonItem CommonItem {
            get { 
                return null;
            }
        }
        #region 属性

        /// <summary>
        /// OperationId: 
        /// </summary>
        public int OperationId {
            get {
                return __dataSource.OperationId;
            }
        }

        /// <summary>
        /// OpCode: 
        /// </summary>
        public string OpCode {
            get {
                return __dataSource.OpCode;
            }
            set {
                 this._SetProperty("OpCode", value);
            }
        }

        /// <summary>
        /// Description: 
        /// </summary>
        public string Description {
            get {
                return __dataSource.Description;
            }
            set {
                this._SetProperty("Description", value);
            }
        }

        /// <summary>
        /// WcId: 
        /// </summary>
        public int WcId {
            get {
                return __dataSource.WcId;
            }
            set {
                this._SetProperty("WcId", value);
            }
        }

        /// <summary>
        /// WorkCenter: 
        /// </summary>
        public WorkCenterRefItem WorkCenter {
            get {
                if (__dataSource.IsWcIdNull()) {
                    return null;
                }
                return WorkCenterRef.Instance[WcId];
            }
        }

        /// <summary>
        /// IsRltOption: 
        /// </summary>
        public bool IsRltOption {
            get {
                return __dataSource.RltOptionFlag;
            }
            set {
                this._SetProperty("RltOptionFlag", value);
            }
        }

        /// <summary>
        /// IsSub: 
        /// </summary>
        public bool IsSub {
            get {
                return __dataSource.SubFlag;
            }
            set {
                this._SetProperty("SubFlag", value);
            }
        }

        /// <summary>
        /// SVendorCode: 
        /// </summary>
        public string SVendorCode {
            get {
                // Tests for null first because a typed-row accessor throws on a null column; this
                // returns null instead.
                if (__dataSource.IsSVendorCodeNull()) {
                    return null;
                }
                return __dataSource.SVendorCode;
            }
            set {
                this._SetProperty("SVendorCode", value);
            }
        }

        /// <summary>
        /// Vendor: 
        /// </summary>
        public VendorRefItem Vendor {
            get {
                if (__dataSource.IsSVendorCodeNull()) {
                    return null;
                }
                return VendorRef.Instance[SVendorCode];
            }
        }

        /// <summary>
        /// Remark: 
        /// </summary>
        public string Remark {
            get {
                return __dataSource.Remark;
            }
            set {
                this._SetProperty("Remark", value);
            }
        }
        /// <summary>
        /// UserDefinedItem: 
        /// </summary>
        public SelsaRo.U8.WELNOREN.BE.UserDefinedItems UserDefinedItem {
            get {
                SelsaRo.U8.WELNOREN.BE.UserDefinedItems item = (SelsaRo.U8.WELNOREN.BE.UserDefinedItems)base._GetDirectDataItem("UserDefinedItem");
                if (item == null) {
                    item = (SelsaRo.U8.WELNOREN.BE.UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
                }
                return item;
            }
        }
        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols) {
            objName="UserDefinedItem";
            cols = null;
        }
        public int VTid
        {
            get
            {
                return __dataSource.VTid;
            }
            set
            {
                this._SetProperty("VTid", value);
            }
        }
        /// <summary>
        /// OperationInspId: 
        /// </summary>
        public int OperationInspId {
            get {
                return __dataSource.OperationInspId;
            }
            set {
                // Writes the row directly rather than through _SetProperty as the other setters
                // do.
                __dataSource.OperationInspId = value;
            }
        }

        /// <summary>
        /// OperationInsp: 
        /// </summary>

        public OperationInsp OperationInsp {
            get {
                OperationInsp item = (OperationInsp)this._GetInnerDataItem("OperationInsp");
                if (item == null) {
                    item = (OperationInsp)this._CreateInnerDataItem("OperationInsp");
                }
                return item;
            }
        }

        private void __PrepareInnerItemDataSource_OperationInsp(out object objName, out object data, out string[] cols) {
            objName = "OperationInsp";
            // The inspection row lives in the OperationInsp table of the same data set as the
            // operation row.
            DataTable dt = ((OperationDs.OperationDataTable)__dataSource.Table).DataSet.Tables["OperationInsp"];
            OperationDs.OperationInspRow drSrc;
            // With no linked inspection yet, a new row is added and its id is written back onto
            // the operation row. Later calls then take the else branch and find that row by id.
            if (__dataSource.IsOperationInspIdNull()) {
                drSrc = (OperationDs.OperationInspRow)dt.NewRow();
                dt.Rows.Add(drSrc);

                __dataSource.OperationInspId = drSrc.OperationInspId;
            }
            else {
                // Takes the first row matching the id, so a matching row must exist; an empty
                // result makes drs[0] throw.
                DataRow[] drs = dt.Select("OperationInspId=" + OperationInspId);
                drSrc = (OperationDs.OperationInspRow)drs[0];
            }
            data = drSrc;
            cols = null;
        }

        /// <summary>
        /// OperationRess: 
        /// </summary>

        public OperationResCollection OperationRess {
            get {
                OperationResCollection item = (OperationResCollection)this._GetInnerDataItem("OperationRess");
                if (item == null) {
                    item = (OperationResCollection)this._CreateInnerDataItem("OperationRess");
                }
                return item;
            }
        }

        private void __PrepareInnerItemDataSource_OperationRess(out object objName, out DataView dv, out object[] param) {
            // A null OperationId yields null for every output.
            if(this.IsPropertyNull("OperationId")) {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            DataTable dt = this._DataSource.Table.DataSet.Tables["OperationRes"];
            // The view has no filter or sort and shows every current OperationRes row in the data
            // set. OperationId is passed separately in param.
            dv = new DataView(dt, "", "", DataViewRowState.CurrentRows);
            objName = "OperationDs";
            param = new object[1];
            param[0] = OperationId;
        }

        /// <summary>
        /// IsReportPoint: 
        /// </summary>
        public bool IsReportPoint {
            get {
                return __dataSource.ReportFlag;
            }
            set {
                this._SetProperty("ReportFlag", value);
            }
        }

        /// <summary>
        /// IsBF: 
        /// </summary>
        public bool IsBF {
            get {
                return __dataSource.BFFlag;
            }
            set {
                this._SetProperty("BFFlag", value);
            }
        }

        /// <summary>
        /// IsFee: 
        /// </summary>
        public bool IsFee {
            get {
                return __dataSource.FeeFlag;
            }
            set {
                this._SetProperty("FeeFlag", value);
            }
        }


		/// <summary>
        /// IsPlanSub: 
        /// </summary>
        public bool IsPlanSub {
            get {
                return __dataSource.PlanSubFlag;
            }
            set {
                this._SetProperty("PlanSubFlag", value);
            }
        }

        /// <summary>
        /// DeliveryDays: 委外天数
        /// </summary>
        public int DeliveryDays {
            get {
                return __dataSource.DeliveryDays;
            }
            set {
                this._SetProperty("DeliveryDays", value);
            }
        }

        #endregion //属性
        #region 属性Check方法

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyOpCode(object oldVal, object newVal) {
            if (this.IsPropertyNull("OpCode")) {
                return null;
            }
            // Either passes or throws -1019901 through __CheckOpCode; no change arguments are
            // returned in either case.
            __CheckOpCode();
            
            return null;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyDescription(object oldVal, object newVal) {
            if (this.IsPropertyNull("Description")) {
                return null;
            }
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs args = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("Description");
            // A positive id from the description lookup adds a warning but accepts the value; zero
            // or less leaves the arguments without warnings.
            int lngId = SFExecutor.BFOperation_GetIdByDescription(Description, this);
            if (lngId > 0)
            {
                args.Warnings.Add(CResource.CreateResource("U8.BAS.1019901"));
            }
            return args;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyWcId(object oldVal, object newVal) {
            if (this.IsPropertyNull("WcId")) {
                return null;
            }
            // After the center itself passes WorkCenterCheck, every resource row is rechecked
            // against the new WcId.
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.WorkCenterCheck(WcId);
            __CheckWcRes();
            return null;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertySVendorCode(object oldVal, object newVal) {
            if (this.IsPropertyNull("SVendorCode")) {
                return null;
            }
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.VendorCheck(SVendorCode);
            return null;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertySubFlag(object oldVal, object newVal) {
            if (this.IsPropertyNull("SubFlag")) {
                return null;
            }
            // May clear the vendor, zero DeliveryDays or switch IsFee off; see __CheckIsSub.
            __CheckIsSub();
            return null;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckChildFactorResId(SelsaRo.U8.Framework.BE.ItemChangeEventArgs args) {
            // With no work center set, a resource arriving from a child row is not checked.
            // Otherwise ResId is read from the arguments as a boxed int and tested against the
            // current WcId.
            if (this.IsPropertyNull("WcId")) {
                return null;
            }
            OperationRes dr = (OperationRes)args.NewData["OperationResObject"];
            int iResId = (int)args.NewData["ResId"];
            __CheckWcRes(iResId);
            return null;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyDeliveryDays(object oldVal, object newVal) {
            if (this.IsPropertyNull("DeliveryDays")) {
                return null;
            }
            __CheckDeliveryDays();
            return null;
        }

        void __CheckOpCode() {
            if (BASBEValidater.IsValidOperation(OperationRef.Instance[OpCode])) {
                throw new CheckException(-1019901, this, CResource.CreateResource("U8.BAS.1019901"));
            }
        }
        void __CheckIsSub() {
            // When the operation is not subcontracted, the vendor is cleared and DeliveryDays is
            // set to 0. When it is subcontracted, IsFee is forced to false. Only one branch
            // applies, since both test the same flag.
            if (!IsSub) {
                this.SetPropertyNull("SVendorCode");
                this.DeliveryDays = 0;
            }

            if (IsSub) {
                this.IsFee = false;
            }
        }
        void __CheckWcRes() {
            OperationResCollection drs = OperationRess;
            int c = drs.Count;
            for (int i = 0; i < c; ++i) {
                OperationRes dr = drs[i];
                if (dr.IsPropertyNull("ResId")) {
                    continue;
                }
                // Throws -1014027 on the first resource whose lookup for its ResId and the current
                // WcId returns below 1; rows without a ResId are skipped.
                if (SFExecutor.BFResource_GetResQtyIdByResIdWcId(dr.ResId, WcId, this) < 1) {
                    throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));
                }
            }
        }
        void __CheckWcRes(int resId) {
            if (SFExecutor.BFResource_GetResQtyIdByResIdWcId(resId, WcId, this) < 1) {
                throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));
            }
        }
        void __CheckDeliveryDays() {
            // Zero is allowed; negative days throw -1019945, the same code used for a negative
            // shift quantity.
            if (DeliveryDays < 0) {
                throw new CheckException(-1019945, this, CResource.CreateResource("U8.BAS.1019945"));
            }
        }

        #endregion

        /// <summary>
        /// Asks each resource row that has a ResId to refresh its data for wcid; SetWcId calls this
        /// after storing a new center.
        /// </summary>
        private void GetResData(int wcid) {
            int n = this.OperationRess.Count;
            for (int i = 0; i < n; i++) {
                if (OperationRess[i].IsPropertyNull("ResId")) {
                    continue;
                }
                OperationRess[i].GetResData(OperationRess[i].ResId, wcid);
            }
        }

        override protected void _CheckDataIntegrityEx(System.Collections.Generic.List<string> errList) {
            // Whole-entity pass: the work center is checked only when it is positive, the
            // subcontract cleanup runs only when the flag is false, and the vendor is checked only
            // when it is non-blank after trailing spaces are trimmed.
            if (!this.IsPropertyNull("WcId") && WcId > 0) {
                SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.WorkCenterCheck(WcId);
                __CheckWcRes();
            }
            if (!this.IsPropertyNull("SubFlag") && !IsSub) {
                __CheckIsSub();
            }
            if (!this.IsPropertyNull("SVendorCode") && SVendorCode.TrimEnd().Length > 0) {
                SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.VendorCheck(SVendorCode);
            }
        }

        #region Set Setter Method
        public void SetWcId(string wcCode) {
            // Clearing the center is refused with -1014027 while any resource row still has a
            // ResId; otherwise WcId is set to null.
            if (wcCode == null || wcCode == "") {
                int n = this.OperationRess.Count;
                for (int i = 0; i < n; i++) {
                    if (!OperationRess[i].IsPropertyNull("ResId")) {
                        throw new CheckException(-1014027, this, CResource.CreateResource("U8.SFC.1014027"));
                    }
                }
                this.SetPropertyNull("WcId");
                return;
            }
            int wcid = SFExecutor.BFWorkCenter_GetIdByCode(wcCode, this);
            // The code is resolved to an id, and a result below 1 throws -1014000 with the code
            // passed to the message resource.
            if (wcid < 1) {
                throw new CheckException(-1014000, this, CResource.CreateResource("U8.SFC.1014000", wcCode));
            }
            // The id is stored before GetResData runs, so the resources are refreshed against the
            // new center.
            this._SetProperty("WcId", wcid);
            GetResData(wcid);
        }
        #endregion

        public override void Delete()
        {
            // Nothing is deleted without a data set or at least one Operation row.
            if (__dataSet == null)
                return;
            if (__dataSet.Operation.Rows.Count < 1)
                return;
            // Remote removal runs first, while OperationId can still be read; values of a row that
            // is already marked deleted cannot be read.
            BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.It_SF_Operation, OperationId, this);
            // Walks backwards because deleting a newly added row removes it from Rows and shifts
            // the indices after it.
            for (int i = __dataSet.OperationInsp.Rows.Count - 1; i >= 0; i--)
            {
                __dataSet.OperationInsp.Rows[i].Delete();
            }
            __dataSet.Operation.Rows[0].Delete();   
        }
    }
}
#pragma warning restore 1591
