/*
 * Business-entity classes for shop-floor resource data: resource quantities at work centers with
 * their exception rows, standard and substitute process routings, and work-center rows. ResQty and
 * WorkCenterItem read values straight from typed DataRows and write through _SetProperty. Private
 * __CheckProperty*, __CheckChildFactor* and __CheckElement_* methods validate changed values and
 * throw CheckException with a numbered resource message on failure. Checks that need stored data
 * call SFExecutor or BASExecutor lookups, where an id below 1 means not found and an id above 0
 * means a clashing record exists. _CheckCoherence overrides rerun the row checks together and then
 * cascade into child collections or the embedded routing.
 */
namespace SelsaRo.U8.SF.BE
{
    using System;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.WELNOREN.BE;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.BR;
    using SelsaRo.U8.BAS.BE;

    #region ResQty
    /// <summary>
    /// Wraps one resource-quantity row: a resource's quantity, rates and flags at one work center,
    /// plus the exception rows linked to it by WcResId.
    /// </summary>
    public class ResQty : BusinessRowItem
    {
        /// <summary>
        /// Typed reference to the same row handed to the base, so getters read typed columns
        /// without casting.
        /// </summary>
        private ResourceDs.ResQtyRow __dataSource;
        public ResQty(ResourceDs.ResQtyRow data)
            : base("ResQty", data)
        {
            __dataSource = data;
        }

        #region Properties
        /// <summary>
        /// Read-only key that links this row to its ResException rows; no setter is exposed.
        /// </summary>
        public int WcResId
        {
            get { return __dataSource.WcResId; }
        }
        public int ResId
        {
            get { return __dataSource.ResId; }
            set
            {
                _SetProperty("ResId", value);
            }
        }
        public int WcId
        {
            get { return __dataSource.WcId; }
            set
            {
                _SetProperty("WcId", value);
            }
        }
        public decimal Qty
        {
            get { return __dataSource.Qty; }
            set
            {
                _SetProperty("Qty", value);
            }
        }
        /// <summary>
        /// Maps to the KeyFlag column; a key resource must also be a CRP resource, see
        /// __CheckIsKey.
        /// </summary>
        public bool IsKey
        {
            get { return __dataSource.KeyFlag; }
            set
            {
                _SetProperty("KeyFlag", value);
            }
        }
        /// <summary>
        /// Setting the CRP flag to false also clears every ResException row, because
        /// __DeleteResExceptions runs right after the value is stored and drops the exceptions
        /// whenever IsCrp is false.
        /// </summary>
        public bool IsCrp
        {
            get { return __dataSource.CrpFlag; }
            set
            {
                _SetProperty("CrpFlag", value);
                __DeleteResExceptions();
            }
        }

        /// <summary>
        /// Null when WcId is null; otherwise resolved by id in the shared WorkCenterRef cache.
        /// </summary>
        public WorkCenterRefItem WorkCenter
        {
            get
            {
                if (__dataSource.IsWcIdNull())
                {
                    return null;
                }
                return WorkCenterRef.Instance[WcId];
            }
        }
        /// <summary>
        /// Created on first access and reused afterwards; its rows come from the view built in
        /// __PrepareInnerItemDataSource_ResExceptions.
        /// </summary>
        public ResExceptionCollection ResExceptions
        {
            get
            {
                ResExceptionCollection item = (ResExceptionCollection)_GetInnerDataItem("ResExceptions");
                if (item == null) item = (ResExceptionCollection)_CreateInnerDataItem("ResExceptions");
                return item;
            }
        }

        public decimal EfficiencyRate
        {
            get { return __dataSource.EffRate; }
            set
            {
                _SetProperty("EffRate", value);
            }
        }
        /// <summary>
        /// Accepted only in the range (0, 100] by __CheckPropertyUseRate.
        /// </summary>
        public decimal UsedRate
        {
            get { return __dataSource.UseRate; }
            set
            {
                _SetProperty("UseRate", value);
            }
        }
        public bool FiniteScheduleRel
        {
            get { return __dataSource.FiniteScheduleRel; }
            set
            {
                _SetProperty("FiniteScheduleRel", value);
            }
        }
        /// <summary>
        /// Must stay above zero, as checked in __CheckPropertyOverRate.
        /// </summary>
        public decimal OverRate
        {
            get { return __dataSource.OverRate; }
            set
            {
                _SetProperty("OverRate", value);
            }
        }

        /// <summary>
        /// Created on first access like ResExceptions, under the name supplied by
        /// __PrepareDirectItemDataSource_UserDefinedItem.
        /// </summary>
        public U8.WELNOREN.BE.UserDefinedItems UserDefinedItem
        {
            get
            {
                U8.WELNOREN.BE.UserDefinedItems item = (U8.WELNOREN.BE.UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
                if (item == null) item = (U8.WELNOREN.BE.UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
                return item;
            }
        }

        /// <summary>
        /// Supplies the item name with no column list.
        /// </summary>
        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            cols = null;
        }

        #endregion //end of props

        #region Methods
        public override void CheckDataIntegrity()
        {
            base.CheckDataIntegrity();
        }
        #endregion //end of methods

        #region Member's actions
        /// <summary>
        /// Resolves a work-center code to its id: a null or empty code clears WcId, an unknown code
        /// (lookup result below 1) throws -1014000 naming the code, and otherwise the found id is
        /// stored.
        /// </summary>
        public void SetWcId(string wcCode)
        {
            if (wcCode == "" || wcCode == null)
            {
                SetPropertyNull("WcId");
                return;
            }
            int rt = SFExecutor.BFWorkCenter_GetIdByCode(wcCode, this);
            if (rt < 1)
                throw new CheckException(-1014000, this, CResource.CreateResource("U8.SFC.1014000", wcCode));
            this._SetProperty("WcId", rt);
        }

        /// <summary>
        /// Runs the key/CRP rule when KeyFlag changes; returns no change arguments.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyKeyFlag(object oldVal, object newVal)
        {
            __CheckIsKey();
            return null;
        }

        /// <summary>
        /// IsKey true with IsCrp false throws -1014089; IsKey false passes whatever IsCrp holds.
        /// </summary>
        private void __CheckIsKey()
        {
            if (IsKey && !IsCrp)
            {
                throw new CheckException(-1014089, this, CResource.CreateResource("U8.SFC.1014089"));
            }
        }

        /// <summary>
        /// Turning CRP off forces FiniteScheduleRel to false, so finite scheduling is not left set
        /// on a non-CRP resource.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyCrpFlag(object oldVal, object newVal)
        {
            if (!IsCrp)
            {
                FiniteScheduleRel = false;
            }
            return null;
        }

        /// <summary>
        /// Verifies that the new work center exists, then returns change arguments that carry the
        /// previous WcId in OldData.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyWcId(object oldVal, object newVal)
        {
            __CheckWcId();

            ItemChangeEventArgs args = new ItemChangeEventArgs("WcId");
            args.OldData["WcId"] = oldVal;
            return args;
        }

        private void __CheckWcId()
        {
            if (!SFExecutor.BFWorkCenter_IsWcIdExist(this.WcId, this))
                throw new CheckException(-1014000, this, CResource.CreateResource("U8.SFC.1014000", this.WcId));
        }

        /// <summary>
        /// Builds the view behind ResExceptions. With WcResId null, all three outputs are null.
        /// Otherwise it filters the ResException table of the same DataSet on this WcResId over
        /// current rows; for example, WcResId 7 gives the filter "WcResId = 7" and param {7}.
        /// </summary>
        private void __PrepareInnerItemDataSource_ResExceptions(out object objName, out DataView dv, out object[] param)
        {
            if (this.IsPropertyNull("WcResId"))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            // Relies on the ResException table living in the same DataSet as this row.
            DataTable dataTable = this._DataSource.Table.DataSet.Tables["ResException"];
            dv = new DataView(dataTable, "WcResId = " + this.WcResId.ToString(), "", DataViewRowState.CurrentRows);
            objName = "ResExceptions";
            param = new object[1];
            param[0] = this.WcResId;
        }
        private ItemChangeEventArgs __CheckPropertyQty(object oldVal, object newVal)
        {
            __CheckQty();
            return null;
        }

        /// <summary>
        /// Zero is rejected along with negative values.
        /// </summary>
        private void __CheckQty()
        {
            if (this.Qty <= 0)
            {
                throw new CheckException(-1019935, this, CResource.CreateResource("U8.BAS.1019935"));
            }
        }
        #endregion


        #region Check
        protected ItemChangeEventArgs __CheckChildFactorResQty(ItemChangeEventArgs args)
        {
            __CheckResQty();
            return null;
        }

        /// <summary>
        /// Each exception's ResQty is added to Qty, and the sum must not go negative. For example,
        /// Qty 5 with ResQty -6 gives -1, which throws -1020107 with -5 as the smallest allowed
        /// value. Rows with a null ResQty are skipped.
        /// </summary>
        private void __CheckResQty()
        {
            int ct = this.ResExceptions.Count;
            ResException item = null;
            for (int i = 0; i < ct; i++)
            {
                item = this.ResExceptions[i];
                if ((!item.IsPropertyNull("ResQty")) && (this.Qty + item.ResQty) < 0)
                {
                    throw new CheckException(-1020107, this, CResource.CreateResource("U8.BAS.1020107", -1 * this.Qty));
                }
            }
        }

        /// <summary>
        /// Skipped while WcId is null, since the work-hour lookups need a work center.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorWorkHour(ItemChangeEventArgs args)
        {
            if (this.IsPropertyNull("WcId"))
            {
                return null;
            }
            __CheckWorkHour();
            return null;
        }

        /// <summary>
        /// Same guard and check as __CheckChildFactorWorkHour, reached from the effective-date
        /// side.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorEffDate(ItemChangeEventArgs args)
        {
            if (this.IsPropertyNull("WcId"))
            {
                return null;
            }
            __CheckWorkHour();
            return null;
        }

        /// <summary>
        /// For each exception with WorkHour, StartDate and EndDate all set, fetches the work
        /// center's maximum and minimum work hours in that range. Adding WorkHour must keep the
        /// maximum at or below 24 and the minimum at or above 0. For example, max 16, min 8 and
        /// WorkHour 10 give 26, which throws -1020108 with the allowed range -8 to 8.
        /// </summary>
        private void __CheckWorkHour()
        {
            int ct = this.ResExceptions.Count;
            decimal sumWorkHour;
            decimal sumUserdWorkHour;
            ResException item = null;
            for (int i = 0; i < ct; i++)
            {
                item = this.ResExceptions[i];
                if ((!item.IsPropertyNull("WorkHour")) && (!item.IsPropertyNull("StartDate")) && (!item.IsPropertyNull("EndDate")))
                {
                    sumWorkHour = SFExecutor.BFResource_GetMaxWorkHourByWcId(this.WcId, item.StartDate, item.EndDate, this);
                    sumUserdWorkHour = SFExecutor.BFResource_GetMinWorkHourByWcId(this.WcId, item.StartDate, item.EndDate, this);
                    if ((sumWorkHour + item.WorkHour > 24) || (sumUserdWorkHour + item.WorkHour < 0))
                        throw new CheckException(-1020108, this, CResource.CreateResource("U8.BAS.1020108", new Object[2] { (-1 * sumUserdWorkHour), 24 - sumWorkHour }));
                }
            }
        }

        /// <summary>
        /// Removes every exception row when IsCrp is false, iterating from the last index down so
        /// that each removal leaves the lower indices still to be visited unchanged.
        /// </summary>
        private void __DeleteResExceptions()
        {
            if (!this.IsCrp)
            {
                int ct = this.ResExceptions.Count;
                IBusinessRowItemContainer irc = this.ResExceptions;
                for (int i = ct - 1; i >= 0; i--)
                {
                    irc.Remove(i);
                }
            }
        }

        /// <summary>
        /// The efficiency rate must be strictly positive; zero or less throws -1019935.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyEffRate(object oldVal, object newVal)
        {
            if (this.EfficiencyRate <= 0)
            {
                throw new CheckException(-1019935, this, CResource.CreateResource("U8.BAS.1019935"));
            }
            return null;
        }

        private ItemChangeEventArgs __CheckPropertyOverRate(object oldVal, object newVal)
        {
            if (this.OverRate <= 0)
            {
                throw new CheckException(-1019935, this, CResource.CreateResource("U8.BAS.1019935"));
            }
            return null;
        }

        /// <summary>
        /// Accepts 0 &lt; UsedRate &lt;= 100: a value of 100 passes, while 0 or 100.5 throws
        /// -1020109 with the bounds 0 and 100.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyUseRate(object oldVal, object newVal)
        {
            if ((this.UsedRate <= 0) || (this.UsedRate > 100))
            {
                throw new CheckException(-1020109, this, CResource.CreateResource("U8.BAS.1020109", new object[2] { 0, 100 }));
            }
            return null;
        }

        /// <summary>
        /// Whole-row check: quantity adjustments first, then work hours, then each exception row's
        /// own coherence.
        /// </summary>
        protected override void _CheckCoherence()
        {
            __CheckResQty();
            __CheckWorkHour();
            this.ResExceptions.CheckCoherence();
        }
        #endregion
    }
    #endregion
    #region ResQtyCollection
    /// <summary>
    /// Holds the ResQty rows of one resource; the resource id passed to the constructor is stamped
    /// onto every new row.
    /// </summary>
    public class ResQtyCollection : BusinessRowCollection, System.Collections.IEnumerable
    {
        private int __resId;
        public ResQtyCollection(object name, DataView data, int resId)
            : base(name, data)
        {
            __resId = resId;
        }

        /// <summary>
        /// After the base defaults are applied, sets ResId on each newly added row to the owning
        /// resource, so rows inserted through this collection belong to it.
        /// </summary>
        protected override void _SetDefaultValue(DataRow newRow)
        {
            base._SetDefaultValue(newRow);
            ResourceDs.ResQtyRow dataSource = (ResourceDs.ResQtyRow)newRow;
            dataSource.ResId = this.__resId;
        }
        
        /// <summary>
        /// Typed wrapper over the base indexer; the cast assumes every row is a ResQty.
        /// </summary>
        public new ResQty this[int index]
        {
            get
            {
                IBusinessRowItemContainer irc = this;
                return (ResQty)irc[index];
            }
        }

        public new ResQty this[Guid id]
        {
            get
            {
                IBusinessRowItemContainer irc = this;
                return (ResQty)irc[id];
            }
        }

        #region Common Methods
        /// <summary>
        /// Typed Insert that delegates to the base through the container interface.
        /// </summary>
        public new ResQty Insert(int index)
        {
            IBusinessRowItemContainer irc = this;
            return (ResQty)irc.Insert(index);
        }

        #endregion

        #region Check
        private ItemChangeEventArgs __CheckElement_Factor_WcId(BusinessRowItem item, ItemChangeEventArgs args)
        {
            this.__CheckElementWcId(item, args);
            return null;
        }

        /// <summary>
        /// Allows one row per work center within the resource. A lone row or a null WcId passes.
        /// Otherwise, any other row (compared by reference) with the same WcId throws -1014040
        /// naming the work-center code; for example, with rows at WcId 3 and 5, changing the second
        /// to 3 throws.
        /// </summary>
        private void __CheckElementWcId(BusinessRowItem item, ItemChangeEventArgs args)
        {
            ResQty i = (ResQty)item;
            int count = this.Count;
            if (count == 1)
            {
                return;
            }
            if (i.IsPropertyNull("WcId"))
            {
                return;
            }
            ResQty r = null;
            for (int j = 0; j < count; j++)
            {
                r = this[j];
                if ((!r.IsPropertyNull("WcId")) && (r.WcId == i.WcId) && (r != i))
                {
                    throw new CheckException(-1014040, this, CResource.CreateResource("U8.SFC.1014040", i.WorkCenter.WcCode));
                }
            }
        }


        #endregion

        #region IEnumerable Members
        /// <summary>
        /// Hides the base enumerator so that foreach yields typed ResQty items.
        /// </summary>
        public new ResQtyEnumerator GetEnumerator()
        {
            return new ResQtyEnumerator(this);
        }
        #endregion
    }
    #endregion
    #region ResQtyEnumerator
    /// <summary>
    /// Typed enumerator over a ResQtyCollection.
    /// </summary>
    public class ResQtyEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
    {
        public ResQtyEnumerator(ResQtyCollection coll)
            : base(coll)
        {
        }
        /// <summary>
        /// Reads the row at the base's current index through the collection's typed indexer.
        /// </summary>
        public new ResQty Current
        {
            get
            {
                ResQtyCollection c = (ResQtyCollection)_coll;
                return c[this._nIndex];
            }
        }

        /// <summary>
        /// The untyped IEnumerator.Current forwards to the typed property.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get { return Current; }
        }
    }
    #endregion

    #region PRouting
    /// <summary>
    /// Standard routing: a BasePRouting with a version number and a version effective date, both
    /// checked per part.
    /// </summary>
    public class StdPRouting : BasePRouting
    {
        protected StdPRouting(WELNOREN.DOSchema.SF.PRoutingDs doObj)
            : base("StdPRouting", doObj)
        {

        }

        /// <summary>
        /// This overload lets internal callers pass a different entity name.
        /// </summary>
        internal StdPRouting(string name, WELNOREN.DOSchema.SF.PRoutingDs doObj)
            : base(name, doObj)
        {
        }

        /// <summary>
        /// Created on first access and reused afterwards, like the other direct data items.
        /// </summary>
        public U8.WELNOREN.BE.VersionInfo VersionInfo
        {
            get
            {
                U8.WELNOREN.BE.VersionInfo item = (U8.WELNOREN.BE.VersionInfo)this._GetDirectDataItem("VersionInfo");
                if (item == null) item = (U8.WELNOREN.BE.VersionInfo)this._CreateDirectDataItem("VersionInfo");
                return item;
            }
        }

        protected void __PrepareDirectItemDataSource_VersionInfo(out object objName, out string[] cols)
        {
            objName = "VersionInfo";
            cols = null;
        }

        #region factors to Core Item

        /// <summary>
        /// Skips the check until a part is chosen.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorVersion(ItemChangeEventArgs args)
        {
            if (this.PRouting.IsPropertyNull("PartId"))
            {
                return null;
            }
            __CheckPartVersion();
            return null;
        }

        /// <summary>
        /// A positive id from the version lookup means the part already has a standard routing with
        /// this version, so -1014011 is thrown.
        /// </summary>
        private void __CheckPartVersion()
        {
            int rt = SFExecutor.BFStdPRouting_GetIdByVersion(this.PRouting.PartId, this.VersionInfo.Version, this);
            if (rt > 0)
            {
                throw new CheckException(-1014011, this, CResource.CreateResource("U8.SFC.1014011"));
            }
        }

        /// <summary>
        /// Needs both a part and a version effective date before checking.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorVersionEffDate(ItemChangeEventArgs args)
        {
            if (this.PRouting.IsPropertyNull("PartId"))
            {
                return null;
            }
            if (this.VersionInfo.IsPropertyNull("VersionEffDate"))
            {
                return null;
            }
            __CheckPartVersionEffDate();
            return null;
        }

        /// <summary>
        /// A positive id means another standard routing of the part already uses this effective
        /// date (-1014010). After that, every detail's start date is checked against the version
        /// date.
        /// </summary>
        protected void __CheckPartVersionEffDate()
        {
            int rt = SFExecutor.BFStdPRouting_GetIdByEffDate(this.PRouting.PartId, this.VersionInfo.VersionEffDate, this);
            if (rt > 0)
            {
                throw new CheckException(-1014010, this, CResource.CreateResource("U8.SFC.1014010"));
            }
            __CheckDate();
        }
        /// <summary>
        /// Only details with a non-null EffBegDate are compared.
        /// </summary>
        private void __CheckDate()
        {
            int ct = this.PRouting.PRoutingDetails.Count;
            for (int j = 0; j < ct; j++)
            {
                if (!this.PRouting.PRoutingDetails[j].IsPropertyNull("EffBegDate"))
                    __CheckComponentEffBegDate(this.VersionInfo.VersionEffDate, this.PRouting.PRoutingDetails[j].EffBegDate);
            }

        }
        /// <summary>
        /// Checks the single changed detail taken from NewData["ComponentObject"]; the local named
        /// versionEffDate actually holds that detail's EffBegDate.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorComponentEffDate(ItemChangeEventArgs args)
        {
            if (this.VersionInfo.IsPropertyNull("VersionEffDate"))
            {
                return null;
            }
            PRoutingDetail item = (PRoutingDetail)args.NewData["ComponentObject"];
            System.DateTime versionEffDate = item.EffBegDate;
            __CheckComponentEffBegDate(this.VersionInfo.VersionEffDate, versionEffDate);
            return null;
        }

        /// <summary>
        /// A component may not start before its version: a version date later than the component
        /// date throws -1014062, while equal dates pass.
        /// </summary>
        protected void __CheckComponentEffBegDate(System.DateTime versionDate, System.DateTime componentEffDate)
        {
            if (DateTime.Compare(versionDate, componentEffDate) > 0)
            {
                throw new CheckException(-1014062, this, CResource.CreateResource("U8.SFC.1014062", new Object[2] { componentEffDate, versionDate }));
            }
        }

        /// <summary>
        /// _CheckPartUnit runs on every part change, before the null guards; the effective-date
        /// check runs only when both PartId and VersionEffDate are set.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorPartId(ItemChangeEventArgs args)
        {
            _CheckPartUnit();
            if (this.PRouting.IsPropertyNull("PartId"))
            {
                return null;
            }
            if (this.VersionInfo.IsPropertyNull("VersionEffDate"))
            {
                return null;
            }
            __CheckPartVersionEffDate();
            return null;
        }

        #endregion




        #region Item checks
        /// <summary>
        /// New rows get both the version check and the effective-date check. Existing rows recheck
        /// the date only when VersionEffDate differs from its original value. The Added test comes
        /// first because an added DataRow has no Original version to read. The embedded routing's
        /// coherence always runs last.
        /// </summary>
        protected override void _CheckCoherence()
        {
            if (this.ItemState == DataRowState.Added)
            {
                __CheckPartVersion();
                __CheckPartVersionEffDate();
            }
            if ((this.ItemState != DataRowState.Added) && (!this._DataSource["VersionEffDate", DataRowVersion.Current].Equals(this._DataSource["VersionEffDate", DataRowVersion.Original])))
            {
                __CheckPartVersionEffDate();
            }
            this.PRouting.CheckCoherence();
        }
        #endregion
    }
    #endregion

    #region OrderPRouting
    /// <summary>
    /// Substitute routing: a BasePRouting identified by IdentCode and allowed only when its part
    /// has a standard routing.
    /// </summary>
    public class SubPRouting : BasePRouting
    {
        protected SubPRouting(WELNOREN.DOSchema.SF.PRoutingDs doObj)
            : base("SubPRouting", doObj)
        {

        }
        internal SubPRouting(string name, WELNOREN.DOSchema.SF.PRoutingDs doObj)
            : base(name, doObj)
        {
        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public U8.WELNOREN.BE.SubstituteInfo SubstituteInfo
        {
            get
            {
                U8.WELNOREN.BE.SubstituteInfo item = (U8.WELNOREN.BE.SubstituteInfo)this._GetDirectDataItem("SubstituteInfo");
                if (item == null) item = (U8.WELNOREN.BE.SubstituteInfo)this._CreateDirectDataItem("SubstituteInfo");
                return item;
            }
        }

        protected void __PrepareDirectItemDataSource_SubstituteInfo(out object objName, out string[] cols)
        {
            objName = "SubstituteInfo";
            cols = null;
        }

        /// <summary>
        /// Skips until a part is set. Unlike the other property checks, this one takes change
        /// arguments instead of old and new values.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyIdentCode(ItemChangeEventArgs args)
        {
            if (this.PRouting.IsPropertyNull("PartId"))
            {
                return null;
            }
            __CheckIdentCode();
            return null;
        }

        /// <summary>
        /// A positive id means the part already has a substitute routing with this IdentCode, which
        /// throws -1014012.
        /// </summary>
        private void __CheckIdentCode()
        {
            int rt = SFExecutor.BFSubPRouting_GetIdByIdentCode(this.PRouting.PartId, this.SubstituteInfo.IdentCode, this);
            if (rt > 0)
            {
                throw new CheckException(-1014012, this, CResource.CreateResource("U8.SFC.1014012"));
            }
        }

        /// <summary>
        /// Runs the standard-routing check first, then the IdentCode duplicate check only when
        /// IdentCode is set; _CheckPartUnit runs in both branches.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorPartId(ItemChangeEventArgs args)
        {
            __CheckStdPRouting();
            if (this.SubstituteInfo.IsPropertyNull("IdentCode"))
            {
                _CheckPartUnit();
                return null;
            }
            __CheckIdentCode();
            _CheckPartUnit();
            return null;
        }

        /// <summary>
        /// The part needs at least one standard routing, else -1014009 is thrown; a second count
        /// from the disuse-aware query below 1 throws -1014116. Both messages carry the part's
        /// inventory code.
        /// </summary>
        private void __CheckStdPRouting()
        {
            if (SFExecutor.BFStdPRouting_GetStdProutingCntByPartId(this.PRouting.PartId, this) < 1)
            {
                throw new CheckException(-1014009, this, CResource.CreateResource("U8.SFC.1014009", this.PRouting.Part.InvCode));
            }
            //基准工艺路线已经失效，用以替代的影子工艺路线也应该失效
            if (SFExecutor.BFStdPRouting_GetStdProutingCntByPartIdForDisuse(this.PRouting.PartId, this) < 1)
            {
                throw new CheckException(-1014116, this, CResource.CreateResource("U8.SFC.1014116", this.PRouting.Part.InvCode));
            }
        }

        /// <summary>
        /// IdentCode uniqueness is checked only for new rows, while the standard-routing presence
        /// is rechecked on every coherence pass, followed by the routing's own coherence.
        /// </summary>
        protected override void _CheckCoherence()
        {
            if (this.ItemState == DataRowState.Added)
            {
                __CheckIdentCode();
            }
            __CheckStdPRouting();
            this.PRouting.CheckCoherence();
        }
    }


    #endregion

    /// <summary>
    /// Archive entity over a WorkCenterDs that exposes its WorkCenter table as WorkCenterItems.
    /// </summary>
    public class WorkCenter : BEArchive
    {
        private WorkCenterDs __dataSet;

        /// <summary>
        /// Keeps the typed data set for building the item view, then initialises the base.
        /// </summary>
        public WorkCenter(WorkCenterDs doObj)
            : base("WorkCenter", doObj)
        {
            this.__dataSet = doObj;
            this._Init(null);
        }

        public WorkCenterItemCollection WorkCenterItems
        {
            get
            {
                WorkCenterItemCollection item = (WorkCenterItemCollection)this._GetInnerDataItem("WorkCenterItems");
                if (item == null) item = (WorkCenterItemCollection)this._CreateInnerDataItem("WorkCenterItems");
                return item;
            }
        }

        /// <summary>
        /// Views all current WorkCenter rows, unfiltered and sorted by WcId ascending; the param
        /// array has one slot that is left null.
        /// </summary>
        private void __PrepareInnerItemDataSource_WorkCenterItems(out object objName, out DataView dv, out object[] param)
        {
            System.Data.DataTable dataTable = __dataSet.Tables["WorkCenter"];
            dv = new DataView(dataTable, "", "WcId ASC", DataViewRowState.CurrentRows);
            objName = "WorkCenterItems";
            param = new object[1];
        }
    }

    /// <summary>
    /// One work-center row holding its code, description, calendar, product-line flag and
    /// department, with reference lookups and validation.
    /// </summary>
    public class WorkCenterItem : BEArchiveItem
    {
        /// <summary>The names of the properties the screens ask about.</summary>
        public static class Properties
        {
            public const string WcCode = "WcCode";
            public const string Description = "Description";
            public const string CalendarId = "CalendarId";
            public const string ProductLineFlag = "ProductLineFlag";
            public const string DeptCode = "DeptCode";
        }

        /// <summary>
        /// Typed reference to the row given to the base.
        /// </summary>
        private WorkCenterDs.WorkCenterRow __dataSource;
        public WorkCenterItem(WorkCenterDs.WorkCenterRow data)
            : base(data)
        {
            __dataSource = data;
        }

        #region Properties
        public int WcId
        {
            get { return __dataSource.WcId; }
        }
        public string WcCode
        {
            get { return __dataSource.WcCode; }
            set
            {
                _SetProperty("WcCode", value);
            }
        }
        public string Description
        {
            get { return __dataSource.Description; }
            set
            {
                _SetProperty("Description", value);
            }
        }
        public int CalendarId
        {
            get { return __dataSource.CalendarId; }
            set
            {
                _SetProperty("CalendarId", value);
            }
        }
        /// <summary>
        /// Null when CalendarId is null; otherwise resolved in the CalendarRef cache.
        /// </summary>
        public BAS.BE.CalendarRefItem Calendar
        {
            get
            {
                if (__dataSource.IsCalendarIdNull())
                {
                    return null;
                }
                return CalendarRef.Instance[CalendarId];
            }
        }
        public bool ProductLineFlag
        {
            get { return __dataSource.ProductLineFlag; }
            set
            {
                _SetProperty("ProductLineFlag", value);
            }
        }
        public string DeptCode
        {
            get { return __dataSource.DeptCode; }
            set
            {
                _SetProperty("DeptCode", value);
            }
        }
        /// <summary>
        /// Null when DeptCode is null; otherwise resolved by code in the DepartmentRef cache.
        /// </summary>
        public BAS.BE.DepartmentRefItem Department
        {
            get
            {
                if (__dataSource.IsDeptCodeNull())
                {
                    return null;
                }
                return DepartmentRef.Instance[DeptCode];
            }
        }

        #endregion

        #region checker
        /// <summary>
        /// A null code skips validation; otherwise the department-clash check runs, and the
        /// returned arguments hold the old code.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyWcCode(object oldVal, object newVal)
        {
            if (this.IsPropertyNull("WcCode")) return null;
            __CheckWcCode();
            ItemChangeEventArgs args = new ItemChangeEventArgs("WcCode");
            args.OldData["WcCode"] = oldVal;
            return args;
        }

        /// <summary>
        /// A null department skips validation; otherwise BRReferenceBEChecker.DepartmentCheck
        /// validates the code.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyDeptCode(object oldVal, object newVal)
        {
            if (this.IsPropertyNull("DeptCode")) return null;
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.DepartmentCheck(this.DeptCode);
            return null;
        }

        /// <summary>
        /// A null calendar skips validation; otherwise BRReferenceBEChecker.CalendarCheck validates
        /// the id.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyCalendarId(object oldVal, object newVal)
        {
            if (this.IsPropertyNull("CalendarId")) return null;
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.CalendarCheck(this.CalendarId);

            return null;
        }

        /// <summary>
        /// Looks up the work-center code as a department code; if it resolves to a valid
        /// department, -1014057 is thrown, so a work center may not reuse a department's code.
        /// </summary>
        private void __CheckWcCode()
        {
            if (BASBEValidater.IsValidDepartment(DepartmentRef.Instance[this.WcCode]))
                throw new CheckException(-1014057, this, CResource.CreateResource("U8.SFC.1014057", this.WcCode));
        }
        #endregion

        #region Member's action
        /// <summary>
        /// Tries the CalendarRef buffer first and falls back to
        /// BASExecutor.BFCalendar_GetCalendarIdByCode when the buffer has no valid entry; a
        /// fallback result below 1 throws -1015010 with the code. Either way, the found id is
        /// stored via _SetPropertyValue.
        /// </summary>
        public void SetCalendarId(string calendarCode)
        {
            CalendarRefItem refItem = CalendarRef.Instance.FoundInBuffer(calendarCode);
            if (CalendarRef.Instance.IsValidRefItem(refItem))
            {
                _SetPropertyValue("CalendarId", refItem.CalendarId);
            }
            else
            {
                int ret = BASExecutor.BFCalendar_GetCalendarIdByCode(calendarCode, this);
                if (ret < 1)
                    throw new CheckException(-1015010, this, CResource.CreateResource("U8.MPS.1015010", calendarCode));
                _SetPropertyValue("CalendarId", ret);
            }
        }
        #endregion

        #region Item checks
        /// <summary>
        /// Coherence rechecks only the work-center code against departments.
        /// </summary>
        protected override void _CheckCoherence()
        {
            __CheckWcCode();
        }
        #endregion
    }
}
