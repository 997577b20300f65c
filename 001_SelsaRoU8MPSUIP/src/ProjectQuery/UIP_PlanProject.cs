/*
 * Presents one planning project as a read-only bill header. InitEntryData takes a Hashtable whose
 * "ProjectItem" entry names the project, loads its dataset from the server, wraps it in a
 * PlanProject, and looks up one inventory item by the project's PType. The string properties turn
 * project fields into display text, mostly returning an empty string when a field is unset.
 * _ApplyHeadXmlSchemaAndData packs these strings into a single XML row. InitEntryData must run
 * before the project-backed properties are read, and the IBillCommand members perform no edits.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.BE;
using System.Collections;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIP;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.BAS.BE;


namespace SelsaRo.U8.MPS.UIP.ProjectQuery
{
    public class UIP_PlanProject : SelsaRo.U8.WELNOREN.DP.DPBill, SelsaRo.U8.WELNOREN.DP.IBillCommand, SelsaRo.U8.WELNOREN.DP.IDataLoad
    {
        /// <summary>
        /// This is null until InitEntryData runs, and _DetailCount and most getters read it without
        /// a guard.
        /// </summary>
        PlanProject __project;
        /// <summary>
        /// Stays null when no inventory code is found, which makes InvCode, InvName, InvStd and
        /// MaxLeadTimeDays return empty strings.
        /// </summary>
        SelsaRo.U8.BAS.BE.InventoryRefItem __invItem;

        #region 构造函数
        /// <summary>
        /// Passes "MPS" to the DPBill base; no project is loaded at construction.
        /// </summary>
        public UIP_PlanProject()
            : base("MPS")
        {
        }
        #endregion

        #region 属性访问器
        public string Version
        {
            get
            {
                if (__project.IsPropertyNull("FVersionId")) { return string.Empty; }
                return __project.RefFVersion.Version;
            }
        }

        public string VersionDesc
        {
            get
            {
                // Unlike Version, this guards on the referenced version object itself rather than
                // on the FVersionId field.
                if (__project.RefFVersion == null) { return string.Empty; }
                return __project.RefFVersion.Description;
            }
        }

        public string TbCode
        {
            get
            {
                if (__project.IsPropertyNull("TbId")) { return string.Empty; }
                return __project.RefTimeBucket.TbCode;
            }
        }

        public string TbDesc
        {
            get
            {
                if (__project.IsPropertyNull("TbId")) { return string.Empty; }
                return __project.RefTimeBucket.Description;
            }

        }

        public string TfCode
        {
            get
            {
                if (__project.IsPropertyNull("TfId")) { return string.Empty; }
                return __project.RefTimeFence.TfCode;
            }

        }

        public string TfDesc
        {
            get
            {
                if (__project.IsPropertyNull("TfId")) { return string.Empty; }
                return __project.RefTimeFence.Description;
            }
        }

        public string AnchorDate
        {
            get
            {
                if (__project.IsPropertyNull("AnchorDate")) { return string.Empty; }
                // ToShortDateString uses the current culture's short date pattern, so the text
                // follows the machine's regional settings.
                return __project.AnchorDate.ToShortDateString();
            }
        }

        public string EndDate
        {
            get
            {
                // Reading this getter has a side effect: an unset EndDate is written back into the
                // project as the server's date, which costs a server call through ServerTime. That
                // date is formatted to text and parsed back with Convert.ToDateTime, so the time
                // of day is lost and both steps use the current culture.
                if (__project.IsPropertyNull("EndDate"))
                {
                    __project.EndDate = Convert.ToDateTime(this.ServerTime);
                }

                return __project.EndDate.ToShortDateString();
            }

        }

        public string LstProDate
        {
            get
            {
                // This is the only getter here that checks __project for null.
                if (__project == null) { return string.Empty; }
                DateTime date = __project.LstProDate;
                // DateTime.MinValue stands for an unset date here and in PlanPeriodSDate.
                if (date == DateTime.MinValue) { return string.Empty; }
                return __project.LstProDate.ToShortDateString();
            }

        }

        public string PlanPeriodSDate
        {
            get
            {
                if (__project.PlanPeriodSDate == DateTime.MinValue) { return string.Empty; }
                return __project.PlanPeriodSDate.ToShortDateString();
            }

        }

        public string pType
        {
            get
            {
                return __project.PType.ToString();
            }
        }

        public string EndDays
        {
            get
            {
                // Counts days inclusively. For example, EndDate on the 10th and ProcDate on the
                // 1st give 9 whole days plus 1, so the result is "10". TimeSpan.Days drops any
                // partial day before the +1 is added.
                if (__project.IsPropertyNull("EndDate") || __project.IsPropertyNull("ProcDate")) { return string.Empty; }
                return Convert.ToString((__project.EndDate - __project.ProcDate).Days + 1);
            }
        }

        public string MaxLeadTimeDays
        {
            get
            {
                if (object.Equals(__invItem, null)) { return string.Empty; }
                // A zero lead time and a missing item both show as empty text, so a real zero is
                // never displayed.
                if (__invItem.AccuLeadTime == 0) { return string.Empty; }
                return __invItem.AccuLeadTime.ToString();
            }
        }

        public string InvCode
        {
            get
            {
                if (object.Equals(__invItem, null)) { return string.Empty; }
                return __invItem.InvCode.ToString();
            }
        }

        public string InvName
        {
            get
            {
                if (__invItem == null) { return string.Empty; }
                return __invItem.InvName.ToString();
            }
        }

        public string InvStd
        {
            get
            {
                if (__invItem == null) { return string.Empty; }
                return __invItem.InvStd.ToString();
            }

        }

        public string ServerTime
        {
            get
            {
                // Asks the server for its date on every read. Building the header therefore calls
                // the server here, and possibly again inside EndDate.
                DateTime dt = WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                if (!object.Equals(dt, null)) { return dt.ToShortDateString(); }
                return WELNOREN.WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate.ToShortDateString();
            }
        }

        public string PlanCode
        {
            get
            {
                // RefPlanCode, RefMpsPlanCode and RefMrpPlanCode are each checked for null before
                // use, so a project with no linked plan shows an empty code and an empty
                // description.
                if (object.Equals(__project.RefPlanCode, null)) { return string.Empty; }
                return __project.RefPlanCode.PlanCode;
            }
        }

        public string PlanCodeDesc
        {
            get
            {
                if (object.Equals(__project.RefPlanCode, null)) { return string.Empty; }
                return __project.RefPlanCode.Description;
            }
        }

        public string MpsPlanCode
        {
            get
            {
                if (object.Equals(__project.RefMpsPlanCode, null)) { return string.Empty; }
                return __project.RefMpsPlanCode.PlanCode;
            }
        }

        public string MpsPlanDesc
        {
            get
            {
                if (object.Equals(__project.RefMpsPlanCode, null)) { return string.Empty; }
                return __project.RefMpsPlanCode.Description;
            }
        }

        public string MrpPlanCode
        {
            get
            {
                if (__project.RefMrpPlanCode == null) { return string.Empty; }
                return __project.RefMrpPlanCode.PlanCode;
            }
        }

        public string MrpPlanDesc
        {
            get
            {
                if (__project.RefMrpPlanCode == null) { return string.Empty; }
                return __project.RefMrpPlanCode.Description;
            }

        }

        public string DSTypeMO
        {
            get
            {
                // The value is stored as an int flag. Convert.ToBoolean maps any nonzero value to
                // true, so a stored 2 displays the same as 1. _GetDisplayValue then turns the bool
                // into the returned string.
                return _GetDisplayValue(Convert.ToBoolean(__project.DSTypeMO));

            }
            set
            {
                // Writing goes the other way: the text passes through _GetBoolValue and then
                // Convert.ToInt32. DSTypeRQ through DSTypePU below follow the same pattern.
                __project.DSTypeMO = Convert.ToInt32(_GetBoolValue(value));
            }
        }

        public string DSTypeRQ
        {
            get
            {
                return _GetDisplayValue(Convert.ToBoolean(__project.DSTypeRQ));
            }
            set
            {
                __project.DSTypeRQ = Convert.ToInt32(_GetBoolValue(value));
            }
        }

        public string DSTypeSU
        {
            get
            {
                return _GetDisplayValue(Convert.ToBoolean(__project.DSTypeSU));
            }
            set
            {
                __project.DSTypeSU = Convert.ToInt32(_GetBoolValue(value));
            }
        }

        public string DSTypeMP
        {
            get
            {
                return _GetDisplayValue(Convert.ToBoolean(__project.DSTypeMP));
            }
            set
            {
                __project.DSTypeMP = Convert.ToInt32(_GetBoolValue(value));
            }
        }

        public string DSTypeFP
        {
            get
            {
                return _GetDisplayValue(Convert.ToBoolean(__project.DSTypeFP));
            }
            set
            {
                __project.DSTypeFP = Convert.ToInt32(_GetBoolValue(value));
            }
        }

        public string DSTypeOH
        {
            get
            {
                return _GetDisplayValue(Convert.ToBoolean(__project.DSTypeOH));
            }
            set
            {
                __project.DSTypeOH = Convert.ToInt32(_GetBoolValue(value));
            }
        }

        public string DSTypePU
        {
            get
            {
                return _GetDisplayValue(Convert.ToBoolean(__project.DSTypePU));
            }
            set
            {
                __project.DSTypePU = Convert.ToInt32(_GetBoolValue(value));
            }
        }


        public string PeggingFlag
        {
            get
            {
                // Unlike the DSType properties, the flag goes to _GetDisplayValue directly,
                // without Convert.ToBoolean.
                return _GetDisplayValue(__project.PeggingFlag);
            }

            set
            {
                // The result is discarded. The call only makes the setter throw FormatException or
                // OverflowException for text that is not an integer, before the flag changes. A
                // null string passes, because Convert.ToInt32 returns 0 for it.
                Convert.ToInt32(value);
                __project.PeggingFlag = _GetBoolValue(value);
            }
        }

        public string SubstituteFlag
        {
            get
            {
                return _GetDisplayValue(__project.SubstituteFlag);
            }

            set
            {
                // Same integer check as PeggingFlag before the write; ReplaceFlag and
                // DefActiveFlag repeat it.
                Convert.ToInt32(value);
                __project.SubstituteFlag = _GetBoolValue(value);
            }
        }

        public string ReplaceFlag
        {
            get
            {
                return _GetDisplayValue(__project.ReplaceFlag);
            }

            set
            {
                Convert.ToInt32(value);
                __project.ReplaceFlag = _GetBoolValue(value);
            }
        }


        public string DefActiveFlag
        {
            get
            {
                return _GetDisplayValue(__project.DefActiveFlag);
            }

            set
            {
                Convert.ToInt32(value);
                __project.DefActiveFlag = _GetBoolValue(value);
            }
        }


        public string TFPrioty
        {
            get
            {
                // TFPrioty, OpeningStock, PastDueProc and ShpConsmpFlag have no setters and show
                // empty text when their field is null.
                if (__project.IsPropertyNull("TFPrioty")) { return string.Empty; }
                return _GetDisplayValue(__project.TFPrioty);
            }
        }

        public string OpeningStock
        {
            get
            {
                if (__project.IsPropertyNull("OpeningStock")) { return string.Empty; }
                return _GetDisplayValue(__project.OpeningStock);
            }
        }

        public string PastDueProc
        {
            get
            {
                if (__project.IsPropertyNull("PastDueProc")) { return string.Empty; }
                return _GetDisplayValue(__project.PastDueProc);
            }
        }

        public string ShpConsmpFlag
        {
            get
            {
                if (__project.IsPropertyNull("ShpConsmpFlag")) { return string.Empty; }
                return _GetDisplayValue(__project.ShpConsmpFlag);
            }
        }

        #endregion

        #region 模板方法

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04006Head";

            // Without a loaded project, the header goes out with no data but still reports
            // success.
            if (__project == null)
            {
                dataXml = string.Empty;
                return true;
            }
            // Builds exactly one data row. The keys become the field names of that row, and two of
            // them differ from their property names: PlanType takes pType and PlanDesc takes
            // PlanCodeDesc.
            XmlDataCreator xmlCreator = new XmlDataCreator();
            xmlCreator.NewDataRow();
            xmlCreator.AddData("Version", this.Version);
            xmlCreator.AddData("VersionDesc", this.VersionDesc);
            xmlCreator.AddData("TbCode", this.TbCode);
            xmlCreator.AddData("TbDesc", this.TbDesc);
            xmlCreator.AddData("TfCode", this.TfCode);
            xmlCreator.AddData("TfDesc", this.TfDesc);
            xmlCreator.AddData("AnchorDate", this.AnchorDate);
            // EndDate is read before EndDays, and its getter may first write a default end date
            // into the project.
            xmlCreator.AddData("EndDate", this.EndDate);
            xmlCreator.AddData("LstProDate", this.LstProDate);
            xmlCreator.AddData("PlanPeriodSDate", this.PlanPeriodSDate);
            xmlCreator.AddData("PlanType", this.pType);
            xmlCreator.AddData("EndDays", this.EndDays);
            xmlCreator.AddData("MaxLeadTimeDays", this.MaxLeadTimeDays);
            xmlCreator.AddData("InvCode", this.InvCode);
            xmlCreator.AddData("InvName", this.InvName);
            xmlCreator.AddData("InvStd", this.InvStd);
            // ServerTime makes its own server call here, separate from any made inside EndDate.
            xmlCreator.AddData("ServerTime", this.ServerTime);
            xmlCreator.AddData("PlanCode", this.PlanCode);
            xmlCreator.AddData("PlanDesc", this.PlanCodeDesc);
            xmlCreator.AddData("DSTypeMO", this.DSTypeMO);
            xmlCreator.AddData("DSTypeRQ", this.DSTypeRQ);
            xmlCreator.AddData("DSTypeSU", this.DSTypeSU);
            xmlCreator.AddData("DSTypeMP", this.DSTypeMP);
            xmlCreator.AddData("DSTypeFP", this.DSTypeFP);
            xmlCreator.AddData("DSTypeOH", this.DSTypeOH);
            xmlCreator.AddData("DSTypePU", this.DSTypePU);

            xmlCreator.AddData("MpsPlanCode", this.MpsPlanCode);
            xmlCreator.AddData("MpsPlanDesc", this.MpsPlanDesc);
            xmlCreator.AddData("MrpPlanCode", this.MrpPlanCode);
            xmlCreator.AddData("MrpPlanDesc", this.MrpPlanDesc);
            xmlCreator.AddData("PeggingFlag", this.PeggingFlag);
            xmlCreator.AddData("SubstituteFlag", this.SubstituteFlag);
            xmlCreator.AddData("ReplaceFlag", this.ReplaceFlag);
            xmlCreator.AddData("DefActiveFlag", this.DefActiveFlag);

            xmlCreator.AddData("TFPrioty", this.TFPrioty);
            xmlCreator.AddData("OpeningStock", this.OpeningStock);
            xmlCreator.AddData("PastDueProc", this.PastDueProc);
            xmlCreator.AddData("ShpConsmpFlag", this.ShpConsmpFlag);

            // editprop closes the row with an empty value, as the detail row below does.
            xmlCreator.AddData("editprop", string.Empty);
            xmlCreator.EndDataRow();
            dataXml = xmlCreator.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The detail XML is always a single row holding only an empty editprop, whatever the
            // project's detail tables contain.
            schemaName = "MP04006Detail";
            XmlDataCreator xmlCreator = new XmlDataCreator();
            xmlCreator.NewDataRow();

            xmlCreator.AddData("editprop", string.Empty);
            xmlCreator.EndDataRow();
            dataXml = xmlCreator.PushData();
            return true;
        }

        protected override int _DetailCount
        {
            get
            {
                // Counts the rows of the first table in the project's DataObject. InitEntryData
                // must have run first, or __project is null.
                return __project.DataObject.Tables[0].Rows.Count;
            }
        }

        #endregion

        #region IBillDataLoader Members

        public override void InitEntryData(object data)
        {
            // data must be a Hashtable with a "ProjectItem" entry of type MpsPlanProjectRefItem,
            // or a cast throws InvalidCastException. If the key is absent, the indexer yields null
            // and item.ProjectId then throws.
            Hashtable ht = (Hashtable)data;
            MpsPlanProjectRefItem item = (MpsPlanProjectRefItem)ht["ProjectItem"];
            SelsaRo.U8.WELNOREN.DOSchema.MPS.PlanProjectDs ds = WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_LoadByProjectId(item.ProjectId, this);

            __project = new PlanProject(ds, item.PlanType);

            string invCode = string.Empty;
            if (__project != null)
            {
                // This server lookup is keyed by the project's PType. Its result feeds the
                // inventory getters and MaxLeadTimeDays.
                invCode = BASExecutor.BFInventory_GetInvCodeByMaxLT(__project.PType, this);
            }

            // A null or empty code leaves __invItem as it was, which is null after a first load,
            // so the inventory fields show empty text.
            if (invCode != null && invCode.Length > 0)
            {
                InventoryRef invs = InventoryRef.Instance;
                __invItem = invs[invCode];
            }

        }

        public override object EntryData(string entryType, object param)
        {
            // Returns no entry data for any entry type, so this bill passes nothing on to a
            // follow-up view.
            return null;
        }

        public override SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Declares entry data as required, matching InitEntryData, which cannot load a
                // project without its Hashtable.
                return EnumRequirmentOfEntryData.Required;
            }
        }

        #endregion

        #region IBillCommand Members

        void IBillCommand.Edit()
        {

        }

        /// <summary>
        /// Returns 1 without persisting anything; the other commands in this region have empty
        /// bodies.
        /// </summary>
        int IBillCommand.Save()
        {
            return 1;
        }

        void IBillCommand.Undo()
        {

        }

        void IBillCommand.New()
        {

        }

        void IBillCommand.DeleteDetail(int row)
        {

        }

        void IBillCommand.Delete()
        {

        }

        IDataLoad IBillCommand.DataLoader
        {
            get
            {
                // The bill acts as its own loader, though LoadById below does nothing.
                return this;
            }
        }

        #endregion

        #region IDataLoad Members

        void IDataLoad.LoadById(object Id)
        {
        }

        /// <summary>
        /// Starts at -1 and is only stored and returned; nothing here loads by it.
        /// </summary>
        private int __currentId = -1;
        public int CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }

        object IDataLoad.CurrentId
        {
            get
            {
                return CurrentId;
            }
            set
            {
                // Unboxing requires value to be a boxed int; any other type throws
                // InvalidCastException.
                CurrentId = (int)value;
            }
        }

        #endregion

    }
}
