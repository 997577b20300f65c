/*
 * Backs a demand-plan bill screen with one plan project as the header and its net demand rows as
 * the detail lines, and works for either MPS or MRP plans. SetCondition fills a shared filter
 * table, and the load paths use it to rebuild the project and the demand rows through the
 * MPSExecutor back-end calls. Each load ends in one step that fills stock quantities, wraps the
 * data, drops the cached Gantt chart and sets CurrentId. Header properties read and write the
 * project, and detail properties act on the row chosen by _CurrentDetailPropertyRow, so that row
 * must be set before any of them is read. Save writes the project first, stamps its id on every
 * demand row, saves the rows and reloads them by their returned ids.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;

using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema;


namespace SelsaRo.U8.MPS.UIP
{
    // 需求计划
    public class MP04005 : DPBill , IPageUpDown, IDataLoad, IBillCommand, IGant
    {
        /// <summary>
        /// Filter table for loading demand rows. Its keys are created once in __CreateParaList and
        /// later overwritten by SetCondition. The whole table is passed to
        /// BFNetDemand_LoadByCompositeCondition, but only when its IsNew entry is "0".
        /// </summary>
        private Hashtable __condition = null;
        //存放即时库存信息
        private readonly Hashtable __htQty = new Hashtable();
        //计划类型
        private readonly EnumPlanType __pType = EnumPlanType.MPS;
        //是否显示即时库存信息
        private Boolean __onHandFlag = true;
        //甘特图
        private MPGant __gant = null;
        //计划编制策略
        private PlanProject __mProject = null;

        /// <summary>
        /// Cache written only by the __detailDPlannerName getter. __detailDPlanner returns this
        /// code as it stands, so it matches a row only after the name getter has run for that same
        /// row.
        /// </summary>
        private string __sPlannerCode = String.Empty;
        private string __sPlannerName = String.Empty;

        /// <summary>
        /// Wraps the project's CommonItem for the create and modify header fields. It is replaced
        /// only in __CreateProjectBE, together with __mProject.
        /// </summary>
        private EntityCommonItemProxy __commonItem = null;

        /// <summary>
        /// Detail rows of the bill. This is null until the first load, and only
        /// _ApplyDetailXmlSchemaAndData checks for that before using it.
        /// </summary>
        private NetDemand __netDemand = null;

        // 当前激活状态的计划单或物料需求计划 主键DefProjectId 激活状态
        private readonly int __defProjectId;

        // 是否已复制
        private bool __isCopyed;

        #region override Methods
        /// <summary>
        /// Makes the row the current detail row before building parameters, because the
        /// SchPartQuery branch reads it. Any entry type other than the two named ones returns an
        /// empty table.
        /// </summary>
        public override System.Collections.Hashtable GetEntryData(string entryType, int row)
        {
            _CurrentDetailPropertyRow = row;

            System.Collections.Hashtable ht = new Hashtable();

            if(entryType == "SchPartQuery")
                __ReadySchPartQueryParas(ht);
            else if(entryType == "PlanProject")
                __ReadyPlanProjectParas(ht);

            return ht;
        }

        /// <summary>
        /// ProjectItem is added as null when no project exists or the project has no saved id (0 or
        /// below), and CheckerHelper then checks the table.
        /// </summary>
        private void __ReadyPlanProjectParas(Hashtable paraHt)
        {
            MpsPlanProjectRefItem projectRef = null;

            if(__mProject != null && __mProject.ProjectId > 0)
                projectRef = MpsPlanProjectRef.Instance[__mProject.ProjectId];

            paraHt.Add("ProjectItem", projectRef);

            CheckerHelper.CheckEntryProjectParas( paraHt );
        }
        /// <summary>
        /// Needs both __mProject and __netDemand to be loaded. The schema's keys are copied with
        /// Hashtable.Add, which throws on a duplicate, so paraHt must not already hold any of those
        /// keys.
        /// </summary>
        private void __ReadySchPartQueryParas(Hashtable paraHt)
        {
            DetailQueryParaSchema detailPara = new DetailQueryParaSchema();
            detailPara.ProjectItem = MpsPlanProjectRef.Instance[__mProject.ProjectId];
            detailPara.AboveDetailData = __netDemand.NetDemandItems.DataView;
            detailPara.AboveDetailCurrentRowIndex = _CurrentDetailPropertyRow;
            detailPara.Version = EnumScheduleVersion.MDP;
            detailPara.DataSortMgr = this.DataSortMgr;
            Hashtable ht = detailPara.GetHashPara();
            foreach(object key in ht.Keys)
                paraHt.Add(key, ht[key]);

            CheckerHelper.CheckEntrySchPartQuery( paraHt );
        }

        /// <summary>
        /// Reads the count straight from the loaded demand collection. There is no null check.
        /// </summary>
        protected override int _DetailCount
        {
            get { return __netDemand.NetDemandItems.Count; }
        }

        /// <summary>
        /// Builds one data row whose field names must match the "MP04005Head" schema. Define_1 to
        /// Define_16 come from GetDefineProperty and are empty strings while the project has no
        /// saved id.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04005Head";
            XmlDataCreator creator = new XmlDataCreator();
            creator.NewDataRow();
            creator.AddData("ProjectId", ProjectId);
            creator.AddData("PlanCode", PlanCode);
            creator.AddData("PlanDesc", PlanDesc);
            creator.AddData("ReasonCode", ReasonCode);
            creator.AddData("ReasonDesc", ReasonDesc);
            creator.AddData("ActiveFlag", ActiveFlag);
            creator.AddData("IsActiveFlagWarning", IsActiveFlagWarning);
            creator.AddData("CreateUser", CreateUser);
            creator.AddData("CreateDate", CreateDate);
            creator.AddData("ModifyUser", ModifyUser);
            creator.AddData("ModifyDate", ModifyDate);
            creator.AddData("VTid", VTid);
            for(int i = 1 ; i <= 16 ; i++)
                creator.AddData("Define_" + i, GetDefineProperty(i));
            creator.AddData("editprop", String.Empty);
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }

        /// <summary>
        /// Reads the typed table directly rather than going through the __detail* getters, and
        /// looks each column up once before the row loop. With no loaded demand data it returns
        /// empty XML and still reports success.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP04005Detail";
            if(__netDemand == null)
            {
                dataXml = String.Empty;
                return true;
            }

            // Dates earlier than this system minimum are rendered as empty text in the LUSD and
            // FUCD fields below.
            DateTime minDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
            XmlDataCreator creator = new XmlDataCreator();
            // The first table of the demand data set is cast with "as", so this code expects it to
            // be the typed NetDemand table.
            NetDemandDs.NetDemandDataTable table = __netDemand.DataObject.Tables[0] as NetDemandDs.NetDemandDataTable;

            DataColumn colInvCode = table.Columns["InvCode"];
            DataColumn colInvAddCode = table.Columns["InvAddCode"];
            DataColumn colInvName = table.Columns["InvName"];
            DataColumn colInvStd = table.Columns["InvStd"];
            DataColumn colUnitCode = table.Columns["ComUnitCode"];
            DataColumn colUnitName = table.Columns["ComUnitName"];

            // Column Free(i+1) is stored at slot i, so the 1-based field DInvFree_n below reads
            // slot n-1.
            DataColumn[] colFrees = new DataColumn[10];
            for(int i = 0 ; i < colFrees.Length ; i++)
                colFrees[i] = table.Columns["Free" + (i + 1)];

            DataColumn[] colDefines = new DataColumn[16];
            for(int i = 0 ; i < colDefines.Length ; i++)
                colDefines[i] = table.Columns["InvDefine" + (i + 1)];

            DataColumn colIsRem = table.Columns["IsRem"];
            DataColumn colPlanner = table.Columns["Planner"];
            DataColumn colPlannerName = table.Columns["PlannerName"];
            DataColumn colOnHand = table.Columns["OnHand"];
            DataColumn colOnOrder = table.Columns["OnOrder"];
            DataColumn colOnAllocate = table.Columns["OnAllocate"];
            DataColumn colMinQty = table.Columns["MinQty"];
            DataColumn colFixQty = table.Columns["FixQty"];
            DataColumn colMulQty = table.Columns["MulQty"];
            DataColumn colSafeQty = table.Columns["SafeQty"];
            DataColumn colFirmUser = table.Columns["FirmUser"];
            DataColumn colFirmDate = table.Columns["FirmDate"];
            DataColumn colSoDId = table.Columns["SoDId"];
            DataColumn colSoId = table.Columns["SoId"];
            DataColumn colSoCode = table.Columns["SoCode"];
            DataColumn colSoSeq = table.Columns["SoSeq"];
            DataColumn colPlanCode = table.Columns["PlanCode"];
            DataColumn colLUCD = table.Columns["LUCD"];
            DataColumn colStartDate = table.Columns["StartDate"];
            DataColumn colSchId = table.Columns["SchId"];

            foreach(NetDemandDs.NetDemandRow row in table)
            {
                creator.NewDataRow();
                creator.AddData("DDemandId", row.DemandId);
                // SoType is held as a number and cast to EnumSoType to get its display text.
                // SupplyType and ManualFlag below are handled the same way.
                creator.AddData("DSoType", _GetDisplayValue((EnumSoType)Convert.ToInt32(row.SoType)));
                creator.AddData("DSoCode", row[colSoCode]);

                // Zero is shown as blank, and the test is made on the text. For example, a
                // sequence of 0 gives "" and a sequence of 3 gives "3".
                string text = row[colSoSeq].ToString();
                creator.AddData("DSoSeq", text == "0" ? String.Empty : text);
                text = row[colSoDId].ToString();
                creator.AddData("DSoDId", text == "0" ? String.Empty : text);
                text = row[colSoId].ToString();
                creator.AddData("DSoId", text == "0" ? String.Empty : text);

                creator.AddData("DOrderCode", row[colPlanCode]);
                creator.AddData("DDueDate", row[colLUCD]);
                creator.AddData("DStartDate", row[colStartDate]);
                creator.AddData("DPlanQty", row.PlanQty);
                creator.AddData("DCrdQty", row.CrdQty);
                creator.AddData("DSupplyType", _GetDisplayValue((EnumSupplyType)Convert.ToInt32(row.SupplyType)));
                creator.AddData("DSchId", row[colSchId]);
                creator.AddData("DManualFlag", _GetDisplayValue((EnumMPManual)Convert.ToInt32(row.ManualFlag)));
                // The unplanned quantity is planned minus credited. For example, PlanQty 100 and
                // CrdQty 40 give 60.
                creator.AddData("DUnPlanQty", row.PlanQty - row.CrdQty);
                creator.AddData("DInvCode", row[colInvCode]);
                creator.AddData("DInvAddCode", row[colInvAddCode]);
                creator.AddData("DInvName", row[colInvName]);
                creator.AddData("DInvStd", row[colInvStd]);
                creator.AddData("DInvUnit", row[colUnitCode]);
                creator.AddData("DInvUnitName", row[colUnitName]);

                for(int i = 1 ; i <= 10 ; i++)
                    creator.AddData("DInvFree_" + i, row[colFrees[i - 1]]);
                for(int i = 1 ; i <= 16 ; i++)
                    creator.AddData("DInvDefine_" + i, row[colDefines[i - 1]]);

                //最后领用日期、最早领用日期
                if(!(bool)row[colIsRem])
                {
                    // Rows whose IsRem flag is false never show either date.
                    creator.AddData("DLUSD", String.Empty);
                    creator.AddData("DFUCD", String.Empty);
                }
                else
                {
                    // A null date or a date before minDate is blank. Any other date is written as
                    // a short date in the current culture.
                    if(row.IsLUSDNull())
                        creator.AddData("DLUSD", String.Empty);
                    else
                        creator.AddData("DLUSD", row.LUSD < minDate ? String.Empty : row.LUSD.ToShortDateString());

                    // In the detail XML, DFUCD is filled from the row's DueDate column.
                    if(row.IsDueDateNull())
                        creator.AddData("DFUCD", String.Empty);
                    else
                        creator.AddData("DFUCD", row.DueDate < minDate ? String.Empty : row.DueDate.ToShortDateString());
                }

                // A raw Status value of 2 yields 1, and every other value yields 0.
                creator.AddData("DIsFirm", row.Status == 2 ? 1 : 0);
                creator.AddData("DFirmUser", row[colFirmUser]);
                creator.AddData("DFirmDate", row[colFirmDate]);
                creator.AddData("DPlanner", row[colPlanner]);
                creator.AddData("DPlannerName", row[colPlannerName]);
                creator.AddData("DOnHand", row[colOnHand]);
                creator.AddData("DOnOrder", row[colOnOrder]);
                creator.AddData("DOnAllocate", row[colOnAllocate]);
                creator.AddData("DMinQty", row[colMinQty]);
                creator.AddData("DFixQty", row[colFixQty]);
                creator.AddData("DMulQty", row[colMulQty]);
                creator.AddData("DSafeQty", row[colSafeQty]);
                creator.AddData("editprop", String.Empty);
                creator.EndDataRow();
            }

            dataXml = creator.PushData();
            return true;
        }
        #endregion

        /// <summary>
        /// Defaults to the MPS plan type.
        /// </summary>
        public MP04005()
            : this("MPS")
        { }

        /// <summary>
        /// Only the text "MRP" switches the plan type to MRP, and any other module name keeps MPS.
        /// The base class is always given "MPS". __condition is always null at this point, so the
        /// default filter is always built.
        /// </summary>
        public MP04005(string ModuleName)
            : base("MPS")
        {
            if(ModuleName == "MRP")
                this.__pType = EnumPlanType.MRP;
            if(__condition == null)
            {
                __CreateParaList();
            }

            // 获取当前激活状态的计划单或物料需求计划 主键DefProjectId
            __defProjectId = MPSExecutor.BFPlanProject_GetIdByActiveFlag(__pType, this);
        }

        #region 表头属性

        /// <summary>
        /// Empty while no project is loaded or its ProjectId is null.
        /// </summary>
        public String ProjectId
        {
            get
            {
                if(__mProject == null || __mProject.IsPropertyNull("ProjectId"))
                    return String.Empty;
                return __mProject.ProjectId.ToString();
            }
        }

        /// <summary>
        /// The getter shows the code of the plan code the project refers to. The setter clears the
        /// project on empty text. Otherwise it checks that the code exists and belongs to this plan
        /// type, and looks up any saved project for it.
        /// </summary>
        public String PlanCode
        {
            get
            {
                if(__mProject == null || __mProject.IsPropertyNull("PlanCodeId"))
                    return String.Empty;
                return __mProject.RefPlanCode.PlanCode;
            }
            set
            {
                if(value.Length == 0)
                {
                    __mProject = null;
                    return;
                }
                //新建策略编制建议按时间
                PlanCodeRefItem oPlanCode = PlanCodeRef.Instance[value];
                if(PlanCodeRef.Instance.IsInvalidRefItem(oPlanCode))
                    throw new UFBusinessException(CResource.CreateResource
                        ("U8.MPS.1015080", value));

                if(oPlanCode.PlanType != __pType)
                    throw new UFBusinessException(CResource.CreateResource
                        ("U8.MPS.1015081"));

                // An id of 0 or below means no project is saved yet for this plan code. In that
                // case __CreateProjectBE starts an empty project.
                int ProjectId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(oPlanCode.PlanCodeId, this);
                // Outside browse mode, a code that already has a saved project raises a warning
                // rather than an error.
                if(_BillEditingMode != EnumBillEditingMode.Browse && ProjectId > 0)
                    this._PushWarnings(null, CResource.CreateResource("U8.MPS.1015099"));

                // This must run before SetPlanCodeId, because it replaces __mProject.
                __CreateProjectBE(ProjectId);
                //如果策略记录简易录入时，没有预存Id，则修改下计划编码
                if(ProjectId <= 0)
                    __mProject.SetPlanCodeId(value);
            }
        }

        /// <summary>
        /// Description of the referenced plan code, with the same null guards as PlanCode.
        /// </summary>
        public String PlanDesc
        {
            get
            {
                if(__mProject == null || __mProject.IsPropertyNull("PlanCodeId"))
                    return String.Empty;
                return __mProject.RefPlanCode.Description;
            }
        }

        /// <summary>
        /// The setter writes straight into __mProject, so a project must already be loaded.
        /// </summary>
        public String ReasonCode
        {
            get
            {
                if(__mProject == null || __mProject.IsPropertyNull("ReasonCode"))
                    return String.Empty;
                return __mProject.ReasonCode;
            }
            set { __mProject.ReasonCode = value; }
        }

        public String ReasonDesc
        {
            get
            {
                if(__mProject == null || __mProject.RefReason == null)
                    return String.Empty;
                return __mProject.RefReason.ReasonName;
            }
        }

        /// <summary>
        /// The flag is shown as display text and parsed back with _GetBoolValue. The setter needs a
        /// loaded project.
        /// </summary>
        public String ActiveFlag
        {
            get
            {
                if(__mProject == null)
                    return String.Empty;
                return this._GetDisplayValue(__mProject.ActiveFlag);
            }
            set
            {
                __mProject.ActiveFlag = this._GetBoolValue(value);
            }
        }

        /// <summary>
        /// Returns "1" only when an active project exists (__defProjectId &gt; 0) and the loaded,
        /// saved project is a different one. For example, with active id 7 and loaded id 9 it
        /// returns "1", and with loaded id 7 it returns "0".
        /// </summary>
        public string IsActiveFlagWarning
        {
            get
            {
                // __mProject == null 的情况下与 ProjectId 相等的另一种情况(简易录入，数据库中原无记录，计划编码在录入时输入)
                if(__defProjectId > 0 && __mProject != null && !__mProject.IsPropertyNull("ProjectId")
                    && __defProjectId != __mProject.ProjectId)
                {
                    return "1";
                }

                return "0";
            }
        }

        /// <summary>
        /// This getter and the three that follow read from __commonItem. They stay empty until a
        /// project has been created or loaded once.
        /// </summary>
        public String CreateUser
        {
            get
            {
                if(__commonItem != null)
                    return __commonItem.CreateUser;

                return String.Empty;
            }
        }

        public String CreateDate
        {
            get
            {
                if(__commonItem != null)
                    return __commonItem.CreateDate;

                return String.Empty;
            }
        }

        public String ModifyUser
        {
            get
            {
                if(__commonItem != null)
                    return __commonItem.ModifyUser;

                return String.Empty;
            }
        }

        public String ModifyDate
        {
            get
            {
                if(__commonItem != null)
                    return __commonItem.ModifyDate;

                return String.Empty;
            }
        }

        /// <summary>
        /// Empty text sets VTid to null. Other text goes through Convert.ToInt32, which throws on
        /// non-numeric input.
        /// </summary>
        public String VTid
        {
            get
            {
                if(__mProject == null || __mProject.IsPropertyNull("VTid"))
                    return String.Empty;
                return __mProject.VTid.ToString();
            }
            set
            {
                if(value.Length == 0)
                {
                    __mProject.SetPropertyNull("VTid");
                    return;
                }

                __mProject.VTid = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Writes are silently ignored unless the project has a saved ProjectId.
        /// </summary>
        public void SetDefineProperty(Int32 index, String val)
        {
            if(__mProject != null && !__mProject.IsPropertyNull("ProjectId"))
            {
                __mProject.UserDefinedItem[index] = val;
            }
        }

        /// <summary>
        /// Mirrors SetDefineProperty and is empty for a project without a saved id.
        /// </summary>
        public String GetDefineProperty(Int32 index)
        {
            if(__mProject == null || __mProject.IsPropertyNull("ProjectId"))
            {
                return String.Empty;
            }
            return __mProject.UserDefinedItem[index].ToString();
        }
        #endregion 表头属性

        #region 表体属性
        /// <summary>
        /// Every __detail* member reads through this, so _CurrentDetailPropertyRow must point at a
        /// valid row first.
        /// </summary>
        protected NetDemandItem _DDemand
        {
            get { return __netDemand.NetDemandItems[_CurrentDetailPropertyRow]; }
        }

        /// <summary>
        /// DemandId is returned without a null check.
        /// </summary>
        protected String __detailDDemandId
        {
            get
            {
                return _DDemand.DemandId.ToString();
            }
        }

        /// <summary>
        /// Empty when the row has no part yet.
        /// </summary>
        protected String __detailDPartId
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                return _DDemand.PartId.ToString();
            }
        }

        /// <summary>
        /// Empty text sets SoType to None, and other text is mapped from display text to the enum.
        /// After every write, the order reference is reset with type None, an empty code and
        /// sequence 0.
        /// </summary>
        protected String __detailDSoType
        {
            get
            {
                if(_DDemand.IsPropertyNull("SoType"))
                    return String.Empty;
                return _GetDisplayValue(_DDemand.SoType);
            }
            set
            {
                if(value.Length == 0)
                {
                    this._DDemand.SoType = EnumSoType.None;
                }
                else
                {
                    this._DDemand.SoType = (EnumSoType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumSoType, value);
                }
                this._DDemand.SetSoDId(EnumSoType.None, String.Empty, 0);
            }
        }

        /// <summary>
        /// Blank when SoDId is null or when the order id SoId is 0 or below.
        /// </summary>
        protected String __detailDSoDId
        {
            get
            {
                if(_DDemand.IsPropertyNull("SoDId") || _DDemand.SoId <= 0)
                    return String.Empty;
                return _DDemand.SoDId.ToString();
            }
        }

        /// <summary>
        /// The null test is on SoCode, and SoId is shown only when it is above 0.
        /// </summary>
        protected String __detailDSoId
        {
            get
            {
                if(_DDemand.IsPropertyNull("SoCode") || _DDemand.SoId <= 0)
                    return String.Empty;
                return _DDemand.SoId.ToString();
            }
        }

        protected String __detailDSoCode
        {
            get
            {
                if(_DDemand.IsPropertyNull("SoCode"))
                    return String.Empty;
                return _DDemand.SoCode;
            }
        }

        /// <summary>
        /// A sequence of 0 is shown as blank, the same as in the detail XML.
        /// </summary>
        protected String __detailDSoSeq
        {
            get
            {
                if(_DDemand.IsPropertyNull("SoSeq"))
                    return String.Empty;
                int SoSeq = _DDemand.SoSeq;
                if(SoSeq == 0)
                    return String.Empty;
                return SoSeq.ToString();
            }
        }

        /// <summary>
        /// A null ManualFlag gives Auto. Otherwise IsManual becomes 1 for true or 0 for false
        /// before the cast to EnumMPManual.
        /// </summary>
        protected String __detailDManualFlag
        {
            get
            {
                EnumMPManual eManual = EnumMPManual.Auto;
                if(!_DDemand.IsPropertyNull("ManualFlag"))
                    eManual = (EnumMPManual)Convert.ToInt32(this._DDemand.IsManual);
                return _GetDisplayValue(eManual);
            }
        }

        /// <summary>
        /// The planned order code of the row, blank when null.
        /// </summary>
        protected String __detailDOrderCode
        {
            get
            {
                if(_DDemand.IsPropertyNull("PlanCode"))
                    return String.Empty;
                return _DDemand.PlanCode;
            }
        }

        /// <summary>
        /// The getter tests the LUCD column for null but formats the DueDate property. In the
        /// setter, text that fails Utils.IsDateTimeString is dropped without error, and empty text
        /// clears LUCD.
        /// </summary>
        protected String __detailDDueDate
        {
            get
            {
                if(_DDemand.IsPropertyNull("LUCD"))
                    return String.Empty;
                return _DDemand.DueDate.ToShortDateString();
            }
            set
            {
                if(!Utils.IsDateTimeString(value))
                    return;

                if(value.Length == 0)
                {
                    this._DDemand.SetPropertyNull("LUCD");
                    return;
                }

                this._DDemand.DueDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// Same rules as the due date, applied to the StartDate column.
        /// </summary>
        protected String __detailDStartDate
        {
            get
            {
                if(_DDemand.IsPropertyNull("StartDate"))
                    return String.Empty;
                return _DDemand.StartDate.ToShortDateString();
            }
            set
            {
                if(!Utils.IsDateTimeString(value))
                    return;

                if(value.Length == 0)
                {
                    this._DDemand.SetPropertyNull("StartDate");
                    return;
                }

                this._DDemand.StartDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// Empty text stores 0 rather than null. Other text goes through Convert.ToDecimal.
        /// </summary>
        protected String __detailDPlanQty
        {
            get
            {
                if(_DDemand.IsPropertyNull("PlanQty"))
                    return String.Empty;
                return _DDemand.PlanQty.ToString();
            }
            set
            {
                if(value.Length == 0)
                {
                    this._DDemand.PlanQty = 0;
                    return;
                }

                this._DDemand.PlanQty = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// Read-only. It is the credited quantity that blocks deletion in __CanDelete.
        /// </summary>
        protected String __detailDCrdQty
        {
            get
            {
                if(_DDemand.IsPropertyNull("CrdQty"))
                    return String.Empty;
                return _DDemand.CrdQty.ToString();
            }
        }

        /// <summary>
        /// Blank when the row's SchId is null.
        /// </summary>
        protected String __detailDSchId
        {
            get
            {
                if(_DDemand.IsPropertyNull("SchId"))
                    return String.Empty;
                return _DDemand.SchId.ToString();
            }
        }

        /// <summary>
        /// Empty text falls back to Purchase. Other text is mapped from display text to
        /// EnumSupplyType.
        /// </summary>
        protected String __detailDSupplyType
        {
            get
            {
                if(_DDemand.IsPropertyNull("SupplyType"))
                    return String.Empty;
                return _GetDisplayValue(_DDemand.SupplyType);
            }
            set
            {
                if(value.Length == 0)
                {
                    this._DDemand.SupplyType = EnumSupplyType.Purchase;
                    return;
                }

                this._DDemand.SupplyType = (EnumSupplyType)_GetEnumValueFromDisplayValue(
                    EnumDisplayType.EnumSupplyType, value);
            }
        }

        /// <summary>
        /// Shown only for IsRem rows whose LUSD is not exactly the system minimum date. The detail
        /// XML instead blanks any date before that minimum.
        /// </summary>
        protected String __detailDLUSD
        {
            get
            {
                //最后领用日期
                string lusd = this._DDemand.LUSD.ToShortDateString();
                if(this._DDemand.IsRem &&
                    this._DDemand.LUSD != WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate)
                {
                    return lusd;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Same rule as LUSD, but read from the FUCD property.
        /// </summary>
        protected String __detailDFUCD
        {
            get
            {
                //最早领用日期
                string fucd = this._DDemand.FUCD.ToShortDateString();
                if(this._DDemand.IsRem &&
                    this._DDemand.FUCD != WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate)
                {
                    return fucd;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// This and DayQty are shown only for IsRem rows.
        /// </summary>
        protected String __detailDProDay
        {
            get
            {
                if(!this._DDemand.IsRem)
                    return string.Empty;

                return this._DDemand.ProDay.ToString();
            }
        }

        protected String __detailDDayQty
        {
            get
            {
                if(!this._DDemand.IsRem)
                    return string.Empty;

                return this._DDemand.DayQty.ToString();
            }
        }

        /// <summary>
        /// Computed on the fly and never stored. For example, 100 planned and 40 credited gives
        /// "60".
        /// </summary>
        protected String __detailDUnPlanQty
        {
            get
            {
                return (this._DDemand.PlanQty - this._DDemand.CrdQty).ToString();
            }
        }

        /// <summary>
        /// This and the other Inv* getters go through Part and Part.Inventory, and all of them
        /// return blank while the row has no part.
        /// </summary>
        protected String __detailDInvCode
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                return _DDemand.Part.InvCode;
            }
        }
        protected String __detailDInvAddCode
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                return _DDemand.Part.Inventory.InvAddCode;
            }
        }

        protected String __detailDInvName
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                return _DDemand.Part.Inventory.InvName;
            }
        }

        protected String __detailDInvStd
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                return _DDemand.Part.Inventory.InvStd;
            }
        }

        protected String __detailDInvUnit
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                return _DDemand.Part.Inventory.ComMetricUnit.UnitCode;
            }
        }

        protected String __detailDInvUnitName
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                return _DDemand.Part.Inventory.ComMetricUnit.UnitName;
            }
        }

        /// <summary>
        /// Reading changes data: a null status, or any status other than None or Fixed, is
        /// rewritten to Fixed before display. The setter maps true to Fixed and false to None.
        /// </summary>
        protected String __detailDIsFirm
        {
            get
            {
                if(_DDemand.IsPropertyNull("Status") ||
                    (_DDemand.Status != EnumStatus.None && _DDemand.Status != EnumStatus.Fixed))
                    _DDemand.Status = EnumStatus.Fixed;
                if(_DDemand.Status == EnumStatus.Fixed)
                    return _GetDisplayValue(true);
                else
                    return _GetDisplayValue(false);
            }
            set
            {
                bool flag = _GetBoolValue(value);
                if(flag)
                    this._DDemand.Status = EnumStatus.Fixed;
                else
                    this._DDemand.Status = EnumStatus.None;
            }
        }

        /// <summary>
        /// Applies the same status rewrite as __detailDIsFirm before reading FirmUser.
        /// </summary>
        protected String __detailDFirmUser
        {
            get
            {
                if(_DDemand.Status != EnumStatus.None && _DDemand.Status != EnumStatus.Fixed)
                    _DDemand.Status = EnumStatus.Fixed;
                if(_DDemand.IsPropertyNull("FirmUser"))
                    return String.Empty;
                return _DDemand.FirmUser;
            }
        }

        /// <summary>
        /// Applies the same status rewrite before formatting FirmDate as a short date.
        /// </summary>
        protected String __detailDFirmDate
        {
            get
            {
                if(_DDemand.Status != EnumStatus.None && _DDemand.Status != EnumStatus.Fixed)
                    _DDemand.Status = EnumStatus.Fixed;
                if(_DDemand.IsPropertyNull("FirmDate"))
                    return String.Empty;
                return _DDemand.FirmDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Returns the cached code. It is filled by __detailDPlannerName, so that getter must run
        /// first for the current row.
        /// </summary>
        protected String __detailDPlanner
        {
            get { return __sPlannerCode; }
        }

        /// <summary>
        /// Makes one back-end call on each read, using the first returned row for both code and
        /// name. With no part it returns blank and leaves the cache untouched. With no rows it
        /// clears both cached fields.
        /// </summary>
        protected String __detailDPlannerName
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;

                DataSet PlannerDs = MPSExecutor.BFNetDemand_GetPlanner(_DDemand.PartId, this);
                if(PlannerDs == null || PlannerDs.Tables.Count <= 0 || PlannerDs.Tables[0].Rows.Count <= 0)
                {
                    __sPlannerCode = String.Empty;
                    __sPlannerName = String.Empty;
                }
                else
                {
                    __sPlannerCode = PlannerDs.Tables[0].Rows[0]["PlannerCode"].ToString();
                    __sPlannerName = PlannerDs.Tables[0].Rows[0]["PlannerName"].ToString();
                }
                return __sPlannerName;
            }
        }

        /// <summary>
        /// This and the MinQty, FixQty and SafeQty getters read lot-size settings from the row's
        /// part, and are blank when the part or the value is null.
        /// </summary>
        protected String __detailDMulQty
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;
                if(_DDemand.Part.IsPropertyNull("MulQty"))
                    return String.Empty;
                else
                    return _DDemand.Part.MulQty.ToString();
            }
        }

        /// <summary>
        /// Reads the untyped OnHand column filled by __GetQty. It stays blank for rows whose part
        /// had no stock data.
        /// </summary>
        protected String __detailDOnHand
        {
            get
            {
                DataRow sourceRow = _DDemand.DataSource;
                if(sourceRow.IsNull("OnHand"))
                    return String.Empty;
                return sourceRow["OnHand"].ToString();
            }
        }

        /// <summary>
        /// The OnOrder column is filled by __PushQtyIntoRow together with OnHand.
        /// </summary>
        protected String __detailDOnOrder
        {
            get
            {
                DataRow sourceRow = _DDemand.DataSource;
                if(sourceRow.IsNull("OnOrder"))
                    return String.Empty;
                return sourceRow["OnOrder"].ToString();
            }
        }

        protected String __detailDMinQty
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;

                if(_DDemand.Part.IsPropertyNull("MinQty"))
                    return String.Empty;
                else
                    return _DDemand.Part.MinQty.ToString();
            }
        }

        /// <summary>
        /// The OnAllocate column is filled together with OnHand and OnOrder.
        /// </summary>
        protected String __detailDOnAllocate
        {
            get
            {
                DataRow sourceRow = _DDemand.DataSource;
                if(sourceRow.IsNull("OnAllocate"))
                    return String.Empty;
                return sourceRow["OnAllocate"].ToString();
            }
        }

        protected String __detailDFixQty
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;

                if(_DDemand.Part.IsPropertyNull("FixQty"))
                    return String.Empty;
                else
                    return _DDemand.Part.FixQty.ToString();
            }
        }

        protected String __detailDSafeQty
        {
            get
            {
                if(_DDemand.IsPropertyNull("PartId"))
                    return String.Empty;

                if(_DDemand.Part.IsPropertyNull("SafeQty"))
                    return String.Empty;
                else
                    return _DDemand.Part.SafeQty.ToString();
            }
        }

        /// <summary>
        /// The index is passed straight to PartFreeItems, and the result is blank when there is no
        /// part.
        /// </summary>
        protected String __GetDetailDInvFreeProperty(int index)
        {
            if(_DDemand.IsPropertyNull("PartId"))
                return String.Empty;
            return _DDemand.Part.PartFreeItems[index];
        }
        /// <summary>
        /// Ignored while the row has no part.
        /// </summary>
        public void __SetDetailDInvFreeProperty(int index, string val)
        {
            if(!_DDemand.IsPropertyNull("PartId"))
                this._DDemand.Part.PartFreeItems[index] = val;
        }
        /// <summary>
        /// Writes the row's own user-defined item, not the inventory's, and only when a part is
        /// set.
        /// </summary>
        public void SetDetailDDefine(Int32 index, String value)
        {
            if(!_DDemand.IsPropertyNull("PartId"))
                this._DDemand.UserDefinedItem[index] = value;
        }
        /// <summary>
        /// Writes to the inventory definition reached through the part, and only when a part is
        /// set.
        /// </summary>
        protected void __SetDetailDInvDefineProperty(Int32 index, String value)
        {
            if(!_DDemand.IsPropertyNull("PartId"))
                this._DDemand.Part.Inventory.InvDefined[index] = value;
        }

        protected String __GetDetailDInvDefineProperty(Int32 index)
        {
            if(_DDemand.IsPropertyNull("PartId"))
                return String.Empty;
            return _DDemand.Part.Inventory.InvDefined[index].ToString();
        }
        /// <summary>
        /// Returns the text "False" while there is no part, so callers always get a true/false
        /// style value.
        /// </summary>
        protected String __GetDetailDBStrFreeProperty(Int32 index)
        {
            if(_DDemand.IsPropertyNull("PartId"))
                return "False";
            return _DDemand.Part.Inventory.StrFreeItemDefinition[index].ToString();

        }



        /// <summary>
        /// Works like __GetDetailDBStrFreeProperty but tests the part with BASBEValidater rather
        /// than a null check.
        /// </summary>
        protected String __GetDetailBStrFreeProperty(Int32 index)
        {
            NetDemandItem currentItem = __netDemand.NetDemandItems[_CurrentDetailPropertyRow];
            if(BASBEValidater.IsValidPart(currentItem.Part))
                return currentItem.Part.Inventory.StrFreeItemDefinition[index].ToString();
            else
                return "False";
        }

        #endregion 表体属性

        #region 逻辑判断

        /// <summary>
        /// Default filter. IsNew "1" makes __LoadByCondition skip the server query and produce an
        /// empty data set. Each free-item bound array has ten slots, one per free item.
        /// </summary>
        private void __CreateParaList()
        {
            __condition = new Hashtable();
            __condition.Add("SupplyType", "0");
            __condition.Add("MPSFlag", "1");
            __condition.Add("sInvCode", String.Empty);
            __condition.Add("eInvCode", String.Empty);
            __condition.Add("sInvAddCode", String.Empty);
            __condition.Add("eInvAddCode", String.Empty);
            __condition.Add("sInvName", String.Empty);
            __condition.Add("eInvName", String.Empty);
            __condition.Add("sInvStd", String.Empty);
            __condition.Add("eInvStd", String.Empty);
            __condition.Add("sInvFree", new String[]
                                       {
                                           string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,

                                           string.Empty, string.Empty, string.Empty, string.Empty, string.Empty
                                       });
            __condition.Add("eInvFree", new String[]
                                        {
                                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,

                                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty
                                        });
            __condition.Add("ManualFlag", "2");
            __condition.Add("sMoCode", String.Empty);
            __condition.Add("eMoCode", String.Empty);
            __condition.Add("sStartDate", String.Empty);
            __condition.Add("eStartDate", String.Empty);
            __condition.Add("sDueDate", String.Empty);
            __condition.Add("eDueDate", String.Empty);
            __condition.Add("SoType", "0");
            __condition.Add("sSoCode", String.Empty);
            __condition.Add("eSoCode", String.Empty);
            __condition.Add("sSoSeq", String.Empty);
            __condition.Add("eSoSeq", String.Empty);
            __condition.Add("IsNew", "1");
            __condition.Add("PlanCode", String.Empty);
            __condition.Add("sFirmUser", String.Empty);
            __condition.Add("eFirmUser", String.Empty);
            __condition.Add("sFirmDate", String.Empty);
            __condition.Add("eFirmDate", String.Empty);
            __condition.Add("DocStatus", String.Empty);
            __condition.Add("sPlanner", String.Empty);
            __condition.Add("ePlanner", String.Empty);
            __condition.Add("UnPlanQtyFlag", String.Empty);
        }

        /// <summary>
        /// Refuses to delete any row with a nonzero credited quantity.
        /// </summary>
        private void __CanDelete(Int32 row)
        {
            NetDemandItem demandRow = __netDemand.NetDemandItems[row];
            if(demandRow.CrdQty != 0.0m)
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015065"));
        }

        /// <summary>
        /// Drops the project, then loads the demand set for the single id 0. Because the project is
        /// null, CurrentId becomes -1.
        /// </summary>
        private void __ClearData()
        {
            __mProject = null;
            __LoadBySchIds(new Int32[] { 0 });

        }

        /// <summary>
        /// A new typed data set with no rows. Both the load fallback and the copy path use it.
        /// </summary>
        private NetDemandDs __CreateNetDemandDs()
        {
            NetDemandDs ds = new NetDemandDs();

            return ds;
        }

        /// <summary>
        /// A positive id loads the saved project, and anything else starts an empty one. The
        /// common-item proxy is rebuilt together with the project.
        /// </summary>
        private void __CreateProjectBE(int aProjectId)
        {
            PlanProjectDs dsPrj = null;
            if(aProjectId > 0)
                dsPrj = MPSExecutor.BFPlanProject_LoadByProjectId(aProjectId, this);
            else
                dsPrj = MPSExecutor.BFPlanProject_NewEmpty(this);

            __mProject = new PlanProject(dsPrj, __pType);
            __commonItem = new EntityCommonItemProxy(__mProject.CommonItem);
        }

        /// <summary>
        /// A null or empty id list is replaced by the single id 0 before the back-end load.
        /// </summary>
        private void __LoadBySchIds(Int32[] SchIds)
        {
            NetDemandDs oNetDemandDs = null;


            if(SchIds == null || SchIds.Length == 0)
            {
                SchIds = new Int32[] { 0 };
            }

            // Every load path ends in __DealAfterLoadData, so the stock columns, the Gantt cache
            // and CurrentId are handled in one place.
            oNetDemandDs = MPSExecutor.BFNetDemand_LoadByIds(SchIds, this);

            __DealAfterLoadData(oNetDemandDs);
        }

        /// <summary>
        /// Only queries when SetCondition has set IsNew to "0". The project is rebuilt from the
        /// filter's plan code, and an unsaved code is stamped on a new empty project. If the plan
        /// type does not match, the throw happens after __mProject has already been replaced.
        /// </summary>
        private void __LoadByCondition()
        {
            NetDemandDs oNetDemandDs = null;
            if(__condition[("IsNew")].ToString() == "0")
            {
                String PlanCode = (string)__condition["PlanCode"];
                int ProjectId = MPSExecutor.BFPlanProject_GetIdByPlanCode(PlanCode, this);
                __CreateProjectBE(ProjectId);
                if(ProjectId <= 0)
                    __mProject.SetPlanCodeId(PlanCode);

                if(__mProject != null && __mProject.RefPlanCode.PlanType != __pType)
                {
                    throw new UFBusinessException(CResource.CreateResource
                           ("U8.MPS.1015081"));
                }

                oNetDemandDs = MPSExecutor.BFNetDemand_LoadByCompositeCondition(__condition, this);
            }

            // Without a query the bill shows an empty demand set rather than keeping the old rows.
            if(null == oNetDemandDs)
            {
                oNetDemandDs = __CreateNetDemandDs();
            }

            __DealAfterLoadData(oNetDemandDs);
        }

        /// <summary>
        /// Fills the stock columns first and then calls AcceptChanges. This keeps those filled
        /// values from counting as edits when Save checks HasChanges.
        /// </summary>
        private void __DealAfterLoadData(NetDemandDs ds)
        {
            //需要显示即时库存量，在此处处理
            if(ds.Tables[0].Rows.Count > 0 && __onHandFlag)
            {
                List<DataRow> Rows = new List<DataRow>();
                foreach(DataRow row in ds.Tables[0].Rows)
                    Rows.Add(row);

                __GetQty(Rows);
            }
            ds.AcceptChanges();
            __netDemand = new NetDemand(ds);
            __netDemand.MPSFlag = __pType;
            // Clearing the chart makes the next GetGantData rebuild it from the new rows.
            __gant = null;

            if(__mProject == null)
                CurrentId = -1;
            else
                CurrentId = this.__mProject.ProjectId;
        }

        /// <summary>
        /// The project id has to exist before the project is saved and before the demand rows are
        /// stamped with it.
        /// </summary>
        private void __DealPlanProject(PlanProject objPlanProject)
        {
            __DealPlanProjectId(objPlanProject);

            __SavePlanProject(objPlanProject);
        }

        /// <summary>
        /// A project without an id is saved once. Its id is then read back by plan code id and
        /// written into the data set row, so later saves and CurrentId use it.
        /// </summary>
        private void __DealPlanProjectId(PlanProject objPlanProject)
        {
            if(objPlanProject.IsPropertyNull("ProjectId") || objPlanProject.ProjectId <= 0)
            {
                PlanProjectDs dsPlanProject = (PlanProjectDs)objPlanProject.DataObject;
                MPSExecutor.BFPlanProject_Save(dsPlanProject, this);
                int AddId = dsPlanProject.PlanProject[0].PlanCodeId;
                AddId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(AddId, this);
                dsPlanProject.PlanProject[0].ProjectId = AddId;
            }
        }

        /// <summary>
        /// Saves only if the project or the demand rows changed, and moves the version forward
        /// first. An active project also has its active flag updated before the save.
        /// </summary>
        private void __SavePlanProject(PlanProject objPlanProject)
        {
            int ProjectId = objPlanProject.ProjectId;

            PlanProjectDs dsPlanProject = (PlanProjectDs)objPlanProject.DataObject;

            if(dsPlanProject.HasChanges() ||
                ((NetDemandDs)__netDemand.DataObject).HasChanges())
            {
                objPlanProject.CommonItem.MoveToNextVersion();

                if(objPlanProject.ActiveFlag)
                    MPSExecutor.BFPlanProject_UpdateActiveFlag(ProjectId, objPlanProject.ActiveFlag, this);

                MPSExecutor.BFPlanProject_Save(dsPlanProject, this);
            }
        }

        /// <summary>
        /// Stamps every row with CurrentId and checks its supply type. It then runs the
        /// collection's integrity check and Pack, so a single bad row stops the whole save.
        /// </summary>
        private void __CheckNetDemandItems(NetDemand objNetDemand)
        {
            NetDemandItem aNetDemandItem;
            foreach(NetDemandItem tbNetDemandItem in __netDemand.NetDemandItems)
            {
                aNetDemandItem = tbNetDemandItem;

                __CheckProjectIdIsExist(aNetDemandItem);
                __CheckSupplyTypeByInvAttr(aNetDemandItem);

            }

            __netDemand.CheckStructureIntegrity();
            __netDemand.Pack();
        }

        /// <summary>
        /// Rows with a null or different ProjectId are written through the raw DataSource row so
        /// that they follow the current project.
        /// </summary>
        private void __CheckProjectIdIsExist(NetDemandItem objNetDemandItem)
        {
            if(objNetDemandItem.IsPropertyNull("ProjectId") ||
                objNetDemandItem.ProjectId != CurrentId)
            {
                objNetDemandItem.DataSource["ProjectId"] = CurrentId;
            }
        }

        /// <summary>
        /// A supply type must be allowed by the part's inventory settings: Production needs
        /// BeMOrder, Purchase needs IsPur and OutSource needs IsSub. Otherwise it throws with the
        /// inventory code and the type's display text.
        /// </summary>
        private static void __CheckSupplyTypeByInvAttr(NetDemandItem objNetDemandItem)
        {
            if(!objNetDemandItem.Part.Inventory.PartOption.BeMOrder && objNetDemandItem.SupplyType == EnumSupplyType.Production ||
                (!objNetDemandItem.Part.Inventory.InvAttr.IsPur && objNetDemandItem.SupplyType == EnumSupplyType.Purchase ||
                !objNetDemandItem.Part.Inventory.InvAttr.IsSub && objNetDemandItem.SupplyType == EnumSupplyType.OutSource))
            {
                string sDisValue = DisplayEnumConvert.Instance.GetDisplayValue(objNetDemandItem.SupplyType);
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015101",
                    objNetDemandItem.Part.InvCode, sDisValue));
            }
        }

        /// <summary>
        /// Copies the current rows into a fresh data set, which New uses for the copy-bill path.
        /// </summary>
        private NetDemand _CopyNetDemand()
        {
            NetDemandDs dsNetDemand = __CreateNetDemandDs();
            NetDemand objNetDemand = new NetDemand(dsNetDemand);
            NetDemand.CopyData(__netDemand, objNetDemand);
            return objNetDemand;
        }
        /// <summary>
        /// Each cached entry is a list in the order on hand, on order, allocated. Parts with no
        /// entry leave the row unchanged.
        /// </summary>
        private static void __PushQtyIntoRow(Hashtable Qtys, DataRow dr)
        {
            int iKey = (int)dr["PartId"];
            if(Qtys.Contains(iKey))
            {
                ArrayList list = (ArrayList)Qtys[iKey];
                dr["OnHand"] = (decimal)list[0];
                dr["OnOrder"] = (decimal)list[1];
                dr["OnAllocate"] = (decimal)list[2];
            }
        }

        /// <summary>
        /// Wraps one row so that SetPartId can share the batch logic.
        /// </summary>
        private void __GetQty(DataRow Row)
        {
            List<DataRow> Rows = new List<DataRow>();
            Rows.Add(Row);
            __GetQty(Rows);
        }
        /// <summary>
        /// Rows without a part are skipped, and parts already cached are filled from __htQty. The
        /// remaining part ids are deduplicated and fetched in one call. For example, rows with
        /// parts 5, 5 and 8, with 5 cached, fetch only 8.
        /// </summary>
        private void __GetQty(List<DataRow> DDemandRows)
        {
            var PartIds = new List<DataRow>();
            int PartId;
            foreach(DataRow Row in DDemandRows)
            {
                if(Row.IsNull("PartId"))
                    continue;

                PartId = (int)Row["PartId"];

                if(__htQty.ContainsKey(PartId))
                {
                    __PushQtyIntoRow(__htQty, Row);
                    continue;
                }
                PartIds.Add(Row);
            }

            if(PartIds.Count > 0)
            {
                //获取当前物料即时库存量、可用量、即可用量
                ArrayList list = new ArrayList();

                foreach(DataRow Row in PartIds)
                {
                    PartId = (int)Row["PartId"];
                    if(!list.Contains(PartId))
                    {
                        list.Add(PartId);
                    }
                }

                // The delete call always runs just before the fetch, each time any part is missing
                // from the cache.
                MPSExecutor.BFMps_DelInvUseableQty(this);
                Hashtable Qtys = MPSExecutor.BFMps_GetInvUseableQty(list, this);
                foreach(DataRow Row in PartIds)
                {
                    __PushQtyIntoRow(Qtys, Row);
                }

                // New results are added to the cache, so later rows with the same part skip the
                // back-end call.
                foreach(object key in Qtys.Keys)
                {
                    __htQty.Add(key, Qtys[key]);
                }
            }
        }
        #endregion 逻辑判断

        #region IBillCommand 成员

        /// <summary>
        /// After CopyCurrentBill, keeps a copy of the current rows under no project and clears the
        /// copy flag. Otherwise it clears the bill.
        /// </summary>
        public void New()
        {
            _BillEditingMode = EnumBillEditingMode.Add;

            // 复制
            if(__isCopyed)
            {
                __mProject = null;
                //  复制原有数据
                __netDemand = _CopyNetDemand();
                //  初始化 撤销复制
                __isCopyed = false;
            }
            else
            { __ClearData(); }
        }

        /// <summary>
        /// Only switches the editing mode, and the data stays as loaded.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.Edit;
        }

        /// <summary>
        /// Deletes by the loaded project's id, so a project must be present, then clears the bill
        /// and returns to browse.
        /// </summary>
        public void Delete()
        {
            MPSExecutor.BFPlanProject_DeleteProjectIdData(__mProject.ProjectId, this);

            __ClearData();

            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        /// <summary>
        /// Throws away edits by reloading with the last filter.
        /// </summary>
        public void Undo()
        {
            _BillEditingMode = EnumBillEditingMode.Browse;

            __LoadByCondition();
        }

        /// <summary>
        /// Saves the project before the demand rows, so CurrentId holds its id when
        /// __CheckProjectIdIsExist stamps the rows.
        /// </summary>
        public Int32 Save()
        {
            NetDemandDs dsNetDemand = (NetDemandDs)__netDemand.DataObject;
            int planCodeId = __mProject.PlanCodeId;//在保存前得到策略编码
            __DealPlanProject(__mProject);
            //需求计划完成后需要刷新刷头
            if(__mProject == null)
                CurrentId = -1;
            else
                CurrentId = __mProject.ProjectId;

            // Returns 0 when no demand row changed, even though the project may already have been
            // saved above.
            if(!dsNetDemand.HasChanges())
                return 0;

            if(__netDemand.NetDemandItems.Count > 0)
            {
                __CheckNetDemandItems(__netDemand);
            }

            // Uses the data set returned by the back end, so DemandId values assigned on save are
            // available for the reload.
            dsNetDemand = MPSExecutor.BFNetDemand_Save(dsNetDemand, this);
            dsNetDemand.AcceptChanges();

            int num = dsNetDemand.NetDemand.Rows.Count;
            int[] SchIds;
            if(num < 1)
            {
                SchIds = null;
            }
            else
            {
                SchIds = new int[num];
                for(int i = 0 ; i < num ; i++)
                {
                    SchIds[i] = Convert.ToInt32(dsNetDemand.NetDemand.Rows[i]["DemandId"]);
                }
            }

            // Reloading by the saved ids shows exactly the rows just written, and an empty result
            // becomes the id 0 load.
            __LoadBySchIds(SchIds);

            _BillEditingMode = EnumBillEditingMode.Browse;

            return 1;
        }
        #endregion

        #region IBillCommand 成员

        /// <summary>
        /// Checks the credited quantity before removing the row, then keeps the sort manager in
        /// step with the removed index.
        /// </summary>
        public void DeleteDetail(Int32 row)
        {
            IBusinessRowItemContainer netDemandItems = __netDemand.NetDemandItems;

            this.__CanDelete(row);

            netDemandItems.Remove(row);
            this._SynchroDataSortDelete(row);
        }
        #endregion

        #region IPageUpDown 成员

        /// <summary>
        /// This and LoadNext and LoadPrev only set browse mode, and no data is loaded.
        /// </summary>
        public void LoadFirst()//MP04005003
        {
            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        /// <summary>
        /// Reloads with the current filter.
        /// </summary>
        public void LoadLast()
        {
            __LoadByCondition();

            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        public void LoadNext()//MP04005005
        {
            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        public void LoadPrev()//MP04005004
        {
            _BillEditingMode = EnumBillEditingMode.Browse;
        }
        #endregion

        #region IDataLoader 成员

        /// <summary>
        /// The id is not used, and the bill reloads with the current filter.
        /// </summary>
        public void LoadById(int id)
        {
            __LoadByCondition();
            _BillEditingMode = EnumBillEditingMode.Browse;
        }

        #endregion

        /// <summary>
        /// When the part resolves, copies the inventory Policy into the row's "Police" column and
        /// fetches stock quantities for this row alone.
        /// </summary>
        public void SetPartId(Int32 row, String invCode, String[] freeItem)
        {
            NetDemandItem detailRow = __netDemand.NetDemandItems[row];
            detailRow.SetPartId(invCode, freeItem);
            if(!detailRow.IsPropertyNull("PartId"))
            {
                detailRow.DataSource["Police"] = detailRow.Part.Inventory.Policy;
                __GetQty(detailRow.DataSource);
            }
        }

        /// <summary>
        /// An empty sequence becomes 0, and any other text goes through Convert.ToInt32. The type
        /// is given as display text.
        /// </summary>
        public void SetSoDId(Int32 row, String type, String code, String seq)
        {
            NetDemandItem detailRow = __netDemand.NetDemandItems[row];
            int iSeq = 0;
            if(seq != String.Empty)
                iSeq = Convert.ToInt32(seq);
            detailRow.SetSoDId((EnumSoType)_GetEnumValueFromDisplayValue(
                EnumDisplayType.EnumSoType, type), code, iSeq);
        }

        /// <summary>
        /// Expects at least 32 entries in info. Null entries are replaced with empty text in the
        /// caller's own array.
        /// </summary>
        public void SetCondition(string[] info, string[] sinvfree, string[] einvfree)
        {
            int iCondition = 0;

            for(int m = 0 ; m < info.Length ; m++)
            {
                if(info[m] == null)
                {
                    info[m] = string.Empty;
                }
            }

            // Only "1" keeps MPSFlag at "1", and any other value stores "0".
            if(info[0] == "1")
            {
                __condition["MPSFlag"] = "1";
            }
            else
            {
                __condition["MPSFlag"] = "0";
            }
            //供需类型高级用法：单层主需求计划；多层主需求计划；组合件净需求计划；%%%（不替代物料）
            iCondition = Convert.ToInt32(info[1]);
            // Maps the screen's supply choice to the stored code: 2 becomes 3, 3 becomes 2, 4
            // becomes 1, 5 becomes 7, and anything else becomes 0.
            switch(iCondition)
            {
                case 2:
                    iCondition = 3;
                    break;
                case 3:
                    iCondition = 2;
                    break;
                case 4:
                    iCondition = 1;
                    break;
                case 5:
                    iCondition = 7;
                    break;
                default:
                    iCondition = 0;
                    break;
            }
            __condition["SupplyType"] = iCondition.ToString();

            __condition["sInvCode"] = info[2];
            __condition["eInvCode"] = info[3];
            __condition["sInvAddCode"] = info[4];
            __condition["eInvAddCode"] = info[5];
            __condition["sInvName"] = info[6];
            __condition["eInvName"] = info[7];
            __condition["sInvStd"] = info[8];
            __condition["eInvStd"] = info[9];
            // The free-item bound arrays are stored by reference, not copied.
            __condition["sInvFree"] = sinvfree;
            __condition["eInvFree"] = einvfree;
            iCondition = Convert.ToInt32(info[10]);
            //计划类型

            switch(iCondition)
            {
                case 2:// nun
                    iCondition = 1;
                    break;
                case 3:// nman
                    iCondition = 0;
                    break;
                default: //all
                    iCondition = 2;
                    break;
            }
            __condition["ManualFlag"] = iCondition.ToString();

            __condition["sMoCode"] = info[11];
            __condition["eMoCode"] = info[12];
            // Empty dates clear the earlier filter value, so no bound from a previous search
            // persists.
            __condition["sStartDate"] = info[13];
            __condition["eStartDate"] = info[14];
            __condition["sDueDate"] = info[15];
            __condition["eDueDate"] = info[16];
            iCondition = Convert.ToInt32(info[17]);
            // 1 and 3 are kept as they are, and everything else, including 2, becomes 0.
            switch(iCondition)
            {
                case 1://eanselectsoitem
                    iCondition = 1;
                    break;
                case 3://no
                    iCondition = 3;
                    break;
                case 2://all
                default:
                    iCondition = 0;
                    break;
            }
            //销售类型
            __condition["SoType"] = iCondition.ToString();

            __condition["sSoCode"] = info[18];
            __condition["eSoCode"] = info[19];

            // The sequence bounds are overwritten only with a nonzero, non-empty value, so
            // otherwise the value from an earlier call stays.
            if(!(info[20].Equals(String.Empty)) && !(info[20].Equals("0")))
            {
                __condition["sSoSeq"] = info[20];
            }
            if(!(info[21].Equals(String.Empty)) && !(info[21].Equals("0")))
            {
                __condition["eSoSeq"] = info[21];
            }
            // Marks the filter as a real query so that __LoadByCondition reaches the back end.
            __condition["IsNew"] = "0";
            __condition["PlanCode"] = info[22];
            __condition["sFirmUser"] = info[23];
            // A firm-user code is replaced by that user's name when it resolves to a valid user,
            // and unknown codes are kept as typed.
            if(!__condition["sFirmUser"].ToString().Equals(string.Empty))
            {
                UserRefItem suserItem = UserRef.Instance[__condition["sFirmUser"].ToString()];
                if(BASBEValidater.IsValidUser(suserItem))
                {
                    __condition["sFirmUser"] = suserItem.UserName;
                }
            }
            __condition["eFirmUser"] = info[24];
            if(!__condition["eFirmUser"].ToString().Equals(string.Empty))
            {
                UserRefItem euserItem = UserRef.Instance[__condition["eFirmUser"].ToString()];
                if(BASBEValidater.IsValidUser(euserItem))
                {
                    __condition["eFirmUser"] = euserItem.UserName;
                }

            }

            // Unlike the start and due dates, empty firm-date bounds keep the earlier value.
            if(!string.Equals(info[25], string.Empty))
            {
                __condition["sFirmDate"] = info[25];
            }
            if(!string.Equals(info[26], string.Empty))
            {
                __condition["eFirmDate"] = info[26];
            }
            // Maps 3 to 1, keeps 2 and maps anything else to 0. The result is stored as an int,
            // not as text like the other entries.
            iCondition = Convert.ToInt32(info[27]);
            //计划订单下达状态
            switch(iCondition)
            {
                case 3:
                    iCondition = 1;
                    break;
                case 2:
                    iCondition = 2;
                    break;
                default:
                    iCondition = 0;
                    break;
            }
            __condition["DocStatus"] = iCondition;
            __condition["sPlanner"] = info[28];
            __condition["ePlanner"] = info[29];
            // Controls whether __DealAfterLoadData fetches stock quantities on the next load.
            __onHandFlag = _GetBoolValue(info[30]);
            __condition["UnPlanQtyFlag"] = info[31];


        }

        /// <summary>
        /// Convert.ToByte throws for values outside 0 to 255. Every row gets the same status, and
        /// the last row is left as the current one.
        /// </summary>
        public void ChangeStatus(Int32 Status)
        {
            EnumStatus eStatus = (EnumStatus)Convert.ToByte(Status);
            for(int i = 0 ; i < __netDemand.NetDemandItems.Count ; i++)
            {
                __netDemand.NetDemandItems[i].Status = eStatus;
                _CurrentDetailPropertyRow = i;
            }
        }

        /// <summary>
        /// Fetches the item at the index equal to the current count, one past the last existing
        /// row. It copies the chosen row into that item and then makes it the current row.
        /// </summary>
        public void CopyCurrentDetailRow(Int32 RowNo)
        {
            _CurrentDetailPropertyRow = RowNo;
            int intemax = _DetailCount;
            NetDemandItem objNetDemandItem = __netDemand.NetDemandItems[intemax];

            NetDemandItem.CopyData(this._DDemand, objNetDemandItem);

            _CurrentDetailPropertyRow = intemax;
        }

        // 复制
        public void CopyCurrentBill()
        {
            // Only sets the flag, which the next New call uses up.
            __isCopyed = true;
        }

        #region IDataLoad Members

        /// <summary>
        /// Starts at -1, the same value used when no project is loaded.
        /// </summary>
        private int __currentId = -1;

        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }

        #endregion

        #region IDataLoad 成员

        /// <summary>
        /// The boxed id must be an int or the cast throws, and the id is then ignored by LoadById.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            this.LoadById((int)Id);
        }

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
        /// 单据的加载器
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }
        #endregion


        #region IGant 成员

        /// <summary>
        /// The chart is built once from the current rows and reused until a load clears it. Nodes
        /// are grouped by the SoCodeSeq column that MPGant adds.
        /// </summary>
        public DataSet GetGantData(string angleType, string sortType)
        {
            if(__gant == null)
            {
                __gant = new MPGant(this.__netDemand.NetDemandItems, ((NetDemandDs)this.__netDemand.DataObject).NetDemand, "PlanCode", 2);
                __gant.InitDataSoucre();
            }

            return __gant.GetGantData("SoCodeSeq", sortType, string.Empty, "DemandId");
        }

        /// <summary>
        /// Updates only the first row with the matching DemandId, and does nothing if none matches.
        /// When the new start falls after the old due date, the due date is written first, so start
        /// never exceeds due between the two writes as long as endDate is not before startDate.
        /// </summary>
        public void SetChanges(int demandId, DateTime startDate, DateTime endDate)
        {
            foreach(NetDemandItem item in this.__netDemand.NetDemandItems)
            {
                if(item.DemandId == demandId)
                {
                    if(startDate > item.DueDate)
                    {
                        item.DueDate = endDate;
                        item.StartDate = startDate;
                    }
                    else
                    {
                        item.StartDate = startDate;
                        item.DueDate = endDate;
                    }
                    break;
                }
            }

        }


        /// <summary>
        /// Runs the full Save, which includes the project and reloads the rows.
        /// </summary>
        public void UpdateStartEndDate()
        {
            Save();
        }


        /// <summary>
        /// Reverts every change in the demand data set. The cached Gantt chart is not rebuilt.
        /// </summary>
        public void RejectChange()
        {
            this.__netDemand.DataObject.RejectChanges();
        }

        #endregion

        /// <summary>
        /// 甘特图内部类
        /// </summary>
        class MPGant : BillGant
        {
            /// <summary>
            /// Maps DemandId to the row's SoCodeSeq text for _GetNodeData.
            /// </summary>
            private readonly Hashtable __ht;
            public MPGant(BusinessRowCollection items, DataTable dt, string docName, int level)
                : base(items, dt, docName, level)
            {
                __ht = new Hashtable();
            }

            /// <summary>
            /// Adds a SoCodeSeq column that joins type, code and sequence. For example, type text
            /// "T", code "SO1" and sequence 2 give "T/SO1/2". A blank type gives an empty key.
            /// </summary>
            public override void InitDataSoucre()
            {
                _sourceDt.Columns.Add("SoCodeSeq", typeof(string));
                __ht.Clear();
                foreach(DataRow row in _sourceDt.Rows)
                {
                    String sSoType = row.IsNull("SoType") ? string.Empty : this._GetDisplayValue((EnumSoType)(byte)row["SoType"]);
                    String SoCode = row.IsNull("SoCode") ? string.Empty : row["SoCode"].ToString();
                    String SoSeq = row.IsNull("SoSeq") ? string.Empty : row["SoSeq"].ToString();
                    String SoCodeSeq;
                    if(sSoType.Trim().Length == 0)
                    {
                        SoCodeSeq = string.Empty;
                    }
                    else
                    {

                        SoCodeSeq = sSoType + "/" + SoCode + "/" + SoSeq;
                    }
                    row["SoCodeSeq"] = SoCodeSeq;
                    // The demand ids must be unique, because Hashtable.Add throws on a duplicate.
                    __ht.Add(row["DemandId"], SoCodeSeq);
                }
            }

            /// <summary>
            /// Sorts by the order key first so that rows of the same order stay together.
            /// </summary>
            protected override string _GetSortProperty(string angleType, string sortType)
            {
                return "SoCodeSeq, " + sortType;
            }
            /// <summary>
            /// Builds one semicolon-separated record after the base fields, in a fixed order the
            /// chart reads by position. Dates always use dd/MM/yyyy, whatever the culture. The
            /// unplanned quantity uses "#,##0.00", so 1234.5 becomes "1,234.50".
            /// </summary>
            protected override string _GetNodeData(BusinessRowItem rowItem, string structCode, int id)
            {
                NetDemandItem rItem = (NetDemandItem)rowItem;

                InventoryRefItem item = rItem.Part.Inventory;
                FreeItems freeItems = rItem.Part.PartFreeItems;
                String node = base._GetNodeData(rowItem, structCode, id);
                node += rItem.StartDate.ToString("dd/MM/yyyy") + ";";
                node += rItem.DueDate.ToString("dd/MM/yyyy") + ";";
                node += rItem.PlanCode + ";";
                node += this._GetDisplayValue(rItem.SupplyType) + ";";
                node += item.ComMetricUnit.UnitCode + ";";
                node += item.ComMetricUnit.UnitName + ";";
                node += item.InvCode + ";";
                node += item.InvName + ";";
                node += item.InvStd + ";";
                node += item.InvAddCode + ";";
                node += GetInvFrees(freeItems);
                node += this._GetItemData(rItem, "PlanQty", "Num") + ";";
                node += (rItem.PlanQty - rItem.CrdQty).ToString("#,##0.00") + ";";

                EnumMPManual eManual = EnumMPManual.Auto;
                if(!rowItem.IsPropertyNull("ManualFlag"))
                    eManual = (EnumMPManual)Convert.ToInt16(rItem.IsManual);
                node += this._GetDisplayValue(eManual) + ";";

                node += rItem.Status == EnumStatus.Fixed ? this._GetDisplayValue(true) : this._GetDisplayValue(false);
                node += ";";
                node += rItem.IsPropertyNull("FirmUser") ? string.Empty : rItem.FirmUser;
                node += ";";
                node += this._GetItemData(rItem, "FirmDate", "Date") + ";";
                node += this._GetItemData(rItem, "SoCode", "String") + ";";
                node += this._GetItemData(rItem, "SoSeq", "String");
                node += ";";
                node += __ht[rItem.DemandId].ToString() + ";";
                node += rItem.DemandId.ToString();
                return node;
            }
            /// <summary>
            /// The placeholder words are replaced in order, putting the id first, the structure
            /// code second and the order key near the end. The number of empty fields must stay in
            /// step with _GetNodeData.
            /// </summary>
            protected override string _GetParentNode(string parentCode, string stuctCode, int id)
            {
                String _dataStr = "id;stuctCode;;;;;;;;;;;;;;;;;;;;;;;;;;;;;SoCodeSeq;";
                _dataStr = _dataStr.Replace("id", id.ToString());
                _dataStr = _dataStr.Replace("stuctCode", stuctCode);
                _dataStr = _dataStr.Replace("SoCodeSeq", parentCode);
                return _dataStr;
            }
            /// <summary>
            /// Indexes the items by DemandId for the base chart.
            /// </summary>
            protected override void _InitHashTable()
            {
                foreach(NetDemandItem item in (NetDemandItemCollection)_items)
                    _datas.Add(item.DemandId, item);
            }
            /// <summary>
            /// Writes all ten free items, each followed by ";", so the field count stays fixed even
            /// when items are empty.
            /// </summary>
            private static string GetInvFrees(FreeItems frees)
            {
                String str = string.Empty;
                for(int i = 1 ; i <= 10 ; i++)
                    str += frees[i] + ";";
                return str;
            }
        }
    }
}
