/*
 * Models one shift row under a routing detail, together with the collection that groups such rows.
 * MoRoutingDShift reads each field straight from its typed data row but writes through
 * _SetProperty. Its check methods validate references and reject a negative Qty, and
 * _CheckCoherence repeats the shift and quantity rules over the whole row. MoQty is the one value
 * kept in a field of the object rather than in the row, and it starts at 0. The collection
 * compares MoQty with the sum of all shift quantities to raise warnings. The collection also
 * stamps the parent detail id into new rows, rejects a repeated WorkShiftId and offers lookups by
 * position, by row id and by total quantity.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.SF.BE {
    using System;
    using System.Collections;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.BE;

    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.WELNOREN.BR;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.Resource;


	/// <summary>
    /// MoRoutingDShift(WELNOREN_MO_Routing_Shift )
    /// </summary>
    [SelsaRo.U8.WELNOREN.BE.WELNORENSortSeq]
    public class MoRoutingDShift : BusinessRowItem {
        /// <summary>
        /// Typed row behind every getter, set once in the constructor.
        /// </summary>
        private MoRoutingDs.MoroutingShiftRow __dataSource;
        /// <summary>
        /// Backing for MoQty. It is not a column of the data row, so loading a row never fills it;
        /// each new object starts at 0 until a caller sets it.
        /// </summary>
        private decimal __moqty;
        public MoRoutingDShift(MoRoutingDs.MoroutingShiftRow data) : base(data) {
            __dataSource = data;
            __moqty = 0;
        }
        #region 属性
        
        /// <summary>
		/// MoRoutingShiftId: 
        /// </summary>
        public int MoRoutingShiftId  {
            get {
                return __dataSource.MoRoutingShiftId;
            }
        }

        /// <summary>
		/// MoRoutingDId: 
        /// </summary>
        public int MoRoutingDId  {
            get {
                return __dataSource.MoRoutingDId;
            }
            set {
                this._SetProperty("MoRoutingDId", value);
            }
        }

        /// <summary>
		/// SortSeq: 
        /// </summary>
        public int SortSeq  {
            get {
                return __dataSource.SortSeq;
            }
            set {
                this._SetProperty("SortSeq", value);
            }
        }

        /// <summary>
		/// WorkShiftId: 
        /// </summary>
        public int WorkShiftId  {
            get {
                return __dataSource.WorkShiftId;
            }
            set {
                 this._SetProperty("WorkShiftId", value);
            }
        }

        /// <summary>
        /// WorkShift: 
        /// </summary>
        public WorkShiftRefItem WorkShift  {
            get {
                // An unset shift returns null without a lookup; otherwise the id is resolved
                // through the shared WorkShiftRef instance.
                if (__dataSource.IsWorkShiftIdNull()) {
                    return null;
                }
                return WorkShiftRef.Instance[WorkShiftId];
            }
        }

        /// <summary>
        /// Qty: 
        /// </summary>
        public decimal Qty  {
            get {
                return __dataSource.Qty;
            }
            set {
                this._SetProperty("Qty", value);
            }
        }

        /// <summary>
        /// MoQty
        /// </summary>
        public decimal MoQty
        {
            get
            {
                return __moqty;
            }
            set
            {
                __moqty = value;
            }
        }

        /// <summary>
		/// CompletedQty: 
        /// </summary>
        public decimal CompletedQty  {
            get {
                return __dataSource.CompletedQty;
            }
            set {
                this._SetProperty("CompletedQty", value);
            }
        }

        /// <summary>
		/// EmployCode: 
        /// </summary>
        public string EmployCode  {
            get {
                return __dataSource.EmployCode;
            }
            set {
                this._SetProperty("EmployCode", value);
            }
        }

        /// <summary>
		/// EQId: 
        /// </summary>
        public int EQId  {
            get {
                return __dataSource.EQId;
            }
            set {
                this._SetProperty("EQId", value);
            }
        }

        /// <summary>
		/// Remark: 
        /// </summary>
        public string Remark  {
            get {
                return __dataSource.Remark;
            }
            set {
                this._SetProperty("Remark", value);
            }
        }

        /// <summary>
        /// Employee: 
        /// </summary>
        public EmployeeRefItem Employee  {
            get {
                // Same pattern as WorkShift: a null code gives null, and any other code is
                // resolved through EmployeeRef.
                if (__dataSource.IsEmployCodeNull()) {
                    return null;
                }
                return EmployeeRef.Instance[EmployCode];
            }
        }

        /// <summary>
        /// Machine: 
        /// </summary>
        public MachineRefItem Machine  {
            get {
                // A null machine id gives null; any other id is resolved through MachineRef.
                if (__dataSource.IsEQIdNull()) {
                    return null;
                }
                return MachineRef.Instance[EQId];
            }
        }

        /// <summary>
		/// AuxQty: 
        /// </summary>
        public decimal AuxQty  {
            get {
                return __dataSource.AuxQty;
            }
            set {
                this._SetProperty("AuxQty", value);
            }
        }
        #endregion //属性

        #region 内嵌自定义项
        /// <summary>
        /// UserDefinedItem: 自定义项
        /// </summary>
        public SelsaRo.U8.WELNOREN.BE.UserDefinedItems UserDefinedItem {
            get  {
                SelsaRo.U8.WELNOREN.BE.UserDefinedItems item = (SelsaRo.U8.WELNOREN.BE.UserDefinedItems)base._GetDirectDataItem("UserDefinedItem");
                // When no item is found, one is created, so this getter does not return null from
                // this branch.
                if (item == null) {
                    item = (SelsaRo.U8.WELNOREN.BE.UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
                }
                return item;
            }
        }
        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols) {
            objName = "UserDefinedItem";
            // Supplies the item name with no column list.
            cols = null;
        }
        #endregion
        #region 属性Check方法
        
        /// <summary>
        /// Validates the new shift reference; like the employee and machine checks, a cleared
        /// value is accepted.
        /// </summary>
        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyWorkShiftId(object oldVal, object newVal) {
            if (this.IsPropertyNull("WorkShiftId")) {
                return null;
            }
            BRReferenceBEChecker.WorkShiftCheck(WorkShiftId);
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("WorkShiftId");
            retArgs.OldData["WorkShiftId"] = oldVal;
            return retArgs;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyEmployCode(object oldVal, object newVal) {
            // A cleared employee code passes. Otherwise EmployeeCheck validates the code, and the
            // old value is returned in the change arguments.
            if (this.IsPropertyNull("EmployCode")) {
                return null;
            }
            BRReferenceBEChecker.EmployeeCheck(EmployCode);
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("EmployCode");
            retArgs.OldData["EmployCode"] = oldVal;
            return retArgs;
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyEQId(object oldVal, object newVal) {
            // Only records the old value; no reference check on the machine is made here. SetEQId
            // checks the machine by code before storing its id.
            if (this.IsPropertyNull("EQId")) {
                return null;
            }
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("EQId");
            retArgs.OldData["EQId"] = oldVal;
            return retArgs;
        }
		
        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyQty(object oldVal, object newVal) {
            // A null quantity is allowed; a set one goes through __CheckQty.
            if (this.IsPropertyNull("Qty")) {
                return null;
            }
            __CheckQty();
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("Qty");
            retArgs.OldData["Qty"] = oldVal;
            return retArgs;
        }
        void __CheckQty() {
            // Zero is accepted; any value below zero throws -1019945.
            if (Qty < 0) {
                throw new CheckException(-1019945, this, CResource.CreateResource("U8.BAS.1019945"));
            }
        }

        #endregion
        /// <summary>
        /// Whole-row check: the shift reference and the quantity rule are each applied only when
        /// the value is set.
        /// </summary>
        override protected void _CheckCoherence() {
            if (!this.IsPropertyNull("WorkShiftId")) {
                SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.WorkShiftCheck(WorkShiftId);
            }
            if (!this.IsPropertyNull("Qty")) {
                __CheckQty();
            }
        }

        #region Set Setter Method

        /// <summary>
        /// Checks the code with WorkShiftCheck before WorkShiftRef resolves it to the id that is
        /// stored. Unlike SetEQId, a null or empty code is not treated as a clear.
        /// </summary>
        public void SetWorkShiftId(string Code) {
            BRReferenceBEChecker.WorkShiftCheck(Code);
            this._SetProperty("WorkShiftId",  SelsaRo.U8.BAS.BE.WorkShiftRef.Instance[Code].WorkShiftId);
        }
        public void SetEQId(string EQCode) {
            // A null or empty code clears EQId instead of looking it up. Any other code must pass
            // MachineCheck and is stored as the matching EQId.
            if (EQCode == "" || EQCode == null) {
                this.SetPropertyNull("EQId");
                return;
            }
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.MachineCheck(EQCode);
            this._SetProperty("EQId", SelsaRo.U8.BAS.BE.MachineRef.Instance[EQCode].EQId);
        }
        #endregion
    }

    /// <summary>
    /// MoRoutingDShift  集合类
    /// </summary>
    [SelsaRo.U8.WELNOREN.BE.WELNORENSortSeq("SortSeq", "SelsaRo.U8.SF.BE.MoRoutingDShiftCollection", 1, 1)]
    public class MoRoutingDShiftCollection : BusinessRowCollection, System.Collections.IEnumerable {
        /// <summary>
        /// Parent MoRoutingDId given at construction and copied into new shift rows.
        /// </summary>
        private int __pkMoRoutingDId;

        public MoRoutingDShiftCollection(object name, DataView data, int MoRoutingDId)
            : base(name, data) {
            __pkMoRoutingDId = MoRoutingDId;
        }

        protected override void _SetDefaultValue(DataRow newRow) {
            base._SetDefaultValue(newRow);
            // Base defaults run first, so the parent id assigned here is the value that stays on
            // the row.
            SelsaRo.U8.WELNOREN.DOSchema.SF.MoRoutingDs.MoroutingShiftRow drc = (SelsaRo.U8.WELNOREN.DOSchema.SF.MoRoutingDs.MoroutingShiftRow)newRow;
            drc.MoRoutingDId = __pkMoRoutingDId;
        }

        public new MoRoutingDShift this[int index] {
            get {
                IBusinessRowItemContainer ic = this;
                return (MoRoutingDShift)ic[index];
            }
        }

        public new MoRoutingDShift this[Guid id] {
            get {
                IBusinessRowItemContainer ic = this;
                return (MoRoutingDShift)ic[id];
            }
        }


        public new MoRoutingDShift Insert(int index)
        {
            IBusinessRowItemContainer ic = this;

            return (MoRoutingDShift)ic.Insert(index);
        }

        void __CheckDupResId(MoRoutingDShift obj) {
            int c = base.Count;
            // Compares WorkShiftId values: two rows on the same shift throw -1014059. A lone row,
            // or a checked row with no shift, returns at once, and rows without a shift are
            // skipped in the loop.
            if (c == 1 || obj.IsPropertyNull("WorkShiftId")) {
                return;
            }
            for (int i = 0; i < c; ++i) {
                MoRoutingDShift dr = this[i];
                if (dr.IsPropertyNull("WorkShiftId")) {
                    continue;
                }

                if (dr != obj && dr.WorkShiftId == obj.WorkShiftId) {
                    throw new CheckException(-1014059, this, CResource.CreateResource("U8.SFC.1014059"));
                }
            }
        }

        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_Qty(BusinessRowItem item, SelsaRo.U8.Framework.BE.ItemChangeEventArgs args)  
        {
            MoRoutingDShift dr = (MoRoutingDShift)item;
            // Returns warnings only and always marks Qty as the changed item.
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("Qty");
            retArgs.NewData["ChangedItem"] = "Qty";
            // Example: MoQty 10 with shift quantities 4, 5 and 3 gives a total of 12, so the first
            // warning is added. Because MoQty starts at 0 unless it is set, any positive total
            // triggers this warning.
            if (dr.MoQty < this.GetAllQty())
            {
                retArgs.Warnings.Add(CResource.CreateResource("U8.SFC.1014134"));
            }
            // A separate warning is added when a row's quantity falls below what it has already
            // completed, for example Qty 2 with CompletedQty 3.
            if (dr.Qty < dr.CompletedQty)
            {
                retArgs.Warnings.Add(CResource.CreateResource("U8.SFC.1014135"));
            }
            return retArgs;
        }

        public decimal GetAllQty()
        {
            // Sums Qty over all rows and skips null and zero quantities; an empty collection gives
            // 0. Example: quantities 5, null, 0 and 3 sum to 8.
            int c = base.Count;
            decimal dAllQty = new decimal(0);
            
            for (int i = 0; i < c; ++i)
            {
                MoRoutingDShift dr = this[i];
                if (dr.IsPropertyNull("Qty") || dr.Qty == new decimal(0))
                {
                    continue;
                }
                dAllQty = dAllQty + dr.Qty;


            }
            return dAllQty;
        
        }

        public int GetIndexByid(int MoRoutingShiftId)
        {
            // Linear search by row id. It returns the first matching position, or -1 when no row
            // matches, including on an empty collection.
            for (int i = 0; i < this.Count; i++)
            {
                if (MoRoutingShiftId == this[i].MoRoutingShiftId)
                {
                    return i;
                }
            }

            return -1;
        }
        #region IEnumerable 成员

        /// <summary>
        /// 返回枚举子
        /// </summary>
        public new MoRoutingDShiftEnumerator GetEnumerator() {
            return new MoRoutingDShiftEnumerator(this);
        }

        #endregion
    }

    /// <summary>
    /// MoRoutingDShift 的集合枚举类
    /// </summary>
    public class MoRoutingDShiftEnumerator : BusinessRowCollectionEnumerator, IEnumerator {
        public MoRoutingDShiftEnumerator(MoRoutingDShiftCollection coll)
            : base(coll) {
        }

        public new MoRoutingDShift Current {
            get {
                // Casts the base collection back to the shift collection and reads the current
                // position through its typed indexer.
                MoRoutingDShiftCollection coll = (MoRoutingDShiftCollection)_coll;
                return coll[_nIndex];
            }
        }
        //实现接口
        #region IEnumerator 成员

        object IEnumerator.Current {
            get { return this.Current; }
        }
        #endregion
    }
}
#pragma warning restore 1591
