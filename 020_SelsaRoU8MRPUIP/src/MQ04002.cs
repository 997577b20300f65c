/*
 * Backs a page that lists demand rows for material requirements calculation and runs the
 * calculation on the rows the user ticks. The constructor picks default MPS and MRP plan codes and
 * projects, and the string properties hold the filters in page form. _LoadData turns the filters
 * into a parameter table, fetches rows through GetSODs and adds a selcol tick column to them.
 * Saving or IBizProcess.Process calls runProcess, which gathers the ticked rows through
 * CreateProcessParas, adds project ids and raises a message box once. The DataSet in __ds is
 * shared by loading, selection and processing, so data must be loaded before processing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.Framework.BE;


using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.MRP.UIP
{
    /// <summary>
    /// 物料需求运算
    /// 物料需求运算引用还没有实现的视图控件.
    /// </summary>
    public class MQ04002 : DPQuery, IBizProcess, IDPInfoGetter
    {
        //数据集
        protected DataSet __ds;
        //Mps的计划项目
        protected MpsPlanProjectRefItem _mpsProject;
        //Mrp的计划项目
        protected MpsPlanProjectRefItem _mrpProject;
        /// <summary>
        /// Plan code chosen for each side; null means none is chosen, and the matching page
        /// properties then show empty text.
        /// </summary>
        protected PlanCodeRefItem MpsPlanCodeItem;
        protected PlanCodeRefItem MrpPlanCodeItem;
        /// <summary>
        /// System date bounds, read once in the constructor; they stand in for blank date filters.
        /// </summary>
        protected DateTime __MinSysDate;
        protected DateTime __MaxSysDate;
        /// <summary>
        /// When true, a plan code of that type must be chosen before CreateProcessParas will build
        /// processing input.
        /// </summary>
        protected bool __HasMpsInventory;
        protected bool __HasMrpInventory;

        #region 报表格式条件字段
        /// <summary>
        /// Filter values in stored form; the string properties below convert between these fields
        /// and page text.
        /// </summary>
        private string __sSTCode = string.Empty;
        private string __sSoCode = string.Empty;
        private string __eSoCode = string.Empty;
        private string __sExCode = string.Empty;
        private string __eExCode = string.Empty;
        /// <summary>
        /// Starts as MO, so the plan order code range is used until SoType is set.
        /// </summary>
        private EnumMQSoType __soType = EnumMQSoType.MO;
        private DateTime __sdocDate;
        private DateTime __edocDate;
        private DateTime __spreDate;
        private DateTime __epreDate;

        private bool __isRePlan;
        private bool __defaultSelect;

        #endregion

        /// <summary>
        /// 物料需求运算引用构造函数
        /// </summary>
        public MQ04002()
            : base(ConstDef.ModuleName)
        {
            __MinSysDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
            __MaxSysDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
            // These checks decide whether a default plan code is loaded below and whether
            // processing later demands one.
            __HasMpsInventory = MRPExecutor.BFBrpProcess_IsExistMPSInInventory(this);
            __HasMrpInventory = MRPExecutor.BFBrpProcess_IsExistMRPInInventory(this);

            // Date filters start at the widest span, so an untouched page does not filter by date.
            this.__sdocDate = __MinSysDate;
            this.__edocDate = __MaxSysDate;
            this.__spreDate = __MinSysDate;
            this.__epreDate = __MaxSysDate;
            // Looks up the default MPS plan code; the same variable then holds the project id
            // found for that code. A plan code without a project leaves _mpsProject null, and
            // AddProjectIdParas creates the project later.
            int planCodeId = MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(EnumPlanType.PE_MPS, this);
            if (__HasMpsInventory && planCodeId > 0)
            {
                MpsPlanCodeItem = PlanCodeRef.Instance[planCodeId];
                planCodeId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(planCodeId, this);
                if (planCodeId > 0)
                {
                    _mpsProject = MpsPlanProjectRef.Instance[planCodeId];
                }
            }
            // Same steps for the MRP side; nothing is preselected when no MRP inventory exists or
            // no default code is found.
            planCodeId = MPSExecutor.BFPlanCode_GetDefaultIdByPlanType(EnumPlanType.PE_MRP, this);
            if (__HasMrpInventory && planCodeId > 0)
            {
                MrpPlanCodeItem = PlanCodeRef.Instance[planCodeId];
                planCodeId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(planCodeId, this);
                if (planCodeId > 0)
                {
                    _mrpProject = MpsPlanProjectRef.Instance[planCodeId];
                }
            }
        }

        #region 页面显示

        /// <summary>
        /// 下达开工日期-起始
        /// </summary>
        public string sDocDate
        {
            // Shown as a short date; the setter parses text with Convert.ToDateTime, which throws
            // on text it cannot read as a date.
            get { return __sdocDate.ToShortDateString(); }
            set
            {
                // Empty text means no lower bound and is stored as the minimum system date.
                if ((value).Equals(string.Empty))
                {
                    __sdocDate = __MinSysDate;
                    return;
                }
                __sdocDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// 下达开工日期-截止
        /// </summary>
        public string eDocDate
        {
            get { return __edocDate.ToShortDateString(); }
            set
            {
                // Empty text means no upper bound and is stored as the maximum system date.
                if ((value).Equals(string.Empty))
                {
                    __edocDate = __MaxSysDate;
                    return;
                }
                __edocDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// 预计需求日期-起始
        /// </summary>
        public string sPreDate
        {
            get { return __spreDate.ToShortDateString(); }
            set
            {
                if ((value).Equals(string.Empty))
                {
                    __spreDate = __MinSysDate;
                    return;
                }
                __spreDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// 预计需求日期-截止
        /// </summary>
        public string ePreDate
        {
            get { return __epreDate.ToShortDateString(); }
            set
            {
                if ((value).Equals(string.Empty))
                {
                    __epreDate = __MaxSysDate;
                    return;
                }
                __epreDate = Convert.ToDateTime(value);
            }
        }

        /// <summary>
        /// 重运算
        /// </summary>
        public string RePlanFlag
        {
            get 
            {
                if (__isRePlan.Equals(null))
                {
                    __isRePlan = false;
                }
                return _GetDisplayValue(__isRePlan);
            }
            set 
            {
                // Only the exact text 1 turns replanning on; any other value, including true,
                // turns it off.
                if (value.Equals("1"))
                {
                    __isRePlan = true;
                }
                else
                {
                    __isRePlan = false;
                }
            }
        }

        /// <summary>
        /// 默认全选
        /// </summary>
        public string SelectAll
        {
            get 
            {
                if (__defaultSelect.Equals(null))
                {
                    __defaultSelect = false;
                }
                // Shown as Y or N; these are the values written into each row's selcol.
                if (__defaultSelect)
                {
                    return "Y";
                }
                else
                {
                    return "N";
                }
            }
            set 
            {
                // Accepts true, True, Y or 1 as ticked; anything else means unticked.
                switch (value)
                {
                    case "true":
                    case "True":
                    case "Y":
                    case "1":
                        __defaultSelect = true;
                        break;
                    default:
                        __defaultSelect = false;
                        break;
                }
                // Pushes the new choice into every loaded row at once, replacing any per-row
                // ticks.
                prvSelChange();
            }
        }

        #endregion

        #region 页面条件处理

        /// <summary>
        /// 销售类型
        /// </summary>
        public string cSTCode
        {
            get { return __sSTCode; }
            set { __sSTCode = value; }
        }

        /// <summary>
        /// 起始计划订单号
        /// </summary>
        public string sSoCode
        {
            get { return __sSoCode; }
            set { __sSoCode = value; }
        }

        /// <summary>
        /// 截至计划订单号
        /// </summary>
        public string eSoCode
        {
            get { return __eSoCode; }
            set { __eSoCode = value; }
        }

        /// <summary>
        /// 起始外购件订单号
        /// </summary>
        public string sExCode
        {
            get { return __sExCode; }
            set { __sExCode = value; }
        }

        /// <summary>
        /// 截至外购件订单号
        /// </summary>
        public string eExCode
        {
            get { return __eExCode; }
            set { __eExCode = value; }
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string SoType
        {
            get { return _GetDisplayValue(__soType); }
            set
            {
                // 1 maps to SO, 2 to MO and 3 to OI; any other value leaves the current type
                // unchanged.
                switch (value)
                {
                    case "1":
                        __soType = EnumMQSoType.SO;
                        break;
                    case "2":
                        __soType = EnumMQSoType.MO;
                        break;
                    case "3":
                        __soType = EnumMQSoType.OI;
                        break;
                }
            }
        }

        /// <summary>
        /// 是否存在MPS物料清单
        /// </summary>
        public string HasMpsInventory
        {
            // Convert.ToInt32 on a bool gives 1 or 0, so the page receives the text 1 or 0.
            get { return Convert.ToInt32(__HasMpsInventory).ToString(); }
        }

        /// <summary>
        /// 是否存在MRP物料清单
        /// </summary>
        public string HasMrpInventory
        {
            get { return Convert.ToInt32(__HasMrpInventory).ToString(); }
        }

        /// <summary>
        /// Mps计划方案码
        /// </summary>
        public string MPSPlanCode
        {
            get 
            {
                if (MpsPlanCodeItem == null)
                {
                    return string.Empty;
                }
                return MpsPlanCodeItem.PlanCode;
            }   
            set
            {
                // Empty text clears both the plan code and its project.
                if (String.Equals(value, string.Empty))
                {
                    _mpsProject = null;
                    MpsPlanCodeItem = null;
                }
                else
                {
                    // A negative id means no plan code matches this text; the code is included in
                    // the error message.
                    int planCodeId = MPSExecutor.BFPlanCode_GetIdByCode(value, this);
                    if (planCodeId < 0)
                        throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015080", value));
                    MpsPlanCodeItem = PlanCodeRef.Instance[planCodeId];
                    // A code of another plan type, such as an MRP code, is rejected here.
                    if (MpsPlanCodeItem.PlanType != EnumPlanType.PE_MPS)
                        throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015081"));
                    // A plan code that has no project yet leaves _mpsProject null, and
                    // AddProjectIdParas creates one when parameters are built.
                    planCodeId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(planCodeId, this);
                    if (planCodeId > 0)
                        _mpsProject = MpsPlanProjectRef.Instance[planCodeId];
                    else
                        _mpsProject = null;
                }
            }
        }

        /// <summary>
        /// Mps计划方案名称
        /// </summary>
        public string MPSPlanDesc
        {
            get 
            {
                if (MpsPlanCodeItem == null)
                {
                    return string.Empty;
                }
                return MpsPlanCodeItem.Description;
            }
        }

        /// <summary>
        /// Mps计划计划否
        /// </summary>
        public string MPSActiveFlag
        {
            get
            {
                if (MpsPlanCodeItem == null)
                {
                    return string.Empty;
                }
                // A chosen plan code that has no project yet is shown as inactive.
                if (_mpsProject == null)
                {
                    return _GetDisplayValue(false);
                }
                return _GetDisplayValue(_mpsProject.ActiveFlag);
            }
        }

        /// <summary>
        /// Mrp计划方案码
        /// </summary>
        public string MRPPlanCode
        {
            get
            {
                if (MrpPlanCodeItem == null)
                {
                    return string.Empty;
                }
                return MrpPlanCodeItem.PlanCode;
            }
            set
            {
                if (String.Equals(value, string.Empty))
                {
                    _mrpProject = null;
                    MrpPlanCodeItem = null;
                }
                else
                {
                    // Same steps as MPSPlanCode, but the code must be of type PE_MRP.
                    int planCodeId = MPSExecutor.BFPlanCode_GetIdByCode(value, this);
                    if (planCodeId < 0)
                        throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015080", value));
                    MrpPlanCodeItem = PlanCodeRef.Instance[planCodeId];
                    if (MrpPlanCodeItem.PlanType != EnumPlanType.PE_MRP)
                        throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015081"));
                    planCodeId = MPSExecutor.BFPlanProject_GetIdByPlanCodeId(planCodeId, this);
                    if (planCodeId > 0)
                        _mrpProject = MpsPlanProjectRef.Instance[planCodeId];
                    else
                        _mrpProject = null;
                }
            }
        }

        /// <summary>
        /// Mrp计划方案名称
        /// </summary>
        public string MRPPlanDesc
        {
            get
            {
                if (MrpPlanCodeItem == null)
                {
                    return string.Empty;
                }
                return MrpPlanCodeItem.Description;
            }
        }

        /// <summary>
        /// Mrp计划计划否
        /// </summary>
        public string MRPActiveFlag
        {
            get
            {
                if (MrpPlanCodeItem == null)
                {
                    return string.Empty;
                }
                if (_mrpProject == null)
                {
                    return _GetDisplayValue(false);
                }
                return _GetDisplayValue(_mrpProject.ActiveFlag);
            }
        }

        #endregion

        #region 未实现的表体选择实现代码

        //当前表体行
        protected DataRow _Detail
        {
            // Row of the loaded table at the current detail property row; __ds must have been
            // filled by _LoadData first.
            get { return __ds.Tables[0].Rows[_CurrentDetailPropertyRow]; }
        }

        protected string __detailselcol
        {
            get { return _Detail["selcol"].ToString(); }
            set { _Detail["selcol"] = value; }
        }

        #endregion

        #region 查询

        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // Sends one row holding every filter in its page text form, so dates go out as short
            // date strings and flags in display form.
            schemaName = ConstDef.MQ04002_UIPSchema_Head;
            XmlDataCreator dc = new XmlDataCreator();
            dc.NewDataRow();
            dc.AddData("SoType", SoType);
            dc.AddData("STCode", cSTCode);
            dc.AddData("sSoCode", sSoCode);
            dc.AddData("eSoCode", eSoCode);
            dc.AddData("sExCode", sExCode);
            dc.AddData("eExCode", eExCode);
            dc.AddData("sPreDate", sPreDate);
            dc.AddData("ePreDate", ePreDate);
            dc.AddData("sDocDate", sDocDate);
            dc.AddData("eDocDate", eDocDate);
            dc.AddData("RePlanFlag", RePlanFlag);
            dc.AddData("SelectAll", SelectAll);
            dc.AddData("MPSPlanCode", MPSPlanCode);
            dc.AddData("MRPPlanCode", MRPPlanCode);
            dc.AddData("editprop", string.Empty);
            dc.EndDataRow();
            dataXml = dc.PushData();
            return true;
        }

        protected virtual Hashtable CreateProcessParas()
        {
            // When inventory of a type exists, a plan code of that type is required; the type name
            // fills both placeholders of the message.
            if (__HasMpsInventory && Object.Equals(MpsPlanCodeItem,null))
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015100", "MPS", "MPS"));
            if (__HasMrpInventory && Object.Equals(MrpPlanCodeItem,null))
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015100", "MRP", "MRP"));

            DataTable dt = new DataTable("MQ04002");
            // The SoType column takes the data type of the source Type column, because its values
            // are copied from Type.
            dt.Columns.Add(this.__ds.Tables[0].Columns["SoDId"].ColumnName, this.__ds.Tables[0].Columns["SoDId"].DataType);
            dt.Columns.Add(this.__ds.Tables[0].Columns["SoType"].ColumnName, this.__ds.Tables[0].Columns["Type"].DataType);
            foreach (DataRow dr in this.__ds.Tables[0].Rows)
            {
                bool flag = false;
                string selcol = dr["selcol"].ToString();
                // A row counts as ticked for Y, 1, true or True, the same spellings SelectAll
                // accepts; right after a load, selcol holds Y or N.
                if (selcol == "Y" || selcol == "1" || selcol == "true" || selcol == "True")
                {
                    flag = true;
                }
                if (flag)
                {
                    DataRow ndr = dt.NewRow();
                    ndr["SoDId"] = dr["SoDId"];
                    ndr["SoType"] = dr["Type"];
                    dt.Rows.Add(ndr);
                }
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            Hashtable ht = new Hashtable();
            // The table travels under the DataSet key next to the project id entries, and callers
            // take it out before passing the rest on.
            ht.Add(@"DataSet", ds);
            // This can create and save new plan projects as a side effect.
            AddProjectIdParas(ht);
            return ht;
        }

        protected virtual void runProcess()
        {
            Hashtable paras = CreateProcessParas();
            DataSet ds = (DataSet)paras[@"DataSet"];
            // With the DataSet removed, paras holds only mpsProjectId and mrpProjectId for the
            // back-end call.
            paras.Remove(@"DataSet");
            // With no ticked rows the back end is not called, but the same completion message is
            // still shown.
            if (ds.Tables["MQ04002"].Rows.Count > 0)
            {
                MRPExecutor.BFBrpProcess_BrpProcess(ds, paras, this);
            }
            CResource resource = CResource.CreateResource("U8.MPS.1015091");
            // Set before the push so that GetInfoShowType shows this message as a message box
            // once.
            _IsShowMsg = true;
            _PushMessInfos(new object[] { resource });
        }

        /// <summary>
        /// Sends the process call to runProcess, which subclasses can override.
        /// </summary>
        void IBizProcess.Process()
        {
            runProcess();
        }

        /// <summary>
        /// Returns null for every name; SetData below ignores its input.
        /// </summary>
        string IBizProcess.GetData(string dataName)
        {
            return null;
        }

        void IBizProcess.SetData(string dataName, string data)
        {
        }

        protected override void _Delete(int row)
        {
        }

        /// <summary>
        /// Saving runs the calculation instead of storing rows, and returns 0 in every case.
        /// </summary>
        protected override int _Save()
        {
            this.runProcess();
            return 0;
        }

        protected override void _UnDo()
        {
        }

        protected override DataSet _LoadData()
        {
            // A start date at or before the minimum is set to the minimum. An end date at or
            // before the minimum becomes the maximum: for example, an eDocDate equal to the
            // minimum date widens to the full range instead of matching nothing.
            if (Object.Equals(__spreDate, null) || __spreDate <= __MinSysDate)
            {
                __spreDate = __MinSysDate;
            }
            if (Object.Equals(__epreDate, null) || __epreDate <= __MinSysDate)
            {
                __epreDate = __MaxSysDate;
            }

            if (Object.Equals(__sdocDate, null) || __sdocDate <= __MinSysDate)
            {
                __sdocDate = __MinSysDate;
            }
            if (Object.Equals(__edocDate, null) || __edocDate <= __MinSysDate)
            {
                __edocDate = __MaxSysDate;
            }

            Hashtable paras = new Hashtable();
            // The type is passed as its byte value.
            paras.Add(@"soType", (byte)__soType);
            paras.Add(@"STCode", __sSTCode);
            // Only OI and MO send a code range: OI uses the external order codes and MO the plan
            // order codes. SO, which the SoType setter can choose, falls to the default with PO,
            // and both send empty codes, so the code fields do not apply to them.
            switch (__soType)
            {
                case EnumMQSoType.OI:
                    paras.Add(@"sSoCode", __sExCode);
                    paras.Add(@"eSoCode", __eExCode);
                    break;
                case EnumMQSoType.MO:
                    paras.Add(@"sSoCode", __sSoCode);
                    paras.Add(@"eSoCode", __eSoCode);
                    break;
                case EnumMQSoType.PO:
                default:
                    paras.Add(@"sSoCode", string.Empty);
                    paras.Add(@"eSoCode", string.Empty);
                    break;
            }
            paras.Add(@"spreDate", __spreDate);
            paras.Add(@"epreDate", __epreDate);
            paras.Add(@"sdocDate", __sdocDate);
            paras.Add(@"edocDate", __edocDate);
            paras.Add(@"isRePlan", __isRePlan);
            paras.Add(@"defSel", __defaultSelect);
            // Adds the project ids, creating projects for chosen plan codes that have none; -1 is
            // sent for a side with no plan code.
            AddProjectIdParas(paras);
            __ds = GetSODs( paras);
            if (!Object.Equals(__ds, null))
            {
                // selcol is added only when the back end did not return it. The other three
                // columns are always added, and adding a column name that already exists throws,
                // so the returned table must not contain them.
                if (!__ds.Tables[0].Columns.Contains(@"selcol"))
                {
                    __ds.Tables[0].Columns.Add(@"selcol");
                }
                __ds.Tables[0].Columns.Add(@"eStatus");
                __ds.Tables[0].Columns.Add(@"tmpDemDate");
                __ds.Tables[0].Columns.Add(@"SoType");
                for (int i = 0; i < __ds.Tables[0].Rows.Count; i++)
                {
                    // Every reload applies the current SelectAll choice to each row.
                    __ds.Tables[0].Rows[i][@"selcol"] = SelectAll;
                    // Status and Type are copied as integers into eStatus and SoType, which
                    // CreateProcessParas and the page read later; the Convert calls throw on
                    // values they cannot convert.
                    int status = Convert.ToInt32(__ds.Tables[0].Rows[i][@"Status"]);
                    DateTime preDate = Convert.ToDateTime(__ds.Tables[0].Rows[i][@"DemDate"]);
                    int soType = Convert.ToInt32(__ds.Tables[0].Rows[i][@"Type"]);
                    __ds.Tables[0].Rows[i][@"tmpDemDate"] = preDate.ToShortDateString();
                    __ds.Tables[0].Rows[i][@"eStatus"] = status;
                    __ds.Tables[0].Rows[i][@"SoType"] = soType;
                }
                // The DateTime DemDate column is replaced by its short date text under the same
                // name, so later code sees DemDate as a string.
                __ds.Tables[0].Columns.Remove(@"DemDate");
                __ds.Tables[0].Columns[@"tmpDemDate"].ColumnName = @"DemDate";
            }
            return __ds;
        }

        /// <summary>
        /// Overridable source of the rows; MQ04010 fetches its rows through a different query.
        /// </summary>
        protected virtual DataSet GetSODs(Hashtable paras)
        {
            return MRPExecutor.BFBrpProcess_MQ04002GetSODs(paras, this);
        }

        private void prvSelChange()
        {
            // Read through SelectAll so that rows get Y or N; before any load __ds is null and
            // nothing changes.
            string sel = SelectAll;
            if (!Object.Equals(__ds, null))
            {
                foreach (DataRow row in __ds.Tables[0].Rows)
                {
                    row["selcol"] = sel;
                }
            }
        }

        /// <summary>
        /// 插入计划项目参数
        /// </summary>
        /// <param name="ht"></param>
        private void AddProjectIdParas(Hashtable ht)
        {
            // When no project exists yet, one is created for the chosen plan code and cached, so
            // later calls reuse it. With no plan code, CreateProject returns -1, which is sent as
            // the id, and nothing is cached.
            if (_mpsProject == null)
            {
                int refInt = CreateProject(MpsPlanCodeItem);
                if (refInt > 0)
                {
                    _mpsProject = MpsPlanProjectRef.Instance[refInt, false];
                }
                ht.Add(@"mpsProjectId", refInt);
            }
            else
                ht.Add(@"mpsProjectId", _mpsProject.ProjectId);

            if (_mrpProject == null)
            {
                int refInt = CreateProject(MrpPlanCodeItem);
                if (refInt > 0)
                {
                    _mrpProject = MpsPlanProjectRef.Instance[refInt, false];
                }
                ht.Add(@"mrpProjectId", refInt);
            }
            else
                ht.Add(@"mrpProjectId", _mrpProject.ProjectId);
        }

        /// <summary>
        /// 为计划方案新建计划项目
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private int CreateProject(PlanCodeRefItem item)
        {
            // Builds a project from an empty data object for the plan code's type, saves it, then
            // reads back its id by plan code id; the caller caches the project only when that id
            // is above 0.
            if (item == null)
            {
                return -1;
            }
            PlanProjectDs emptyDs = MPSExecutor.BFPlanProject_NewEmpty(this);
            PlanProject project = new PlanProject(emptyDs, item.PlanType);
            project.SetPlanCodeId(item.PlanCode);
            PlanProjectDs projectDs = project.DataObject as PlanProjectDs;
            MPSExecutor.BFPlanProject_Save(projectDs, this);
            return MPSExecutor.BFPlanProject_GetIdByPlanCodeId(item.PlanCodeId, this);
        }

        #endregion

        #region 信息提示定制控制
        /// <summary>
        /// 信息显示控制
        /// </summary>
        /// <param name="infoType"></param>
        /// <returns></returns>
        EnumDPInfoShowType IDPInfoGetter.GetInfoShowType(EnumDPInfoType infoType)
        {
            switch (infoType)
            {
                case EnumDPInfoType.ExceptionInfos:
                    return _CheckErrorShowType;
                case EnumDPInfoType.Warnings:
                    return _WarningsShowType;
                case EnumDPInfoType.MessInfos:
                    // The flag set by runProcess makes the next message show as a box once; it is
                    // cleared here, so later messages use _MessInfosShowType again.
                    if (_IsShowMsg)
                    {
                        _IsShowMsg = false;
                        return EnumDPInfoShowType.Is_MessageBox;
                    }
                    else
                    {
                        return _MessInfosShowType;
                    }
                default:
                    return EnumDPInfoShowType.None;
            }
        }
        protected bool _IsShowMsg = false;
        #endregion 
    }
}
