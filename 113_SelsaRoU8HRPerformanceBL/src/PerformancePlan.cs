/*
 * Holds one performance appraisal plan as a set of named attribute values and links it to its
 * appraisal projects, its view policy and the hr_pf_Plan tables. Each typed property reads and
 * writes the same case-insensitive attribute store through GetAttrib and SetAttrib, and Check
 * validates that store before it is saved. Copying a plan is a staged flow. TempPlanProject (or
 * CopyItem) inserts copies of a source plan's project rows under a fresh temporary plan id and
 * queues their detail SQL in SqlSubset. SaveTableSql then swaps those rows into the real plan in
 * one batch, or CancelTableSql deletes them. Both clear TempGUID on success.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;

using ADODB;


namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// 业务实体、主实体：考评方案
    /// </summary>
    /// <remarks>
    /// <p>功能：考评方案实体</p>
    /// </remarks>
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class PerformancePlan : BaseBussinessItem
    {
        #region Member Data
        /// <summary>
        /// Table code for the plan record; Check and CheckCell validate values against this table's
        /// field rules.
        /// </summary>
        public const string sMainTableCode = "hr_pf_Plan";
        public const string sMainTablePK = "PK_hr_pf_Plan";
        /// <summary>
        /// SQL that TempPlanProject queues for a staged copy; SaveTableSql runs it last in its
        /// batch.
        /// </summary>
        private string _sqlSubset;
        private GuidEX _TempGUID;

        /// <summary>
        /// Attribute store for every plan property, keyed by the normalized "TABLE-FIELD" name that
        /// GetAttrib and SetAttrib build.
        /// </summary>
        private Hashtable _KPIAtributes = null;

        /// <summary>
        /// 方案的"考评项目"
        /// </summary>
        PerformanceProjectManager _Projects = null;
        /// <summary>
        /// Created on first use of ViewPolicy.
        /// </summary>
        ViewPolicyControler _ViewPolicyControler = null;

        #endregion

        /// <summary>
        /// The attribute store starts empty, so every typed getter returns null until its attribute
        /// has been set or loaded.
        /// </summary>
        public PerformancePlan()
        {
            _sqlSubset = "";
            _KPIAtributes = new Hashtable();
        }

        public ViewPolicyControler ViewPolicy
        {
            get
            {
                // Lazily created, so later calls share one controller and its loaded settings.
                if (_ViewPolicyControler == null)
                {
                    _ViewPolicyControler = new ViewPolicyControler();
                }
                return _ViewPolicyControler;
            }
        }

        /// <summary>
        /// 方案的考评项管理器
        /// </summary>
        public PerformanceProjectManager Projects
        {
            get
            {
                if (_Projects == null)
                {
                    // The manager is created once and marked as a container; its parent id is
                    // re-synced from this plan before each delegated call.
                    _Projects = new PerformanceProjectManager();
                    _Projects.bIsContainer = true;
                }
                return _Projects;
            }
        }

        /// <summary>
        /// 增加方案的考评项
        /// </summary>
        public ResultInfo AddProject(PerformanceProject NewProject)
        {
            // The plan's current id is copied into the manager first, so the project is added
            // under this plan even if ObjectGUID changed after the manager was created.
            this.Projects.ObjectGUID.Value = this.ObjectGUID.Value;
            return Projects.Add(NewProject);
        }

        /// <summary>
        /// 数据检查
        /// </summary>
        public override ResultInfo Check()
        {
            // Validation runs in two stages: table-level field rules first, then the plan's own
            // date rules, and only if the first stage passes.
            ResultInfo objResult = new ResultInfo();
            //1.规则检查
            BaseRecordItem record = new BaseRecordItem(sMainTableCode);
            //考慮到不同持久層對象的列名不盡相同
            System.Collections.ArrayList fieldlist = GetAttribNameList();
            for (int i = 0; i < fieldlist.Count; i++)
            {
                // Field names are rebuilt as "TABLE-FIELD", for example "hr_pf_Plan-vPlanName",
                // which is the key form GetAttrib expects.
                string fieldname = ((ExtendFieldName)fieldlist[i]).TableCode + "-" + ((ExtendFieldName)fieldlist[i]).FieldCode;
                ExtendDataType srcValue = this.GetAttrib(fieldname);
                record.SetFieldValue(fieldname, srcValue);
            }
            // A failed field check is returned at once, so the date rules below run only on
            // records whose fields are valid.
            objResult = TableRecordAccesser.RecordCheck(record);
            if (objResult.ISSuccess != true) return objResult;
            //2.业务规则检查
            if (this.EndDate.IsNull != true && this.StartDate.IsNull != true)
            {
                // Each date rule runs only when both dates are set; an unset date skips that rule
                // rather than failing it.
                if (this.EndDate.Value.CompareTo(this.StartDate.Value) < 0)
                {
                    objResult.ISSuccess = false;
                    objResult.ErrorMessage = "[考评结束日期]不能早于[考评开始日期]";
                }
            }

            //考评期间
            if (this.PeriodBegin.IsNull != true && this.PeriodEnd.IsNull != true)
            {
                // The second rule compares the appraisal period, PeriodEnd against PeriodBegin.
                if (this.PeriodEnd.Value.CompareTo(this.PeriodBegin.Value) < 0)
                {
                    objResult.ISSuccess = false;
                    objResult.ErrorMessage = "[考评期间结束日期]不能早于[考评期间开始日期]";
                }
            }
            if (this.PeriodBegin.IsNull != true && this.StartDate.IsNull != true)
            {
                // If several rules fail, each overwrites ErrorMessage. With EndDate before
                // StartDate and StartDate before PeriodBegin, only the last message remains.
                if (this.StartDate.Value.CompareTo(this.PeriodBegin.Value) < 0)
                {
                    objResult.ISSuccess = false;
                    objResult.ErrorMessage = "[考评开始日期]不能早于[考评期间开始日期]";
                }
            }
            // On success this is the ResultInfo from RecordCheck, unchanged by the date rules.
            return objResult;
        }

        /// <summary>
        /// 数据检查
        /// </summary>
        public override ResultInfo CheckCell(string CellName, object CellValue)
        {
            ResultInfo objResult = new ResultInfo();
            ExtendDataType val = null;
            val = CellValue as ExtendDataType;
            if (val == null)
            {
                // Values that are not ExtendDataType are checked as their ToString text wrapped in
                // a StringEX.
                val = new StringEX();
                ((StringEX)val).Value = CellValue.ToString();
            }
            // The table prefix is cut off at the first hyphen: "hr_pf_Plan-vPlanName" is checked
            // as "vPlanName". A name with no hyphen gives IndexOf -1, so Substring(0) checks the
            // whole name.
            objResult = TableRecordAccesser.FieldCheck(sMainTableCode, CellName.Substring(CellName.IndexOf("-") + 1), val);

            return objResult;
        }

        #region "=====BussinessLogic Atrribute =========="

        /// <summary>
        /// 考评截止日期
        /// </summary>
        public DateEX EndDate
        {
            get
            {
                return (DateEX)GetAttrib("hr_pf_Plan-dCheckEndDate");
            }
            set
            {
                SetAttrib("hr_pf_Plan-dCheckEndDate", value);
            }
        }

        /// <summary>
        /// 对标级别
        /// </summary>
        public LongEx StandardLevel
        {
            get
            {
                return (LongEx)GetAttrib("hr_pf_Plan-iStandardLevel");
            }
            set
            {
                SetAttrib("hr_pf_Plan-iStandardLevel", value);
            }
        }

        public StringEX Frequency
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-rCheckFrequence");
            }
            set
            {
                SetAttrib("hr_pf_Plan-rCheckFrequence", value);
            }
        }

        public StringEX vFrequenceValue
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-vFrequenceValue");
            }
            set
            {
                SetAttrib("hr_pf_Plan-vFrequenceValue", value);
            }
        }

        /// <summary>
        /// 存储业务逻辑属性
        /// </summary>
        public override ExtendDataType GetAttrib(string AttribName)
        {
            string sAttribName = AttribName;
            // Bare field names get the table prefix, then the key is trimmed and upper-cased.
            // "vPlanName" and "HR_PF_PLAN-vplanname" therefore both read key
            // "HR_PF_PLAN-VPLANNAME".
            if (sAttribName.IndexOf("-", 0, sAttribName.Length) < 0)
            {
                sAttribName = "hr_pf_Plan-" + sAttribName;
            }
            if (_KPIAtributes.ContainsKey(sAttribName.Trim().ToUpper()))
            {
                return (ExtendDataType)_KPIAtributes[sAttribName.Trim().ToUpper()];
            }
            // A missing attribute yields null, so the typed properties return null for any
            // attribute that was never set.
            return null;

        }

        public override ArrayList GetAttribNameList()
        {
            ArrayList alFields = new ArrayList();

            // Field names come from a BaseRecordItem of the main table, each paired with that
            // table's code, giving the list Check walks.
            BaseRecordItem MainItem = new BaseRecordItem(sMainTableCode);
            foreach (string FieldName in MainItem.GetFieldNameList())
            {
                ExtendFieldName fieldname = new ExtendFieldName(MainItem.TableCode, FieldName);
                alFields.Add(fieldname);
            }

            return alFields;
        }

        public BoolEx IsSeal
        {
            get
            {
                return (BoolEx)GetAttrib("hr_pf_Plan-bSeal");
            }
            set
            {
                SetAttrib("hr_pf_Plan-bSeal", value);
            }
        }

        /// <summary>
        /// 0,1
        /// </summary>
        public BoolEx IsStart
        {
            get
            {
                return (BoolEx)GetAttrib("hr_pf_Plan-bStartup");
            }
            set
            {
                SetAttrib("hr_pf_Plan-bStartup", value);
            }
        }

        /// <summary>
        /// 0,1
        /// </summary>
        public BoolEx IsGoFlow
        {
            get
            {
                return (BoolEx)GetAttrib("hr_pf_Plan-bGoFlow");
            }
            set
            {
                SetAttrib("hr_pf_Plan-bGoFlow", value);
            }
        }

        /// <summary>
        /// 起始考评时间
        /// </summary>
        public DateEX PeriodBegin
        {
            get
            {
                return (DateEX)GetAttrib("hr_pf_Plan-dCheckPeriodBegin");
            }
            set
            {
                SetAttrib("hr_pf_Plan-dCheckPeriodBegin", value);
            }
        }

        /// <summary>
        /// 结束考评时间
        /// </summary>
        public DateEX PeriodEnd
        {
            get
            {
                return (DateEX)GetAttrib("hr_pf_Plan-dCheckPeriodEnd");
            }
            set
            {
                SetAttrib("hr_pf_Plan-dCheckPeriodEnd", value);
            }
        }

        public StringEX PlanCode
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-vPlanCode");
            }
            set
            {
                SetAttrib("hr_pf_Plan-vPlanCode", value);
            }
        }

        public StringEX PlanName
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-vPlanName");
            }
            set
            {
                SetAttrib("hr_pf_Plan-vPlanName", value);
            }
        }

        public override GuidEX ObjectGUID
        {
            get
            {
                // The plan's primary key is stored as an ordinary attribute, so SetAttrib on
                // "PK_hr_pf_Plan" also changes ObjectGUID.
                return (GuidEX)GetAttrib("hr_pf_Plan-PK_hr_pf_Plan");
            }
            set
            {
                SetAttrib("hr_pf_Plan-PK_hr_pf_Plan", value);
            }
        }

        public override StringEX TimeFlag
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-hrts");
            }
            set
            {
                SetAttrib("hr_pf_Plan-hrts", value);
            }
        }

        /// <summary>
        /// 删除方案的考评项
        /// </summary>
        public ResultInfo RemoveProject(GuidEX ProjectGuid)
        {
            // Both Remove overloads re-sync the manager's parent id first, like AddProject.
            this.Projects.ObjectGUID.Value = this.ObjectGUID.Value;
            return Projects.Remove(ProjectGuid.Value);
        }

        /// <summary>
        /// 删除方案的考评项
        /// </summary>
        public ResultInfo RemoveProject(PerformanceProject RemovedProject)
        {
            this.Projects.ObjectGUID.Value = this.ObjectGUID.Value;
            return Projects.Remove(RemovedProject);
        }

        public GuidEX ScoreGroupID
        {
            get
            {
                return (GuidEX)GetAttrib("hr_pf_Plan-rGradeMode");
            }
            set
            {
                SetAttrib("hr_pf_Plan-rGradeMode", value);
            }
        }

        public override BoolEx SetAttrib(string AttribName, object Value)
        {
            ExtendDataType val = null;
            val = Value as ExtendDataType;
            // A non-ExtendDataType value is stored as a StringEX of its ToString text. Typed
            // getters that cast to DateEX, BoolEx or GuidEX therefore need the matching type to be
            // passed in.
            if (val == null)
            {
                val = new StringEX();
                ((StringEX)val).Value = Value.ToString();
            }

            string sAttribName = AttribName;
            // Names are normalized exactly as in GetAttrib, so a value written under any casing or
            // prefix form is read back under the others.
            if (sAttribName.IndexOf("-", 0, sAttribName.Length) < 0)
            {
                sAttribName = "hr_pf_Plan-" + sAttribName;
            }

            // The old entry is removed first because Hashtable.Add throws on a duplicate key; the
            // net effect is a replace.
            if (_KPIAtributes.ContainsKey(sAttribName.Trim().ToUpper()))
            {
                _KPIAtributes.Remove(sAttribName.Trim().ToUpper());
            }
            _KPIAtributes.Add(sAttribName.Trim().ToUpper(), val);
            // Success is reported for every call; no name or value is rejected here.
            return new BoolEx(true);
        }

        public StringEX StaffScope
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-nCheckObject");
            }
            set
            {
                SetAttrib("hr_pf_Plan-nCheckObject", value);
            }
        }

        public StringEX DepartmentScope
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-vDepartment");
            }
            set
            {
                SetAttrib("hr_pf_Plan-vDepartment", value);
            }
        }

        public DateEX StartDate
        {
            get
            {
                return (DateEX)GetAttrib("hr_pf_Plan-dCheckBeginDate");
            }
            set
            {
                SetAttrib("hr_pf_Plan-dCheckBeginDate", value);
            }
        }

        public PlanStatus Status
        {
            get
            {
                // The stored rPlanState text is mapped to the enum, so "3" reads as Evaluating.
                return this.DBValueToPlanStatus(
                        GetAttrib("hr_pf_Plan-rPlanState").Value);
            }
            set
            {
                // The setter writes into the existing attribute object rather than replacing it,
                // so rPlanState must already be in the store before Status is set.
                GetAttrib("hr_pf_Plan-rPlanState").Value =
                    this.PlanStatusToDBValue(value);
            }
        }

        public PlanStatus DBValueToPlanStatus(string rPlanState)
        {
            // Codes "1" to "6" map in order from Institute to Closed. Any other text, including an
            // empty string, falls back to Institute.
            switch (rPlanState)
            {
                case "1":
                    return PlanStatus.Institute;
                case "2":
                    return PlanStatus.Deeping;
                case "3":
                    return PlanStatus.Evaluating;
                case "4":
                    return PlanStatus.WaitingChecking;
                case "5":
                    return PlanStatus.FeedBacking;
                case "6":
                    return PlanStatus.Closed;
                default:
                    return PlanStatus.Institute;
            }
        }

        public string PlanStatusToDBValue(PlanStatus State)
        {
            // Inverse of DBValueToPlanStatus, so a round trip keeps each of the six states; an
            // unlisted value is written as "1".
            switch (State)
            {
                case PlanStatus.Institute:
                    return "1";
                case PlanStatus.Deeping:
                    return "2";
                case PlanStatus.Evaluating:
                    return "3";
                case PlanStatus.WaitingChecking:
                    return "4";
                case PlanStatus.FeedBacking:
                    return "5";
                case PlanStatus.Closed:
                    return "6";
                default:
                    return "1";
            }
        }

        public StringEX Target
        {
            get
            {
                return (StringEX)GetAttrib("hr_pf_Plan-tCheckAim");
            }
            set
            {
                SetAttrib("hr_pf_Plan-tCheckAim", value);
            }
        }

        public ResultInfo UpdateProject(PerformanceProject Project)
        {
            this.Projects.ObjectGUID.Value = this.ObjectGUID.Value;
            return Projects.Update(Project);
        }

        public PerformanceProject GetDefaultProject()
        {
            // Like the other project calls, this re-syncs the manager's parent id so the default
            // item is built for this plan.
            this.Projects.ObjectGUID.Value = this.ObjectGUID.Value;
            return (PerformanceProject)Projects.GetDefaultItem();
        }

        public PerformanceProject GetProjectItem(GuidEX ObjectID)
        {
            this.Projects.ObjectGUID.Value = this.ObjectGUID.Value;
            return (PerformanceProject)Projects.GetBussinessItem(ObjectID);
        }

        /// <summary>
        /// 浏览方案
        /// </summary>
        public ResultInfo LoadViewPolicy()
        {
            // The view policy is loaded and saved under the plan's current id, copied in just
            // before the call.
            this.ViewPolicy.ObjectGUID.Value = this.ObjectGUID.Value;
            return this.ViewPolicy.LoadViewPolicySetting();
        }

        /// <summary>
        /// 保存方案
        /// </summary>
        public ResultInfo SaveViewPolicy()
        {
            this.ViewPolicy.ObjectGUID.Value = this.ObjectGUID.Value;
            return this.ViewPolicy.SaveViewPolicySetting();
        }
        #endregion


        #region 通过方案ID，将属于方案的子项添加到对象的[Projects]集合中
        public ResultInfo FilledChildren()
        {
            // Loads this plan's project rows into Projects.Children, adding to whatever the list
            // already holds.
            ResultInfo objResult = new ResultInfo();
            //重置父項
            this.Projects.ObjectGUID.Value = this.ObjectGUID.Value;

            PersistBroker objDB = new PersistBroker();
            string SQL = "";

            //如果是临时方案 TEMP***
            if (this.TempGUID != null)
            {
                // While a staged copy exists, the rows are read from the temporary plan id instead
                // of the saved one. This lets a caller show the copied projects before
                // SaveTableSql moves them.
                SQL = "select PK_hr_pf_PfTable from hr_pf_PfTable where fk_PK_hr_pf_Plan='"
                    + SqlText(this.TempGUID.Value) + "'";
            }
            else
            {
                SQL = "select PK_hr_pf_PfTable from hr_pf_PfTable where fk_PK_hr_pf_Plan='"
                    + SqlText(this.ObjectGUID.Value) + "'";
            }
            
            try
            {
                RecordsetClass DS = objDB.Query(SQL);
                // A null recordset from Query is reported as a database access failure rather than
                // an empty plan.
                if (DS != null)
                {
                    ArrayList Children = this.Projects.Children;
                    PerformanceProject project = null;
                    while (DS.EOF != true)
                    {
                        // Each row's key is loaded as a full project through the manager. Rows
                        // whose key yields no item are skipped instead of failing the load.
                        project = (PerformanceProject)Projects.GetBussinessItem(
                             new GuidEX(Convert.ToString(DS.Fields["PK_hr_pf_PfTable"].Value)));
                        if (project != null) Children.Add(project);
                        DS.MoveNext();
                    }
                    // The recordset is closed only on the normal path; an exception jumps to the
                    // catch with it still open.
                    DS.Close();
                    objResult.ISSuccess = true;
                }
                else
                {
                    objResult.ISSuccess = false;
                    objResult.ErrorMessage = "访问数据库错误";
                }
            }
            catch (Exception ex)
            {
                // Query or load exceptions are turned into a failed ResultInfo rather than
                // propagated.
                objResult.ISSuccess = false;
                objResult.ErrorMessage = ex.Message;
            }

            return objResult;
        }
        #endregion

        public ResultInfo SaveChildren()
        {
            ResultInfo objResult = new ResultInfo(true);
            
            return objResult;
        }


        /// <summary>
        /// 复制考评方案(默认)，生成一个临时方案
        /// </summary>
        public PerformancePlan CopyItem(GuidEX CopyID)
        {
            //原方案
            PerformancePlan item = new PerformancePlan();
            PerformancePlanManager objMnger = new PerformancePlanManager();
            // The source plan is loaded fresh by id and then given this plan's identity, code,
            // timestamp and status. The result is a copy of the source's other attributes that
            // saves over this plan.
            item = (PerformancePlan)objMnger.GetBussinessItem(CopyID);

            item.ObjectGUID = new GuidEX(this.ObjectGUID.Value);
            // Start and seal flags are written into the loaded BoolEx objects, so the copy starts
            // unstarted and unsealed.
            item.IsStart.Value = "False";
            item.IsSeal.Value = "False";
            item.Status = this.Status;
            item.PlanCode = new StringEX(this.PlanCode.Value);
            item.TimeFlag = new StringEX(this.TimeFlag.Value);

            // Staging runs on this plan, which creates this.TempGUID and fills this.SqlSubset. A
            // staging failure makes the whole copy return null.
            if (TempPlanProject(CopyID).ISSuccess != true)
            {
                return null;

            }

            // The staged id and queued SQL are handed to the copy, so SaveTableSql or
            // CancelTableSql can later be called on the returned item.
            item.TempGUID = this.TempGUID;
            item.SqlSubset = this.SqlSubset;
            return item;
        }

        /// <summary>
        /// 根据方案的ID将该方案下的子方案全部拷贝下来
        /// 调用：考评方案树２００８－０５－２４
        /// </summary>
        public ResultInfo CopyPlanProject(GuidEX _CopyPlanGuid, GuidEX _NewPlanGuid)
        {
            // Builds and runs one batch that replaces this plan's project rows with copies of the
            // source plan's, with no temporary staging step.
            ResultInfo objResult = new ResultInfo(true);
            PersistBroker objDB = new PersistBroker();
            string SQL = "";
            StringEX tableCode = new StringEX();
            GuidEX projectGuid = new GuidEX();
            //所有方案的子方案(项目)
            PerformanceProject project = new PerformanceProject();

            PerformancePlanManager plnmanager = new PerformancePlanManager();
            try
            {
                // The batch starts by deleting this plan's existing project rows, so it is never
                // empty; a source with no projects still runs the delete.
                SQL = "delete hr_pf_pftable where fk_pk_hr_pf_plan='"
                + SqlText(this.ObjectGUID.Value) + "'";

                // Source projects are selected by the source plan id; each one adds an insert plus
                // its detail SQL to the batch.
                foreach (PerformanceProject item in plnmanager.GetProjectListByCols(
                        " fk_PK_hr_pf_Plan='" + SqlText(_CopyPlanGuid.Value) + "'"))
                {
                    tableCode = CodeAutoGener.GenCode(new StringEX("PF0202"), new DateEX(DateTime.Today.ToString()));
                    // The generated code is used both as the new row's primary key and as its
                    // vMeasureTableCode.
                    projectGuid.Value = tableCode.Value;
                    // The insert copies the source row's other columns, resets bAudit to '0' and
                    // sets rTable to the source row's key, so each copy records which row it came
                    // from.
                    SQL += " insert hr_pf_pftable "
                          + "(PK_hr_pf_pftable,"
                          + "fk_PK_hr_pf_plan,"
                          + "vMeasureTableCode,"
                          + "vMeasureTableName,"
                          + "vCheckObject,"
                          + "rCheckType,"
                          + "vDepartment,"
                          + "nStatus2,"
                          + "vStatus1,"
                          + "bStartup,"
                          + "vRemark,"
                          + "blastflag,"
                          + "rTableType,"
                          + "bAudit,"
                          + "vScoreFormula,"
                          + "iXmlID,"
                          + "iAnalysisWay,"
                          + "iQueryJoinMethod,"
                          + "bRepeat,"
                          + "rTable) "
                          + "select '" + SqlText(projectGuid.Value)
                          + "','" + SqlText(_NewPlanGuid.Value)
                          + "','" + SqlText(tableCode.Value)
                          + "',vMeasureTableName,vCheckObject,rCheckType,vDepartment,nStatus2,vStatus1,bStartup,vRemark,blastflag,rTableType,'0',vScoreFormula,iXmlID,iAnalysisWay,iQueryJoinMethod,bRepeat,'"
                          + SqlText(item.ObjectGUID.Value)
                          + "' from hr_pf_pftable where PK_hr_pf_pftable='"
                          + SqlText(item.ObjectGUID.Value) + "';";

                    // One project object and one projectGuid are reused across iterations. Their
                    // current values must be turned into SQL text inside the same pass, before the
                    // next row overwrites them.
                    project.PlanPK = new StringEX(this.ObjectGUID.Value);
                    project.rTable = new GuidEX(item.ObjectGUID.Value);
                    project.rTableType = new StringEX(item.rTableType.Value);
                    project.TargetType = new StringEX(item.TargetType.Value);
                    //项目的详细考评项的 sql
                    SQL += project.CopyTableSql(
                            item.ObjectGUID, projectGuid, _CopyPlanGuid, _NewPlanGuid);
                }

                // All inserts and detail SQL run as a single ExecNoData call after the loop.
                if (SQL != "")
                {
                    objResult = objDB.ExecNoData(SQL);
                }

            }
            catch (Exception ex)
            {
                objResult.ISSuccess = false;
                objResult.ErrorMessage = ex.Message;
                return objResult;
            }

            return objResult;
        }


        public ResultInfo TempPlanProject(GuidEX _CopyPlanGuid)
        {
            // Stages a copy of the source plan's projects under a new random temporary plan id,
            // and records that id in TempGUID before any SQL runs.
            ResultInfo objResult = new ResultInfo(true);
            PersistBroker objDB = new PersistBroker();
            string SQL = "";
            this.SqlSubset = "";
            StringEX tableCode = new StringEX("");
            GuidEX TempGuid = new GuidEX(Guid.NewGuid().ToString());
            this.TempGUID = TempGuid;

            GuidEX projectGuid = new GuidEX();

            //所有方案的子方案(项目)
            PerformanceProject project = new PerformanceProject();

            PerformancePlanManager plnmanager = new PerformancePlanManager();
            try
            {

                // As in CopyPlanProject, each source project gets a new generated code used as
                // both its key and its table code.
                foreach (PerformanceProject item in plnmanager.GetProjectListByCols(
                        " fk_PK_hr_pf_Plan='" + SqlText(_CopyPlanGuid.Value) + "'"))
                {
                    tableCode = CodeAutoGener.GenCode(new StringEX("PF0202"), new DateEX(DateTime.Today.ToString()));
                    projectGuid.Value = tableCode.Value;
                    // This insert also copies fk_pk_hr_pf_CalSchema, and parents the row to the
                    // temporary id rather than to this plan.
                    SQL += " insert hr_pf_pftable "
                          + "(PK_hr_pf_pftable,"
                          + "fk_PK_hr_pf_plan,"
                          + "vMeasureTableCode,"
                          + "vMeasureTableName,"
                          + "vCheckObject,"
                          + "rCheckType,"
                          + "vDepartment,"
                          + "nStatus2,"
                          + "vStatus1,"
                          + "bStartup,"
                          + "vRemark,"
                          + "blastflag,"
                          + "rTableType,"
                          + "bAudit,"
                          + "vScoreFormula,"
                          + "iXmlID,"
                          + "iAnalysisWay,"
                          + "iQueryJoinMethod,"
                          + "bRepeat,"
                          + "rTable,"
                          + "fk_pk_hr_pf_CalSchema) "
                          + "select '" + SqlText(projectGuid.Value)
                          + "','" + SqlText(TempGuid.Value)
                          + "','" + SqlText(tableCode.Value)
                          + "',vMeasureTableName,vCheckObject,rCheckType,vDepartment,nStatus2,vStatus1,bStartup,vRemark,blastflag,rTableType,'0',vScoreFormula,iXmlID,iAnalysisWay,iQueryJoinMethod,bRepeat,'"
                          + SqlText(item.ObjectGUID.Value)
                          + "',fk_pk_hr_pf_CalSchema from hr_pf_pftable where PK_hr_pf_pftable='"
                          + SqlText(item.ObjectGUID.Value) + "';";

                    project.PlanPK = new StringEX(this.ObjectGUID.Value);
                    project.rTable = new GuidEX(item.ObjectGUID.Value);
                    project.rTableType = new StringEX(item.rTableType.Value);
                    project.TargetType = new StringEX(item.TargetType.Value);

                    // Only the project rows are inserted now. The detail SQL is queued in
                    // SqlSubset and runs later when SaveTableSql commits the copy.
                    SqlSubset += project.CopyTableSql(item.ObjectGUID, projectGuid, _CopyPlanGuid, TempGuid);
                }

                if (SQL != "")
                {
                    // The staged rows are written at once, so FilledChildren can read them through
                    // TempGUID before the copy is saved.
                    objResult = objDB.ExecNoData(SQL);
                }
            }
            catch (Exception ex)
            {
                objResult.ISSuccess = false;
                objResult.ErrorMessage = ex.Message;
                return objResult;
            }

            return objResult;
        }


        public ResultInfo SaveTableSql()
        {
            // Commits a staged copy in one batch: it removes this plan's current projects and
            // their detail rows, moves the staged projects onto this plan, then runs the queued
            // detail SQL.
            ResultInfo objResult = new ResultInfo(true);
            PersistBroker objDB = new PersistBroker();
            // Detail tables are cleared first because their subqueries find project rows by this
            // plan's id; once those rows are deleted, the subqueries would match nothing.
            string SQL = "";

            //先将已存在的考核方案子项全部删除与相关考核方案子项的指标将会全部删除
            SQL = "delete hr_pf_TTopIndex where fk_PK_hr_pf_PfTable in (select pk_hr_pf_PfTable from hr_pf_PfTable where fk_pk_hr_pf_plan='"
                + SqlText(this.ObjectGUID.Value) + "'); "
                + "delete hr_pf_TableIndex where fk_PK_hr_pf_PfTable  in "
                + "(select pk_hr_pf_PfTable from hr_pf_PfTable where fk_pk_hr_pf_plan='"
                + SqlText(this.ObjectGUID.Value) + "'); "
                + "delete hr_pf_checkobject where fk_PK_hr_pf_PfTable in "
                + "(select pk_hr_pf_PfTable from hr_pf_PfTable where fk_pk_hr_pf_plan='"
                + SqlText(this.ObjectGUID.Value) + "'); "
                + "delete hr_pf_Principal where fk_PK_hr_pf_PfTable in "
                + "(select pk_hr_pf_PfTable from hr_pf_PfTable where fk_pk_hr_pf_plan='"
                + SqlText(this.ObjectGUID.Value) + "'); "
                + "delete hr_pf_PfTableDpt where fk_PK_hr_pf_PfTable in "
                + "(select pk_hr_pf_PfTable from hr_pf_PfTable where fk_pk_hr_pf_plan='"
                + SqlText(this.ObjectGUID.Value) + "'); ";

            // The delete must come before the re-parenting update, otherwise the moved staged rows
            // would be deleted along with the old ones.
            SQL += "delete hr_pf_pftable where fk_pk_hr_pf_plan='"
                + SqlText(this.ObjectGUID.Value) + "';update hr_pf_pftable set "
                + "fk_pk_hr_pf_plan='" + SqlText(this.ObjectGUID.Value) + "' "
                + "where fk_pk_hr_pf_plan='" + SqlText(this.TempGUID.Value) + "'; ";

            // The queued detail SQL runs last, after the staged project rows it refers to belong
            // to this plan.
            SQL += this.SqlSubset;
            try
            {
                if (SQL != "")
                {
                    objResult = objDB.ExecNoData(SQL);
                }
                // TempGUID is cleared only on success, so after a failure FilledChildren still
                // reads the staged rows and a retry or cancel can find them.
                if (objResult.ISSuccess)
                {
                    this.TempGUID = null;
                }

            }
            catch (Exception ex)
            {
                objResult.ISSuccess = false;
                objResult.ErrorMessage = ex.Message;
                return objResult;
            }

            return objResult;
        }

        public ResultInfo CancelTableSql()
        {
            // Discards a staged copy by deleting the project rows under the temporary id.
            ResultInfo objResult = new ResultInfo(true);
            PersistBroker objDB = new PersistBroker();
            string SQL = "";

            // Only hr_pf_pftable rows are removed; the SQL queued in SqlSubset was never run, so
            // no detail rows exist for the staged projects.
            SQL = "delete hr_pf_pftable where fk_pk_hr_pf_plan='"
                + SqlText(this.TempGUID.Value) + "'";
            try
            {
                if (SQL != "")
                {
                    objResult = objDB.ExecNoData(SQL);
                }
                if (objResult.ISSuccess)
                {
                    this.TempGUID = null;
                }
            }
            catch (Exception ex)
            {
                objResult.ISSuccess = false;
                objResult.ErrorMessage = ex.Message;
                return objResult;
            }

            return objResult;
        }

        /// <summary>
        /// Null until TempPlanProject runs, and again after SaveTableSql or CancelTableSql
        /// succeeds. FilledChildren uses this to tell a staged copy from a saved plan.
        /// </summary>
        public GuidEX TempGUID
        {
            get { return _TempGUID; }
            set { _TempGUID = value; }
        }

        /// <summary>
        /// Written by TempPlanProject and read by SaveTableSql and CopyItem; TempPlanProject resets
        /// it to empty before queuing.
        /// </summary>
        public string SqlSubset
        {
            get { return _sqlSubset; }
            set { _sqlSubset = value; }

        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal; "a'b"
        /// becomes "a''b". A null value stays null, which string concatenation treats as empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
