/*
 * Drives one shop-floor operation-transform document page: it holds a single OpTransform entity
 * and exposes its fields as display strings for the page. Values come from three places. The
 * entity itself, the first row of the order data fetched by MoDId, and the routing details looked
 * up by MoRoutingDId (outgoing step) and InMoRoutingDId (incoming step). New or one of the Load
 * methods must run before almost any other member, because most getters and setters dereference
 * the entity without a null check. Setting MO, OpSeq, InOpSeq or TransformType rebuilds the
 * routing caches through SetMoRoutingId and re-runs the step checks. Save sends the packed dataset
 * to the executor, attempts a follow-up verification, and reloads the stored record.
 */
namespace SelsaRo.U8.SF.UIP
{
    using System;
    using System.Collections;
    using System.Data;
    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.ContextSrv;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.MO.BE;
    using SelsaRo.U8.SF.BE;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.DP;
    using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
    using static SelsaRo.U8.WELNOREN.DP.DPObject;
    using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
    using SelsaRo.U8.WELNORENCommon.GSetup;
    using SelsaRo.U8.U8VBInterface;

    /// <summary>
    /// Every string getter returns "" when its backing value is null or its cache is empty, so the
    /// page never receives null. Setters treat "" as either "clear this field" or "zero", depending
    /// on the field.
    /// </summary>
    [U8Vourcher("FC31", "DocCode")]
    public class FC03001 : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// The record being viewed or edited. It is replaced by New, every Load method and Undo,
        /// and set to null when a load reports no data; Save, Delete and all field accessors act on
        /// it.
        /// </summary>
        private OpTransform __opTransform;
        /// <summary>
        /// Order data fetched by the entity's MoDId; getters read columns of Tables[0].Rows[0].
        /// While it is null, those getters return "" and Part returns null.
        /// </summary>
        private DataSet __orderdata;
        /// <summary>
        /// Document code of the last loaded record, sent with CurrentId to LoadPrev and LoadNext so
        /// the executor can step from it.
        /// </summary>
        private string __doccode = "";
        /// <summary>
        /// Routing detail of the incoming step, found in __moRouting by the entity's
        /// InMoRoutingDId; it backs InOpSeq, ReportPoint and the other In* getters.
        /// </summary>
        private MoRoutingDetail __inMoRoutingDetail;
        /// <summary>
        /// Routing loaded by MoRoutingId with EnumMoOrder.OPSEQ ordering; both step details are
        /// taken from its MoRoutingDetails.
        /// </summary>
        private MoRouting __moRouting;
        /// <summary>
        /// Routing detail of the outgoing step, found by MoRoutingDId; OpSeq, OrgUseQty, UseQty,
        /// AuxOpQty and the outgoing unit and vendor getters read it.
        /// </summary>
        private MoRoutingDetail __moRoutingDetail;
        /// <summary>
        /// Op seq returned by BFMoRouting_GetNextReportOpSeqByDId for the outgoing step; "" means
        /// not computed. The OpSeq and InOpSeq setters compare the incoming seq against it and
        /// clear it once both seqs are empty.
        /// </summary>
        private string __nextreportopseq = "";
        /// <summary>
        /// -1 stands for "no record loaded"; a failed no-data load resets it to this value.
        /// </summary>
        private int __currentId = -1;
        private bool __isHYstart;

        public FC03001()
            : base("SFC")
        {
            // The flag is read once per instance, so every SubFlag check for the life of the page
            // uses this value.
            this.__isHYstart = BASExecutor.BFBas_IsHYStart(this);
        }

        /// <summary>
        /// Rejects the incoming step when it is flagged SubFlag, the constructor flag is on and the
        /// transform is FORWARD_TRANSFERRED. Its only caller, the OpStatus setter, calls it only
        /// when the entity has an InMoRoutingDId.
        /// </summary>
        private void __CheckInOp()
        {
            if (this.__inMoRoutingDetail.SubFlag && this.__isHYstart && (this.__opTransform.TransformType == EnumTransformType.FORWARD_TRANSFERRED))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712006"));
            }
        }

        /// <summary>
        /// Checks the outgoing step only when it is SubFlag and the constructor flag is on. A
        /// forward transfer is then rejected with status START or ONGOING, and any other transform
        /// type is always rejected. For example, forward with QUALITY passes, while forward with
        /// START throws 8712007.
        /// </summary>
        private void __CheckOutOp()
        {
            if (this.__moRoutingDetail.SubFlag && this.__isHYstart)
            {
                if (this.__opTransform.TransformType == EnumTransformType.FORWARD_TRANSFERRED)
                {
                    if ((this.__opTransform.OpStatus == EnumOpStatus.START) || (this.__opTransform.OpStatus == EnumOpStatus.ONGOING))
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712007"));
                    }
                }
                else
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712008"));
                }
            }
        }

        public void DeleteDetail(int row)
        {
        }

        /// <summary>
        /// Returns the entity's user-defined item at the given index as text; the head XML asks for
        /// indexes 1 through 16.
        /// </summary>
        public string GetDefineProperty(int index)
        {
            return this.__opTransform.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// Runs after quantity setters. When the entity holds check warnings, only the first
        /// warning returned by GetCheckWarnnings(true) is pushed to the page, so the user sees at
        /// most one warning per edit.
        /// </summary>
        private void GetWarning()
        {
            if (this.__opTransform.CountOfCheckWarnnings > 0)
            {
                object[] warnings = this.__opTransform.GetCheckWarnnings(true);
                object[] message = new object[] { warnings[0] };
                base._PushWarnings(message, new CResource[0]);
            }
        }

        /// <summary>
        /// Reads the inventory's defined field through Part. An invalid part, including a null Part
        /// when no order data or PartId is present, yields "".
        /// </summary>
        public string GetInvDefineProperty(int index)
        {
            string str = "";
            if (BASBEValidater.IsValidPart(this.Part))
            {
                str = this.Part.Inventory.InvDefined[index].ToString();
            }
            return str;
        }

        /// <summary>
        /// Builds the column name from the index, so index 3 reads column "Free3" of the first
        /// order row; "" without order data.
        /// </summary>
        public string GetInvFreeProperty(int index)
        {
            string str = "";
            if (this.__orderdata != null)
            {
                str = Convert.ToString(this.__orderdata.Tables[0].Rows[0]["Free" + index]);
            }
            return str;
        }

        /// <summary>
        /// Fetches the record through the executor's "LoadById" mode. An argument error is
        /// rewrapped as a runtime exception. A no-data result clears the entity, CurrentId and doc
        /// code before rethrowing, so the page is left with no record.
        /// </summary>
        public void LoadById(int id)
        {
            OpTransformDs orgData = null;
            try
            {
                orgData = SFExecutor.BFOpTransForm_LoadData("LoadById", id, "", this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOpTransForm_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                this.__opTransform = null;
                this.CurrentId = -1;
                this.__doccode = "";
                throw ex;
            }
            // UseQty is seeded from OrgUseQty, which reads the cached outgoing routing detail and
            // the new entity's OpStatus.
            this.__opTransform = new OpTransform(orgData);
            this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
            this.CurrentId = this.__opTransform.TransformId;
            this.__doccode = this.__opTransform.DocCode;
            // A freshly loaded record is shown read-only until Edit or New changes the mode.
            base._BillEditingMode = EnumBillEditingMode.VIEW;
        }

        /// <summary>
        /// Attaches the entity to a routing and one of its steps from two id strings. Ids below 1
        /// (for example "0") leave everything unchanged. Both caches are cleared before the routing
        /// loads, so a missing dataset leaves them null. A null id string converts to 0, and a
        /// non-numeric string throws from Convert.ToInt32.
        /// </summary>
        public void LoadByMoRoutingDId(string MoRoutingId, string MoRoutingDId)
        {
            int iMoRoutingId = Convert.ToInt32(MoRoutingId);
            int iMoRoutingDId = Convert.ToInt32(MoRoutingDId);
            if ((iMoRoutingId >= 1) && (iMoRoutingDId >= 1))
            {
                this.__moRouting = null;
                this.__moRoutingDetail = null;
                // Routing details are loaded in OPSEQ order; the same mode is used everywhere the
                // routing is loaded in this class.
                MoRoutingDs dataSet = SFExecutor.BFMoRouting_LoadData("LoadById", iMoRoutingId, EnumMoOrder.OPSEQ, this);
                if (dataSet != null)
                {
                    this.__moRouting = new MoRouting(dataSet);
                    this.__opTransform.MoId = this.__moRouting.MoId;
                    this.__opTransform.MoDId = this.__moRouting.MoDId;
                    this.__opTransform.MoRoutingId = iMoRoutingId;
                    // A negative index means the detail id is not in this routing; the step then
                    // stays unset on the entity and only the MO ids are copied.
                    int rowIndex = this.__moRouting.MoRoutingDetails.GetIndexByid(iMoRoutingDId);
                    if (rowIndex >= 0)
                    {
                        this.__moRoutingDetail = this.__moRouting.MoRoutingDetails[rowIndex];
                        // The outgoing check runs after the cache is set but before MoRoutingDId
                        // is written, so a rejected step never lands on the entity.
                        this.__CheckOutOp();
                        this.__opTransform.MoRoutingDId = iMoRoutingDId;
                        this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
                        // UseQty is recalculated for the new step before the entity's own
                        // CheckMoRoutingDId runs against it.
                        this.__opTransform.CheckMoRoutingDId();
                    }
                    if (!this.__opTransform.IsPropertyNull("MoDId"))
                    {
                        this.__orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(this.__opTransform.MoDId, this);
                    }
                    // For a forward transfer with no incoming step yet, the next report seq is
                    // fetched (when a step was set) and proposed as the incoming seq.
                    if ((this.__opTransform.TransformType == EnumTransformType.FORWARD_TRANSFERRED) && (this.InOpSeq == ""))
                    {
                        if (!this.__opTransform.IsPropertyNull("MoRoutingDId"))
                        {
                            this.__nextreportopseq = SFExecutor.BFMoRouting_GetNextReportOpSeqByDId(this.__opTransform.MoRoutingDId, this);
                        }
                        // Assigning through the InOpSeq setter runs all of its validations and
                        // SetMoRoutingId, which reloads the routing and both detail caches.
                        this.InOpSeq = this.__nextreportopseq;
                    }
                }
            }
        }

        /// <summary>
        /// Declares the current transform. It refuses when DeclareQty is zero or already fully
        /// declared: DeclareQty 10 with DeclaredQty 10 throws, while DeclaredQty 4 proceeds. The
        /// executor's returned reason text is wrapped in resource U8.SFC.1014097 and pushed as an
        /// info message. Success returns 1.
        /// </summary>
        public int OpTransformDCL()
        {
            if ((this.__opTransform.DeclareQty == 0M) || (this.__opTransform.DeclaredQty >= this.__opTransform.DeclareQty))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014077"));
            }
            try
            {
                int autocode = this.__opTransform.TransformId;
                string reason = SFExecutor.BFSfcProcess_OpTransformDCL(autocode, this);
                ArrayList mess = new ArrayList();
                mess.Add(CResource.CreateResource("U8.SFC.1014097", new object[] { reason }));
                object[] mes = mess.ToArray();
                base._PushMessInfos(mes, new CResource[0]);
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the optransform entity object is null", ex);
            }
            return 1;
        }

        public void SetDefineProperty(int index, string val)
        {
            // Stores the raw string in the entity's user-defined slot; no conversion or validation
            // happens here.
            this.__opTransform.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// Points the entity at an MO by code and sequence; the sequence string must parse as an
        /// integer. Order data is refreshed only when the entity resolved a MoDId. Both step ids
        /// and both cached details are cleared so no step from a previous MO remains attached.
        /// </summary>
        public void SetMoId(string aMoCode, string aMoSeq)
        {
            this.__opTransform.SetMoId(aMoCode, Convert.ToInt32(aMoSeq));
            if (!this.__opTransform.IsPropertyNull("MoDId"))
            {
                this.__orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(this.__opTransform.MoDId, this);
            }
            this.__opTransform.SetPropertyNull("MoRoutingDId");
            this.__opTransform.SetPropertyNull("InMoRoutingDId");
            this.__inMoRoutingDetail = null;
            this.__moRoutingDetail = null;
        }

        /// <summary>
        /// Lets the entity resolve routing ids from the two op seq strings, then rebuilds
        /// __moRouting and both detail caches from those ids. The caches are nulled first, so an
        /// unresolved id leaves its detail null. The OpSeq, InOpSeq and TransformType setters all
        /// route through here.
        /// </summary>
        public void SetMoRoutingId(string aOpSeq, string aInOpSeq)
        {
            this.__opTransform.SetMoRoutingId(aOpSeq, aInOpSeq);
            this.__moRouting = null;
            this.__moRoutingDetail = null;
            this.__inMoRoutingDetail = null;
            if (!this.__opTransform.IsPropertyNull("MoRoutingId"))
            {
                MoRoutingDs dataSet = SFExecutor.BFMoRouting_LoadData("LoadById", this.__opTransform.MoRoutingId, EnumMoOrder.OPSEQ, this);
                this.__moRouting = new MoRouting(dataSet);
                // Only the outgoing step refreshes UseQty and runs CheckMoRoutingDId. The incoming
                // step is just cached.
                if (!this.__opTransform.IsPropertyNull("MoRoutingDId"))
                {
                    int rowIndex = this.__moRouting.MoRoutingDetails.GetIndexByid(this.__opTransform.MoRoutingDId);
                    if (rowIndex >= 0)
                    {
                        this.__moRoutingDetail = this.__moRouting.MoRoutingDetails[rowIndex];
                        this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
                        this.__opTransform.CheckMoRoutingDId();
                    }
                }
                if (!this.__opTransform.IsPropertyNull("InMoRoutingDId"))
                {
                    int inRowIndex = this.__moRouting.MoRoutingDetails.GetIndexByid(this.__opTransform.InMoRoutingDId);
                    if (inRowIndex >= 0)
                    {
                        this.__inMoRoutingDetail = this.__moRouting.MoRoutingDetails[inRowIndex];
                    }
                }
            }
        }

        /// <summary>
        /// The document has no detail grid (_DetailCount is 0), so only the schema name is supplied
        /// with empty data.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF03001Detail";
            dataXml = "";
            return true;
        }

        /// <summary>
        /// Serializes the head for the page. Without an entity it returns empty data and still
        /// succeeds. Otherwise it first rebuilds the order and routing caches from the ids
        /// currently on the entity, and then writes one XML row by calling each public getter.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF03001Head";
            if (object.Equals(this.__opTransform, null))
            {
                dataXml = "";
                return true;
            }
            // Caches are cleared before the rebuild so a field whose id is null cannot show data
            // left over from an earlier record.
            this.__orderdata = null;
            this.__moRouting = null;
            this.__moRoutingDetail = null;
            this.__inMoRoutingDetail = null;
            if (!this.__opTransform.IsPropertyNull("MoDId"))
            {
                this.__orderdata = SFExecutor.BFSfcProcess_GetOrderDataByMoDId(this.__opTransform.MoDId, this);
            }
            if (!this.__opTransform.IsPropertyNull("MoRoutingId"))
            {
                MoRoutingDs dataSet = SFExecutor.BFMoRouting_LoadData("LoadById", this.__opTransform.MoRoutingId, EnumMoOrder.OPSEQ, this);
                this.__moRouting = new MoRouting(dataSet);
                if (!this.__opTransform.IsPropertyNull("MoRoutingDId"))
                {
                    int rowIndex = this.__moRouting.MoRoutingDetails.GetIndexByid(this.__opTransform.MoRoutingDId);
                    if (rowIndex >= 0)
                    {
                        this.__moRoutingDetail = this.__moRouting.MoRoutingDetails[rowIndex];
                        // This rebuild refreshes UseQty but, unlike SetMoRoutingId, does not call
                        // CheckMoRoutingDId, so rendering does not re-validate the step.
                        this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
                    }
                }
                if (!this.__opTransform.IsPropertyNull("InMoRoutingDId"))
                {
                    int inRowIndex = this.__moRouting.MoRoutingDetails.GetIndexByid(this.__opTransform.InMoRoutingDId);
                    if (inRowIndex >= 0)
                    {
                        this.__inMoRoutingDetail = this.__moRouting.MoRoutingDetails[inRowIndex];
                    }
                }
            }
            // The getters below read the caches just rebuilt, so their calls must stay after the
            // rebuild above.
            XmlDataCreator _xmlData = new XmlDataCreator();
            _xmlData.NewDataRow();
            _xmlData.AddData("DocCode", this.DocCode);
            _xmlData.AddData("DocDate", this.DocDate);
            _xmlData.AddData("TransformType", this.TransformType);
            _xmlData.AddData("MoCode", this.MoCode);
            _xmlData.AddData("SortSeq", this.SortSeq);
            _xmlData.AddData("MoQty", this.MoQty);
            _xmlData.AddData("AuxQty", this.AuxQty);
            _xmlData.AddData("AuxUnitCode", this.AuxUnitCode);
            _xmlData.AddData("AuxUnitName", this.AuxUnitName);
            _xmlData.AddData("ChangeRate", this.ChangeRate);
            _xmlData.AddData("MoLotCode", this.MoLotCode);
            _xmlData.AddData("PartId", this.PartId);
            _xmlData.AddData("InvCode", this.InvCode);
            _xmlData.AddData("InvAddCode", this.InvAddCode);
            _xmlData.AddData("InvName", this.InvName);
            _xmlData.AddData("InvStd", this.InvStd);
            _xmlData.AddData("BasEngineerFigNo", this.BasEngineerFigNo);
            _xmlData.AddData("InvUnit", this.InvUnit);
            _xmlData.AddData("UseQty", this.UseQty);
            _xmlData.AddData("OpStatus", this.OpStatus);
            _xmlData.AddData("OpSeq", this.OpSeq);
            _xmlData.AddData("OpSeqDesc", this.OpSeqDesc);
            _xmlData.AddData("SubFlag", this.SubFlag);
            _xmlData.AddData("SVendorCode", this.SVendorCode);
            _xmlData.AddData("VenName", this.VenName);
            _xmlData.AddData("IsQc", this.IsQc);
            _xmlData.AddData("InOpSeq", this.InOpSeq);
            _xmlData.AddData("InOpSeqDesc", this.InOpSeqDesc);
            _xmlData.AddData("InSubFlag", this.InSubFlag);
            _xmlData.AddData("InSVendorCode", this.InSVendorCode);
            _xmlData.AddData("InVenName", this.InVenName);
            _xmlData.AddData("InIsQc", this.InIsQc);
            _xmlData.AddData("TransOutQty", this.TransOutQty);
            _xmlData.AddData("MachiningQty", this.MachiningQty);
            _xmlData.AddData("DeclareQty", this.DeclareQty);
            _xmlData.AddData("QualifiedQty", this.QualifiedQty);
            _xmlData.AddData("RefusedQty", this.RefusedQty);
            _xmlData.AddData("ScrapQty", this.ScrapQty);
            _xmlData.AddData("Remark", this.Remark);
            _xmlData.AddData("SoCode", this.SoCode);
            _xmlData.AddData("SoSeq", this.SoSeq);
            _xmlData.AddData("SoType", this.SoType);
            // Standard common-item fields such as creator and modifier data are appended by the
            // proxy in the middle of the row, between SoType and OpTransType.
            new EntityCommonItemProxy(this.__opTransform.CommonItem).AppendStandardXmlData(_xmlData, false);
            _xmlData.AddData("OpTransType", this.OpTransType);
            _xmlData.AddData("OpUnitCode", this.OpUnitCode);
            _xmlData.AddData("OpUnitName", this.OpUnitName);
            _xmlData.AddData("OutChangeRate", this.OutChangeRate);
            _xmlData.AddData("AuxOpQty", this.AuxOpQty);
            _xmlData.AddData("ReportPoint", this.ReportPoint);
            _xmlData.AddData("InOpUnitCode", this.InOpUnitCode);
            _xmlData.AddData("InOpUnitName", this.InOpUnitName);
            _xmlData.AddData("InChangeRate", this.InChangeRate);
            _xmlData.AddData("InAuxOpQty", this.InAuxOpQty);
            _xmlData.AddData("QualifiedReasonCode", this.QualifiedReasonCode);
            _xmlData.AddData("QualifiedReasonDesc", this.QualifiedReasonDesc);
            _xmlData.AddData("RefusedReasonCode", this.RefusedReasonCode);
            _xmlData.AddData("RefusedReasonDesc", this.RefusedReasonDesc);
            _xmlData.AddData("ScrapReasonCode", this.ScrapReasonCode);
            _xmlData.AddData("ScrapReasonDesc", this.ScrapReasonDesc);
            _xmlData.AddData("ReasonCode", this.ReasonCode);
            _xmlData.AddData("ReasonDesc", this.ReasonDesc);
            _xmlData.AddData("CheckCode", this.CheckCode);
            _xmlData.AddData("UnCheckCode", this.UnCheckCode);
            _xmlData.AddData("WorkHrCode", this.WorkHrCode);
            _xmlData.AddData("TransformId", this.TransformId);
            _xmlData.AddData("DepCode", this.DepCode);
            _xmlData.AddData("DepName", this.DepName);
            _xmlData.AddData("MoDId", this.MoDId);
            // Emits InvFree_1 to InvFree_10, each read from order column Free1 to Free10.
            for (int i = 1; i <= 10; i++)
            {
                _xmlData.AddData("InvFree_" + i, this.GetInvFreeProperty(i));
            }
            // 0x10 is 16, giving InvDefine_1 to InvDefine_16 from the part's inventory, then
            // Define_1 to Define_16 from the entity's user items.
            for (int i = 1; i <= 0x10; i++)
            {
                _xmlData.AddData("InvDefine_" + i, this.GetInvDefineProperty(i));
            }
            for (int i = 1; i <= 0x10; i++)
            {
                _xmlData.AddData("Define_" + i, this.GetDefineProperty(i));
            }
            _xmlData.AddData("VTid", this.VTid);
            _xmlData.AddData("SourceMoCode", this.SourceMoCode);
            _xmlData.AddData("SourceMoSeq", this.SourceMoSeq);
            _xmlData.AddData("SourceScrapCode", this.SourceScrapCode);
            // editprop is always sent empty.
            _xmlData.AddData("editprop", "");
            _xmlData.EndDataRow();
            dataXml = _xmlData.PushData();
            return true;
        }

        /// <summary>
        /// The interface passes the id as object; unboxing requires a boxed int, so any other type
        /// throws InvalidCastException.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            this.LoadById((int)Id);
        }

        /// <summary>
        /// The interface view of the same __currentId, unboxed the same way on set.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                this.CurrentId = (int)value;
            }
        }

        /// <summary>
        /// The page itself serves as its data loader.
        /// </summary>
        public IDataLoad DataLoader
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Expresses the order quantity in the outgoing step's unit. MoQty "100" with ChangeRate 4
        /// gives "25". It is "" when there is no outgoing detail or its rate is null.
        /// </summary>
        public string AuxOpQty
        {
            get
            {
                if ((this.__moRoutingDetail != null) && !this.__moRoutingDetail.IsPropertyNull("ChangeRate"))
                {
                    return ((Convert.ToDecimal(this.MoQty) / this.__moRoutingDetail.ChangeRate)).ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// Like the other order-data getters, this reads the first row of the first table;
        /// Convert.ToString turns a DBNull cell into "".
        /// </summary>
        public string AuxQty
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["AuxQty"]);
                }
                return "";
            }
        }

        public string AuxUnitCode
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["AuxUnitCode"]);
                }
                return "";
            }
        }

        public string AuxUnitName
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["AuxUnitName"]);
                }
                return "";
            }
        }

        /// <summary>
        /// Empty unless the part is valid and carries an engineering figure number.
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                string basEngineerFigNo = "";
                if (BASBEValidater.IsValidPart(this.Part) && !this.Part.IsPropertyNull("BasEngineerFigNo"))
                {
                    basEngineerFigNo = this.Part.BasEngineerFigNo;
                }
                return basEngineerFigNo;
            }
        }

        public string ChangeRate
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["ChangeRate"]);
                }
                return "";
            }
        }

        /// <summary>
        /// Returns a check code only for QcType 1 with a CheckId; UnCheckCode does the same for
        /// QcType 2. Any other QcType gives "" from both.
        /// </summary>
        public string CheckCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("QcType") && (this.__opTransform.QcType == 1) && !this.__opTransform.IsPropertyNull("CheckId"))
                {
                    return SFExecutor.BFOpTransForm_GetCheckCodeById(this.__opTransform.QcType, this.__opTransform.CheckId, this);
                }
                return "";
            }
        }

        /// <summary>
        /// Formatted with ToLongDateString, which follows the current culture; ModifyDate works the
        /// same way.
        /// </summary>
        public string CreateDate
        {
            get
            {
                if (!this.__opTransform.CommonItem.IsPropertyNull("CreateDate"))
                {
                    return this.__opTransform.CommonItem.CreateDate.ToLongDateString();
                }
                return "";
            }
        }

        /// <summary>
        /// Shows the creator's user name from the UserRef cache, falls back to the stored code when
        /// the user is invalid or has no name, and returns "" when no creator is recorded.
        /// </summary>
        public string CreateUser
        {
            get
            {
                if ((this.__opTransform.CommonItem == null) || this.__opTransform.CommonItem.IsPropertyNull("CreateUser"))
                {
                    return string.Empty;
                }
                string code = this.__opTransform.CommonItem.CreateUser;
                UserRefItem user = UserRef.Instance[code];
                if (BASBEValidater.IsValidUser(user) && !user.IsPropertyNull("UserName"))
                {
                    return user.UserName;
                }
                return code;
            }
        }

        public int CurrentId
        {
            get
            {
                return this.__currentId;
            }
            set
            {
                this.__currentId = value;
            }
        }

        /// <summary>
        /// "" is stored as zero rather than null; each change then surfaces the entity's first
        /// check warning.
        /// </summary>
        public string DeclareQty
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("DeclareQty"))
                {
                    return this.__opTransform.DeclareQty.ToString();
                }
                return "";
            }
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.DeclareQty = 0M;
                }
                else
                {
                    this.__opTransform.DeclareQty = Convert.ToDecimal(value);
                }
                this.GetWarning();
            }
        }

        /// <summary>
        /// DepCode and DepName call ToString on the cell directly, so a DBNull cell also yields "".
        /// </summary>
        public string DepCode
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return this.__orderdata.Tables[0].Rows[0]["DepCode"].ToString();
                }
                return "";
            }
        }

        public string DepName
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return this.__orderdata.Tables[0].Rows[0]["DepName"].ToString();
                }
                return "";
            }
        }

        public string DocCode
        {
            get
            {
                string doccode = "";
                if (!this.__opTransform.IsPropertyNull("DocCode"))
                {
                    doccode = this.__opTransform.DocCode;
                }
                return doccode;
            }
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.SetPropertyNull("DocCode");
                }
                else
                {
                    this.__opTransform.DocCode = value;
                }
            }
        }

        /// <summary>
        /// Reading the date writes the login date into the entity when the date is unset, so
        /// viewing a new record fills DocDate.
        /// </summary>
        public string DocDate
        {
            get
            {
                string docdate = "";
                if (this.__opTransform.IsPropertyNull("DocDate"))
                {
                    this.__opTransform.DocDate = ClientUserContext.Instance.LoginDate;
                }
                docdate = this.__opTransform.DocDate.ToShortDateString();
                return docdate;
            }
            // Strings rejected by Utils.IsDateTimeString are ignored without an error, leaving the
            // stored date as it was.
            set
            {
                if (!Utils.IsDateTimeString(value))
                {
                    return;
                }
                if (value.Equals(""))
                {
                    this.__opTransform.SetPropertyNull("DocDate");
                }
                else
                {
                    this.__opTransform.DocDate = Convert.ToDateTime(value);
                }
            }
        }

        protected override int _DetailCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Pushed messages are shown as both warnings and info entries.
        /// </summary>
        protected override EnumDPInfoShowType _MessInfosShowType
        {
            get
            {
                return EnumDPInfoShowType.WarningAndInfo;
            }
        }

        /// <summary>
        /// Order quantity expressed in the incoming unit. MoQty "100" with InChangeRate 2 gives
        /// "50"; "" while the entity has no incoming rate.
        /// </summary>
        public string InAuxOpQty
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("InChangeRate"))
                {
                    return ((Convert.ToDecimal(this.MoQty) / this.__opTransform.InChangeRate)).ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// "" clears the incoming rate; any other value must parse as a decimal.
        /// </summary>
        public string InChangeRate
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("InChangeRate"))
                {
                    return this.__opTransform.InChangeRate.ToString();
                }
                return "";
            }
            set
            {
                if (value == "")
                {
                    this.__opTransform.SetPropertyNull("InChangeRate");
                }
                else
                {
                    this.__opTransform.InChangeRate = Convert.ToDecimal(value);
                }
            }
        }

        /// <summary>
        /// The incoming flag reads the entity's QcFlag, while IsQc below reads OutQcFlag.
        /// </summary>
        public string InIsQc
        {
            get
            {
                return base._GetDisplayValue(this.__opTransform.QcFlag);
            }
        }

        public string IsQc
        {
            get
            {
                return base._GetDisplayValue(this.__opTransform.OutQcFlag);
            }
        }

        /// <summary>
        /// InvCode and the other inventory getters go through Part, so they stay "" until order
        /// data supplies a PartId that resolves to a valid part.
        /// </summary>
        public string InvCode
        {
            get
            {
                string invCode = "";
                if (BASBEValidater.IsValidPart(this.Part))
                {
                    invCode = this.Part.InvCode;
                }
                return invCode;
            }
        }

        public string InvAddCode
        {
            get
            {
                string invAddCode = "";
                if (BASBEValidater.IsValidPart(this.Part))
                {
                    invAddCode = this.Part.Inventory.InvAddCode;
                }
                return invAddCode;
            }
        }

        public string InvName
        {
            get
            {
                string invName = "";
                if (BASBEValidater.IsValidPart(this.Part))
                {
                    invName = this.Part.Inventory.InvName;
                }
                return invName;
            }
        }

        public string InvStd
        {
            get
            {
                string invStd = "";
                if (BASBEValidater.IsValidPart(this.Part))
                {
                    invStd = this.Part.Inventory.InvStd;
                }
                return invStd;
            }
        }

        public string InvUnit
        {
            get
            {
                string invUnit = "";
                if (BASBEValidater.IsValidPart(this.Part))
                {
                    // Unit name taken from the inventory's ComMetricUnit.
                    invUnit = this.Part.Inventory.ComMetricUnit.UnitName;
                }
                return invUnit;
            }
        }

        /// <summary>
        /// The incoming seq is read from the cached incoming detail, not from the entity, so it is
        /// "" until SetMoRoutingId has found that detail.
        /// </summary>
        public string InOpSeq
        {
            get
            {
                if (this.__inMoRoutingDetail != null)
                {
                    return this.__inMoRoutingDetail.OpSeq;
                }
                return "";
            }
            // Runs, in order: the SubFlag-between check, a comparison against the next report seq,
            // the incoming SubFlag check, and then the routing rebuild and unit reset. Each
            // throwing check leaves the previous incoming step in place, because SetMoRoutingId
            // runs only after all of them.
            set
            {
                // With the flag on and both seqs present, the executor is asked whether a SubFlag
                // step lies between the outgoing seq and the new incoming seq; if so, the change
                // is refused.
                if (((value != "") && this.__isHYstart) && ((this.OpSeq != "") && SFExecutor.BFSfc_IsExistSubFlagBetweenOpSeq(this.__opTransform.MoDId, this.OpSeq, value, this)))
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712021"));
                }
                // String comparison against the next report seq. With next "0020", an incoming
                // "0030" compares greater and either warns or throws, depending on OpReportFlag;
                // "0010" passes.
                if (((this.__nextreportopseq != "") && (this.__opTransform.TransformType == EnumTransformType.FORWARD_TRANSFERRED)) && (value.CompareTo(this.__nextreportopseq) > 0))
                {
                    if (!MParameters.Instance.Options.OpReportFlag)
                    {
                        base._PushWarnings(new object[] { CResource.CreateResource("U8.SFC.1014118") }, new CResource[0]);
                    }
                    else
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014118"));
                    }
                }
                if (this.__isHYstart && (this.__opTransform.TransformType == EnumTransformType.FORWARD_TRANSFERRED))
                {
                    // When no outgoing seq is set, the routing may not be loaded yet, so it is
                    // loaded first to make the lookup below work.
                    if (this.OpSeq.Length < 1)
                    {
                        this.SetMoRoutingId(this.OpSeq, value);
                    }
                    // The target step is found by op seq in the cached routing; a SubFlag target
                    // is refused for forward transfers while the flag is on.
                    int indexByOpSeq = this.__moRouting.MoRoutingDetails.GetIndexByOpSeq(value);
                    MoRoutingDetail oprouting = null;
                    if (indexByOpSeq >= 0)
                    {
                        oprouting = this.__moRouting.MoRoutingDetails[indexByOpSeq];
                    }
                    if ((oprouting != null) && oprouting.SubFlag)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712006"));
                    }
                }
                // Rebuilds the routing caches with the current outgoing seq and the new incoming
                // seq.
                this.SetMoRoutingId(this.OpSeq, value);
                // Incoming unit and rate are cleared first, so a step without an AuxUnitCode
                // leaves both null. When AuxUnitCode is set, the detail's OpUnitCode and
                // ChangeRate are copied.
                this.__opTransform.SetPropertyNull("InAuxUnitCode");
                this.__opTransform.SetPropertyNull("InChangeRate");
                if ((this.__inMoRoutingDetail != null) && !this.__inMoRoutingDetail.IsPropertyNull("AuxUnitCode"))
                {
                    this.__opTransform.InAuxUnitCode = this.__inMoRoutingDetail.OpUnitCode;
                    this.__opTransform.InChangeRate = this.__inMoRoutingDetail.ChangeRate;
                }
                // Once both seqs are empty, the remembered next report seq is dropped so a later
                // comparison cannot use a stale value.
                if ((this.OpSeq.Length < 1) && (value.Length < 1))
                {
                    this.__nextreportopseq = "";
                }
            }
        }

        public string InOpSeqDesc
        {
            get
            {
                if (this.__inMoRoutingDetail != null)
                {
                    return this.__inMoRoutingDetail.Description;
                }
                return "";
            }
        }

        public string InSubFlag
        {
            get
            {
                if (this.__inMoRoutingDetail != null)
                {
                    return base._GetDisplayValue(this.__inMoRoutingDetail.SubFlag);
                }
                return "";
            }
        }

        public string InSVendorCode
        {
            get
            {
                if ((this.__inMoRoutingDetail != null) && !this.__inMoRoutingDetail.IsPropertyNull("SVendorCode"))
                {
                    return this.__inMoRoutingDetail.SVendorCode;
                }
                return "";
            }
        }

        /// <summary>
        /// A vendor name is read only when the incoming detail has an SVendorCode.
        /// </summary>
        public string InVenName
        {
            get
            {
                if ((this.__inMoRoutingDetail != null) && !this.__inMoRoutingDetail.IsPropertyNull("SVendorCode"))
                {
                    return this.__inMoRoutingDetail.Vendor.VenName;
                }
                return "";
            }
        }

        /// <summary>
        /// Shows the entity's resolved unit name whenever an incoming aux unit code is set.
        /// </summary>
        public string InOpUnitName
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("InAuxUnitCode"))
                {
                    return this.__opTransform.ComMetricUnit.UnitName;
                }
                return "";
            }
        }

        public string InOpUnitCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("InAuxUnitCode"))
                {
                    return this.__opTransform.InAuxUnitCode.ToString();
                }
                return "";
            }
            // Rejects the part's own main unit as the incoming aux unit. A valid code is written
            // and then replaced by the code of the unit the entity resolves, so the stored value
            // follows the entity's lookup. "" clears both code and rate.
            set
            {
                if (value != "")
                {
                    if (BASBEValidater.IsValidPart(this.Part) && (this.Part.Inventory.ComUnitCode == value))
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014101"));
                    }
                    this.__opTransform.InAuxUnitCode = value;
                    this.__opTransform.InAuxUnitCode = this.__opTransform.ComMetricUnit.UnitCode;
                }
                else
                {
                    this.__opTransform.SetPropertyNull("InAuxUnitCode");
                    this.__opTransform.SetPropertyNull("InChangeRate");
                }
            }
        }

        /// <summary>
        /// Picks the outgoing step's balance for the current status: START uses BalMachiningQty,
        /// QUALITY BalQualifiedQty, ONGOING BalDeclareQty, ABIDE BalRefusedQty and DISTENSION
        /// BalScrapQty. ONGOING with BalDeclareQty 12 gives 12. Any other status, a null balance or
        /// a missing detail gives 0.
        /// </summary>
        public decimal OrgUseQty
        {
            get
            {
                // Reading this property drops the cached outgoing detail whenever the entity has
                // no MoRoutingDId; UseQty does the same.
                if (this.__opTransform.IsPropertyNull("MoRoutingDId"))
                {
                    this.__moRoutingDetail = null;
                }
                decimal UseQty = 0M;
                if (this.__moRoutingDetail != null)
                {
                    if ((this.__opTransform.OpStatus == EnumOpStatus.START) && !this.__moRoutingDetail.IsPropertyNull("BalMachiningQty"))
                    {
                        UseQty = this.__moRoutingDetail.BalMachiningQty;
                    }
                    if ((this.__opTransform.OpStatus == EnumOpStatus.QUALITY) && !this.__moRoutingDetail.IsPropertyNull("BalQualifiedQty"))
                    {
                        UseQty = this.__moRoutingDetail.BalQualifiedQty;
                    }
                    if ((this.__opTransform.OpStatus == EnumOpStatus.ONGOING) && !this.__moRoutingDetail.IsPropertyNull("BalDeclareQty"))
                    {
                        UseQty = this.__moRoutingDetail.BalDeclareQty;
                    }
                    if ((this.__opTransform.OpStatus == EnumOpStatus.ABIDE) && !this.__moRoutingDetail.IsPropertyNull("BalRefusedQty"))
                    {
                        UseQty = this.__moRoutingDetail.BalRefusedQty;
                    }
                    if ((this.__opTransform.OpStatus == EnumOpStatus.DISTENSION) && !this.__moRoutingDetail.IsPropertyNull("BalScrapQty"))
                    {
                        UseQty = this.__moRoutingDetail.BalScrapQty;
                    }
                }
                return UseQty;
            }
        }

        public string OutChangeRate
        {
            get
            {
                if ((this.__moRoutingDetail != null) && !this.__moRoutingDetail.IsPropertyNull("ChangeRate"))
                {
                    return this.__moRoutingDetail.ChangeRate.ToString();
                }
                return "";
            }
        }

        public string OpSeq
        {
            get
            {
                if (this.__moRoutingDetail != null)
                {
                    return this.__moRoutingDetail.OpSeq;
                }
                return "";
            }
            // Validates and applies a new outgoing seq. SetMoRoutingId reloads the caches, and
            // then, if the step resolved, the outgoing check runs. For forward transfers, the next
            // report seq is recomputed. An empty incoming seq is then filled from it, and an
            // incoming seq already set beyond it warns or throws, depending on OpReportFlag.
            set
            {
                if (((value != "") && this.__isHYstart) && ((this.InOpSeq != "") && SFExecutor.BFSfc_IsExistSubFlagBetweenOpSeq(this.__opTransform.MoDId, value, this.InOpSeq, this)))
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.8712021"));
                }
                this.SetMoRoutingId(value, this.InOpSeq);
                if (!this.__opTransform.IsPropertyNull("MoRoutingDId"))
                {
                    this.__CheckOutOp();
                    if (this.__opTransform.TransformType == EnumTransformType.FORWARD_TRANSFERRED)
                    {
                        this.__nextreportopseq = SFExecutor.BFMoRouting_GetNextReportOpSeqByDId(this.__opTransform.MoRoutingDId, this);
                        if (this.InOpSeq == "")
                        {
                            // The next report seq is turned into a detail id and looked up in the
                            // routing just loaded; a missing id leaves reportoprouting null.
                            int imo_routingdid = SFExecutor.BFMoRouting_GetDIdByOpSeq(this.__opTransform.MoDId, this.__nextreportopseq, this);
                            int inRowIndex = this.__moRouting.MoRoutingDetails.GetIndexByid(imo_routingdid);
                            MoRoutingDetail reportoprouting = null;
                            if (inRowIndex >= 0)
                            {
                                reportoprouting = this.__moRouting.MoRoutingDetails[inRowIndex];
                            }
                            // With the flag off, the incoming seq is always filled. With it on, it
                            // is filled only when the next report step exists and is not SubFlag;
                            // otherwise the incoming seq stays empty.
                            if (!this.__isHYstart || ((this.__isHYstart && (reportoprouting != null)) && !reportoprouting.SubFlag))
                            {
                                // This assignment runs the full InOpSeq setter, which rebuilds the
                                // routing caches a second time.
                                this.InOpSeq = this.__nextreportopseq;
                            }
                        }
                        else if (this.InOpSeq.CompareTo(this.__nextreportopseq) > 0)
                        {
                            if (!MParameters.Instance.Options.OpReportFlag)
                            {
                                base._PushWarnings(new object[] { CResource.CreateResource("U8.SFC.1014118") }, new CResource[0]);
                            }
                            else
                            {
                                throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014118"));
                            }
                        }
                    }
                }
                // Clears the remembered next report seq once both seqs are empty, matching the
                // InOpSeq setter.
                if ((this.InOpSeq.Length < 1) && (value.Length < 1))
                {
                    this.__nextreportopseq = "";
                }
            }
        }

        public string OpSeqDesc
        {
            get
            {
                if (this.__moRoutingDetail != null)
                {
                    return this.__moRoutingDetail.Description;
                }
                return "";
            }
        }

        public string OpStatus
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("OpStatus"))
                {
                    return base._GetDisplayValue(this.__opTransform.OpStatus);
                }
                // An unset status is shown as START, the same value the setter stores for "".
                return base._GetDisplayValue(EnumOpStatus.START);
            }
            // Maps the display text to the enum value, re-runs the outgoing and incoming checks
            // for whichever steps are set, and recalculates UseQty. Switching to QUALITY, for
            // example, makes UseQty the step's BalQualifiedQty.
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.OpStatus = EnumOpStatus.START;
                }
                else
                {
                    int enum_value = base._GetEnumValueFromDisplayValue(EnumDisplayType.EnumOpStatus, value);
                    this.__opTransform.OpStatus = (EnumOpStatus)enum_value;
                }
                if (!this.__opTransform.IsPropertyNull("MoRoutingDId"))
                {
                    this.__CheckOutOp();
                }
                if (!this.__opTransform.IsPropertyNull("InMoRoutingDId"))
                {
                    this.__CheckInOp();
                }
                this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
            }
        }

        /// <summary>
        /// Defaults to the NOTINSP display value and is overridden only when the outgoing step has
        /// an inspection record with OpTransType set.
        /// </summary>
        public string OpTransType
        {
            get
            {
                string strOpTransType = base._GetDisplayValue(EnumOpTranslateType.NOTINSP);
                if (this.__moRoutingDetail != null)
                {
                    if (this.__moRoutingDetail.MoRoutingDInsp != null)
                    {
                        if (!this.__moRoutingDetail.MoRoutingDInsp.IsPropertyNull("OpTransType"))
                        {
                            strOpTransType = base._GetDisplayValue(this.__moRoutingDetail.MoRoutingDInsp.OpTransType);
                        }
                    }
                }
                return strOpTransType;
            }
        }

        /// <summary>
        /// The guard tests AuxUnitCode, but the value shown is the detail's OpUnitCode; OpUnitName
        /// follows the same guard.
        /// </summary>
        public string OpUnitCode
        {
            get
            {
                if ((this.__moRoutingDetail != null) && !this.__moRoutingDetail.IsPropertyNull("AuxUnitCode"))
                {
                    return this.__moRoutingDetail.OpUnitCode.ToString();
                }
                return "";
            }
        }

        public string OpUnitName
        {
            get
            {
                if ((this.__moRoutingDetail != null) && !this.__moRoutingDetail.IsPropertyNull("AuxUnitCode"))
                {
                    return this.__moRoutingDetail.ComMetricUnit.UnitName;
                }
                return "";
            }
        }

        public string QualifiedQty
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("QualifiedQty"))
                {
                    return this.__opTransform.QualifiedQty.ToString();
                }
                return "";
            }
            // "" stores zero. A zero quantity also clears its reason code, so no reason stays
            // attached to an empty quantity. The same applies to RefusedQty and ScrapQty.
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.QualifiedQty = 0M;
                }
                else
                {
                    this.__opTransform.QualifiedQty = Convert.ToDecimal(value);
                }
                if (this.__opTransform.QualifiedQty == 0M)
                {
                    this.__opTransform.SetPropertyNull("QualifiedReasonCode");
                }
                this.GetWarning();
            }
        }

        public string MachiningQty
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("MachiningQty"))
                {
                    return this.__opTransform.MachiningQty.ToString();
                }
                return "";
            }
            // "" stores zero, and the first check warning is surfaced, as for the other
            // quantities.
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.MachiningQty = 0M;
                }
                else
                {
                    this.__opTransform.MachiningQty = Convert.ToDecimal(value);
                }
                this.GetWarning();
            }
        }

        public string MoCode
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["MoCode"]);
                }
                return "";
            }
        }

        public string MoDId
        {
            get
            {
                if (this.__opTransform.IsPropertyNull("MoDId"))
                {
                    return "";
                }
                return this.__opTransform.MoDId.ToString();
            }
        }

        public string MoLotCode
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["MoLotCode"]);
                }
                return "";
            }
        }

        /// <summary>
        /// 0 when the entity has no MoDId; otherwise the executor's MO type for that detail. It is
        /// not part of the head XML.
        /// </summary>
        public string MomType
        {
            get
            {
                int moType = 0;
                if (!this.__opTransform.IsPropertyNull("MoDId"))
                {
                    moType = MOMExecutor.BFMom_GetMomTypeByMoDId(this.__opTransform.MoDId, this);
                }
                return moType.ToString();
            }
        }

        /// <summary>
        /// Reads the order's "Qty" column; AuxOpQty and InAuxOpQty divide this value.
        /// </summary>
        public string MoQty
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["Qty"]);
                }
                return "";
            }
        }

        public string ModifyDate
        {
            get
            {
                if (!this.__opTransform.CommonItem.IsPropertyNull("ModifyDate"))
                {
                    return this.__opTransform.CommonItem.ModifyDate.ToLongDateString();
                }
                return "";
            }
        }

        /// <summary>
        /// Resolves the modifier code to a user name in the same way CreateUser does.
        /// </summary>
        public string ModifyUser
        {
            get
            {
                if ((this.__opTransform.CommonItem == null) || this.__opTransform.CommonItem.IsPropertyNull("ModifyUser"))
                {
                    return string.Empty;
                }
                string code = this.__opTransform.CommonItem.ModifyUser;
                UserRefItem user = UserRef.Instance[code];
                if (BASBEValidater.IsValidUser(user) && !user.IsPropertyNull("UserName"))
                {
                    return user.UserName;
                }
                return code;
            }
        }

        /// <summary>
        /// null when there is no PartId; otherwise the part cache entry for the parsed id. Callers
        /// check it with BASBEValidater.IsValidPart before use.
        /// </summary>
        public PartRefItem Part
        {
            get
            {
                if (this.PartId == "")
                {
                    return null;
                }
                return PartRef.Instance[Convert.ToInt32(this.PartId)];
            }
        }

        public string PartId
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["PartId"]);
                }
                return "";
            }
        }

        public string ReportPoint
        {
            get
            {
                if (this.__inMoRoutingDetail != null)
                {
                    return base._GetDisplayValue(this.__inMoRoutingDetail.IsReportPoint);
                }
                return base._GetDisplayValue(false);
            }
        }

        public string ReasonCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("ReasonCode"))
                {
                    return this.__opTransform.ReasonCode;
                }
                return "";
            }
            // "" clears the code. Otherwise the raw code is written and then replaced by the
            // ReasonCode of the Reason the entity resolves, so the stored code comes from that
            // lookup. The qualified, refused and scrap reason setters follow the same pattern.
            set
            {
                if (value == "")
                {
                    this.__opTransform.SetPropertyNull("ReasonCode");
                }
                else
                {
                    this.__opTransform.ReasonCode = value;
                    this.__opTransform.ReasonCode = this.__opTransform.Reason.ReasonCode;
                }
            }
        }

        /// <summary>
        /// The name comes from the resolved Reason and is "" when that reason is not valid.
        /// </summary>
        public string ReasonDesc
        {
            get
            {
                if (BASBEValidater.IsValidReason(this.__opTransform.Reason))
                {
                    return this.__opTransform.Reason.ReasonName;
                }
                return "";
            }
        }

        public string QualifiedReasonCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("QualifiedReasonCode"))
                {
                    return this.__opTransform.QualifiedReasonCode;
                }
                return "";
            }
            set
            {
                if (value == "")
                {
                    this.__opTransform.SetPropertyNull("QualifiedReasonCode");
                }
                else
                {
                    this.__opTransform.QualifiedReasonCode = value;
                    this.__opTransform.QualifiedReasonCode = this.__opTransform.QualifiedReason.ReasonCode;
                }
            }
        }

        public string QualifiedReasonDesc
        {
            get
            {
                if (BASBEValidater.IsValidReason(this.__opTransform.QualifiedReason))
                {
                    return this.__opTransform.QualifiedReason.ReasonName;
                }
                return "";
            }
        }

        public string RefusedQty
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("RefusedQty"))
                {
                    return this.__opTransform.RefusedQty.ToString();
                }
                return "";
            }
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.RefusedQty = 0M;
                }
                else
                {
                    this.__opTransform.RefusedQty = Convert.ToDecimal(value);
                }
                if (this.__opTransform.RefusedQty == 0M)
                {
                    this.__opTransform.SetPropertyNull("RefusedReasonCode");
                }
                this.GetWarning();
            }
        }

        public string RefusedReasonCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("RefusedReasonCode"))
                {
                    return this.__opTransform.RefusedReasonCode;
                }
                return "";
            }
            set
            {
                if (value == "")
                {
                    this.__opTransform.SetPropertyNull("RefusedReasonCode");
                }
                else
                {
                    this.__opTransform.RefusedReasonCode = value;
                    this.__opTransform.RefusedReasonCode = this.__opTransform.RefusedReason.ReasonCode;
                }
            }
        }

        public string RefusedReasonDesc
        {
            get
            {
                if (BASBEValidater.IsValidReason(this.__opTransform.RefusedReason))
                {
                    return this.__opTransform.RefusedReason.ReasonName;
                }
                return "";
            }
        }

        public string Remark
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("Remark"))
                {
                    return this.__opTransform.Remark.ToString();
                }
                return "";
            }
            // "" stores null rather than an empty remark.
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.SetPropertyNull("Remark");
                }
                else
                {
                    this.__opTransform.Remark = value;
                }
            }
        }

        public string ScrapQty
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("ScrapQty"))
                {
                    return this.__opTransform.ScrapQty.ToString();
                }
                return "";
            }
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.ScrapQty = 0M;
                }
                else
                {
                    this.__opTransform.ScrapQty = Convert.ToDecimal(value);
                }
                if (this.__opTransform.ScrapQty == 0M)
                {
                    this.__opTransform.SetPropertyNull("ScrapReasonCode");
                }
                this.GetWarning();
            }
        }

        public string ScrapReasonCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("ScrapReasonCode"))
                {
                    return this.__opTransform.ScrapReasonCode;
                }
                return "";
            }
            set
            {
                if (value == "")
                {
                    this.__opTransform.SetPropertyNull("ScrapReasonCode");
                }
                else
                {
                    this.__opTransform.ScrapReasonCode = value;
                    this.__opTransform.ScrapReasonCode = this.__opTransform.ScrapReason.ReasonCode;
                }
            }
        }

        public string ScrapReasonDesc
        {
            get
            {
                if (BASBEValidater.IsValidReason(this.__opTransform.ScrapReason))
                {
                    return this.__opTransform.ScrapReason.ReasonName;
                }
                return "";
            }
        }

        public string SortSeq
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SortSeq"]);
                }
                return "";
            }
        }

        public string SoCode
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SoCode"]);
                }
                return "";
            }
        }

        /// <summary>
        /// A zero sequence is shown as "", so 0 gives "" and 3 gives "3"; SourceMoSeq uses the same
        /// rule.
        /// </summary>
        public string SoSeq
        {
            get
            {
                int isoseq = 0;
                if (this.__orderdata != null)
                {
                    isoseq = Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["SoSeq"]);
                    if (isoseq != 0)
                    {
                        return isoseq.ToString();
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// The integer cell is cast to EnumSoType and shown by its display value.
        /// </summary>
        public string SoType
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return base._GetDisplayValue((EnumSoType)Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["SoType"]));
                }
                return "";
            }
        }

        public string SourceMoCode
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SourceMoCode"]);
                }
                return "";
            }
        }

        public string SourceMoSeq
        {
            get
            {
                int isoseq = 0;
                if (this.__orderdata != null)
                {
                    isoseq = Convert.ToInt32(this.__orderdata.Tables[0].Rows[0]["SourceMoSeq"]);
                    if (isoseq != 0)
                    {
                        return isoseq.ToString();
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Reads the order's "SourceQCCode" column.
        /// </summary>
        public string SourceScrapCode
        {
            get
            {
                if (this.__orderdata != null)
                {
                    return Convert.ToString(this.__orderdata.Tables[0].Rows[0]["SourceQCCode"]);
                }
                return "";
            }
        }

        /// <summary>
        /// "" without an outgoing step; otherwise the display value of the step's SubFlag.
        /// </summary>
        public string SubFlag
        {
            get
            {
                if (this.__moRoutingDetail != null)
                {
                    return base._GetDisplayValue(this.__moRoutingDetail.SubFlag);
                }
                return "";
            }
        }

        public string SVendorCode
        {
            get
            {
                if ((this.__moRoutingDetail != null) && !this.__moRoutingDetail.IsPropertyNull("SVendorCode"))
                {
                    return this.__moRoutingDetail.SVendorCode;
                }
                return "";
            }
        }

        public string TransformId
        {
            get
            {
                return this.__opTransform.TransformId.ToString();
            }
        }

        public string TransformType
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("TransformType"))
                {
                    return base._GetDisplayValue(this.__opTransform.TransformType);
                }
                // An unset type is shown as FORWARD_TRANSFERRED, which is also what "" stores.
                return base._GetDisplayValue(EnumTransformType.FORWARD_TRANSFERRED);
            }
            // Changing the type calls SetMoRoutingId with two empty seqs, which drops the cached
            // details before reloading from the ids the entity keeps. A forward transfer without a
            // status then gets START.
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.TransformType = EnumTransformType.FORWARD_TRANSFERRED;
                }
                else
                {
                    int enum_value = base._GetEnumValueFromDisplayValue(EnumDisplayType.EnumTransformType, value);
                    this.__opTransform.TransformType = (EnumTransformType)enum_value;
                }
                this.SetMoRoutingId("", "");
                if ((this.__opTransform.TransformType == EnumTransformType.FORWARD_TRANSFERRED) && this.__opTransform.IsPropertyNull("OpStatus"))
                {
                    this.__opTransform.OpStatus = EnumOpStatus.START;
                }
            }
        }

        public string TransOutQty
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("TransOutQty"))
                {
                    return this.__opTransform.TransOutQty.ToString();
                }
                return "";
            }
            // "" stores zero; unlike the other quantity setters, this one does not surface check
            // warnings.
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.TransOutQty = 0M;
                }
                else
                {
                    this.__opTransform.TransOutQty = Convert.ToDecimal(value);
                }
            }
        }

        public string UnCheckCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("QcType") && (this.__opTransform.QcType == 2) && !this.__opTransform.IsPropertyNull("CheckId"))
                {
                    return SFExecutor.BFOpTransForm_GetCheckCodeById(this.__opTransform.QcType, this.__opTransform.CheckId, this);
                }
                return "";
            }
        }

        /// <summary>
        /// Shows OrgUseQty in the outgoing step's unit, with a default rate of 1. OrgUseQty 12 with
        /// ChangeRate 4 gives "3", and with no step it gives "0". The entity's UseQty keeps the
        /// unscaled value that Save sends.
        /// </summary>
        public string UseQty
        {
            get
            {
                if (this.__opTransform.IsPropertyNull("MoRoutingDId"))
                {
                    this.__moRoutingDetail = null;
                }
                decimal UseQty = 0M;
                decimal ChangeRate = 1M;
                if ((this.__moRoutingDetail != null) && !this.__moRoutingDetail.IsPropertyNull("ChangeRate"))
                {
                    ChangeRate = this.__moRoutingDetail.ChangeRate;
                }
                UseQty = this.OrgUseQty / ChangeRate;
                return UseQty.ToString();
            }
        }

        public string VenName
        {
            get
            {
                if ((this.__moRoutingDetail != null) && !this.__moRoutingDetail.IsPropertyNull("SVendorCode"))
                {
                    return this.__moRoutingDetail.Vendor.VenName;
                }
                return "";
            }
        }

        public string VTid
        {
            get
            {
                string vtid = "";
                if (!this.__opTransform.IsPropertyNull("VTid"))
                {
                    vtid = this.__opTransform.VTid.ToString();
                }
                return vtid;
            }
            // "" clears the id; otherwise it must parse as an integer.
            set
            {
                if (value.Equals(""))
                {
                    this.__opTransform.SetPropertyNull("VTid");
                }
                else
                {
                    this.__opTransform.VTid = Convert.ToInt32(value);
                }
            }
        }

        /// <summary>
        /// "" without a WorkHrId; otherwise the executor looks up the work-hour note code.
        /// </summary>
        public string WorkHrCode
        {
            get
            {
                if (!this.__opTransform.IsPropertyNull("WorkHrId"))
                {
                    return SFExecutor.BFWorkHrNote_GetCodeById(this.__opTransform.WorkHrId, this);
                }
                return "";
            }
        }

        /// <summary>
        /// Switches to NEW mode and builds a fresh dataset with one blank row. The routing and
        /// order caches are left alone here and are rebuilt from the new entity's ids when the head
        /// XML is produced.
        /// </summary>
        public void New()
        {
            base._BillEditingMode = EnumBillEditingMode.NEW;
            OpTransformDs tmpOpTransformDs = new OpTransformDs();
            OpTransformDs.OpTransformRow lOpTransformRow = tmpOpTransformDs.OpTransform.NewOpTransformRow();
            tmpOpTransformDs.OpTransform.AddOpTransformRow(lOpTransformRow);
            this.__opTransform = new OpTransform(tmpOpTransformDs);
        }

        /// <summary>
        /// Same flow as LoadById, using mode "LoadFirst" and id -1.
        /// </summary>
        public void LoadFirst()
        {
            OpTransformDs tmpOpTransformDs = null;
            try
            {
                tmpOpTransformDs = SFExecutor.BFOpTransForm_LoadData("LoadFirst", -1, "", this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOpTransForm_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                this.__opTransform = null;
                CurrentId = -1;
                __doccode = "";
                throw e;
            }
            this.__opTransform = new OpTransform(tmpOpTransformDs);

            this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
            CurrentId = this.__opTransform.TransformId;
            this.__doccode = this.__opTransform.DocCode;
            base._BillEditingMode = EnumBillEditingMode.VIEW;
        }

        /// <summary>
        /// Same flow as LoadById, using mode "LoadLast" and id -1.
        /// </summary>
        public void LoadLast()
        {
            OpTransformDs tmpOpTransformDs = null;
            try
            {
                tmpOpTransformDs = SFExecutor.BFOpTransForm_LoadData("LoadLast", -1, "", this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOpTransForm_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                this.__opTransform = null;
                CurrentId = -1;
                __doccode = "";
                throw e;
            }
            this.__opTransform = new OpTransform(tmpOpTransformDs);

            this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
            CurrentId = this.__opTransform.TransformId;
            this.__doccode = this.__opTransform.DocCode;
            base._BillEditingMode = EnumBillEditingMode.VIEW;
        }

        /// <summary>
        /// Steps back from CurrentId and the remembered doc code. There is no UFNoDataException
        /// handler here, so such an exception propagates and the current record stays loaded.
        /// </summary>
        public void LoadPrev()
        {
            int Id = -1;
            try
            {
                Id = this.CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFOpTransForm_LoadData", e);
            }

            OpTransformDs tmpOpTransformDs = null;
            try
            {
                tmpOpTransformDs = SFExecutor.BFOpTransForm_LoadData("LoadPrev", Id, this.__doccode, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOpTransForm_LoadData!", e);
            }
            this.__opTransform = new OpTransform(tmpOpTransformDs);
            this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
            CurrentId = this.__opTransform.TransformId;
            this.__doccode = this.__opTransform.DocCode;
            base._BillEditingMode = EnumBillEditingMode.VIEW;
        }

        /// <summary>
        /// Mirror of LoadPrev, using mode "LoadNext".
        /// </summary>
        public void LoadNext()
        {
            int Id = -1;
            try
            {
                Id = this.CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFOpTransForm_LoadData", e);
            }

            OpTransformDs tmpOpTransformDs = null;
            try
            {
                tmpOpTransformDs = SFExecutor.BFOpTransForm_LoadData("LoadNext", Id, this.__doccode, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOpTransForm_LoadData!", e);
            }
            this.__opTransform = new OpTransform(tmpOpTransformDs);
            this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
            CurrentId = this.__opTransform.TransformId;
            this.__doccode = this.__opTransform.DocCode;
            base._BillEditingMode = EnumBillEditingMode.VIEW;
        }

        /// <summary>
        /// Only changes the mode; no data is reloaded or locked here.
        /// </summary>
        public void Edit()
        {
            base._BillEditingMode = EnumBillEditingMode.EDIT;
        }

        /// <summary>
        /// Marks the entity deleted and sends its dataset through the same save call as Save, with
        /// no doc-number parameter. The page is not reloaded afterward, so CurrentId still holds
        /// the deleted record's id.
        /// </summary>
        public void Delete()
        {
            this.__opTransform.Delete();
            OpTransformDs ds = (OpTransformDs)this.__opTransform.DataObject;
            AutoDocNoGenerateParam autoDocNo = null;
            SFExecutor.BFSfcProcess_OpTransFormSave(ds, this.__opTransform.UseQty, autoDocNo, this);
            base._BillEditingMode = EnumBillEditingMode.VIEW;
        }

        /// <summary>
        /// Discards unsaved edits by reloading CurrentId with "LoadById"; no-data handling matches
        /// LoadById.
        /// </summary>
        public void Undo()
        {
            int Id = -1;
            try
            {
                Id = this.CurrentId;
            }
            catch (SystemException e)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call SFExecutor.BFOpTransForm_LoadData", e);
            }

            OpTransformDs tmpOpTransformDs = null;
            try
            {
                tmpOpTransformDs = SFExecutor.BFOpTransForm_LoadData("LoadById", Id, "", this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFOpTransForm_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                this.__opTransform = null;
                CurrentId = -1;
                __doccode = "";
                throw e;
            }
            this.__opTransform = new OpTransform(tmpOpTransformDs);
            this.__opTransform.UseQty = Convert.ToDecimal(this.OrgUseQty);
            CurrentId = this.__opTransform.TransformId;
            this.__doccode = this.__opTransform.DocCode;
            base._BillEditingMode = EnumBillEditingMode.VIEW;
        }

        /// <summary>
        /// Returns 0 without calling the executor when the entity is blank or its dataset has no
        /// changes. Otherwise it checks integrity, packs the entity and saves. A follow-up
        /// verification is attempted, and finally the saved record is reloaded by the returned id,
        /// so the page ends in VIEW mode.
        /// </summary>
        public int Save()
        {
            OpTransformDs tmpOpTransformDs = null;
            try
            {
                if (this.__opTransform.IsBlank())
                {
                    return 0;
                }
                tmpOpTransformDs = (OpTransformDs)this.__opTransform.DataObject;
                if (!tmpOpTransformDs.HasChanges())
                {
                    return 0;
                }
                this.__opTransform.CheckStructureIntegrity();
                this.__opTransform.Pack();
            }
            catch (NullReferenceException exOfNull)
            {
                throw new UFRunTimeException("the optransform entity object is null", exOfNull);
            }
            AutoDocNoGenerateParam autoDocNo = null;
            // Only a new document gets auto doc-number parameters; edits keep their existing code.
            if (base._BillEditingMode == EnumBillEditingMode.NEW)
            {
                autoDocNo = base._PackDocParameter();
            }
            // The returned table is read for "DocCode", used by the verification, and "ReId", the
            // id to reload.
            Hashtable dictionary = SFExecutor.BFSfcProcess_OpTransFormSave(tmpOpTransformDs, this.__opTransform.UseQty, autoDocNo, this);

            // Verification runs after the save has already completed, so any failure is turned
            // into a page warning instead of failing Save.
            try
            {
                VoucherCO verify = new VoucherCO();
                if (verify.InitLogin(base.context.calledContext.token, "ST"))
                {
                    // Passes a fixed voucher-type name together with the saved document's code.
                    verify.Batch_VerifyMaterialVouchEx("工序转移单", Convert.ToString(dictionary["DocCode"]));
                }
            }
            catch (Exception e)
            {
                ArrayList warning = new ArrayList();
                warning.Add(e.Message);
                object[] mess = warning.ToArray();
                base._PushWarnings(mess, new CResource[0]);
            }

            // Reloading replaces the entity with the stored version, so later edits start from the
            // saved data and CurrentId points at the saved record.
            this.LoadById(Convert.ToInt32(dictionary["ReId"]));
            return 1;
        }
    }
}
