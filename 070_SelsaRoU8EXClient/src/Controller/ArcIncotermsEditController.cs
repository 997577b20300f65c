/*
 * Drives an edit page for incoterms archives. Initialize takes from the previous page the list
 * dataset, an edit type and, for "Modify", the archive to edit. The archive being edited is kept
 * in CArc. Each task (Copy, Save, Next, PropertyChange) replaces or changes CArc and then puts it
 * back into the task result as a Recordset under "EditArcInfo". Save first checks CArc against the
 * rows of the list table, then persists it through the edit business object, then updates that
 * table in place and notifies observers registered under "EX41". Initialize must run before any
 * task, because it sets both ufds and CArc.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives ;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using ADODB;
using SelsaRo.U8.EX.Client.Controller.Observer;
using U8Login;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.EX.ServerInterface.CommonBF;






namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 控制ArcIncotermsEdit.aspx页面逻辑的Controller
    /// </summary>
    public class ArcIncotermsEditController : EXControlBase, IItemChangeObserver
    {
        public ArcIncotermsEditController()
        {

        }

        /// <summary>
        /// List dataset handed over in Initialize. Its first table is the local list that Save
        /// updates and that navigation and the duplicate-code check read.
        /// </summary>
        private UFDataSet ufds;
        /// <summary>
        /// Every use of this property dereferences the result directly, so ufds must already have
        /// been set by Initialize and must contain at least one table.
        /// </summary>
        private UFDataTable ufdt
        {
            get
            {
                if (ufds.Tables[0] != null) return ufds.Tables[0];
                return null;
            }
        }
        ///用于记录从前页面转移过来的信息
        private ArcIncoterms CArc;
        private ArcIncotermsQueryBF _QueryBF;
        /// <summary>
        /// Calls CreateQueryBF on every get, so each access yields a new query object with the
        /// login context already set; _QueryBF only holds the most recent one.
        /// </summary>
        private ArcIncotermsQueryBF QueryBF
        {
            get
            {
                _QueryBF = CreateQueryBF() as ArcIncotermsQueryBF;
                return _QueryBF;
            }
        }

        private ArcIncotermsEditBF _EditBF;
        /// <summary>
        /// Like QueryBF, each get builds a new edit object through CreateBF, so calls such as
        /// Create, SaveArchive and Exit may each run on a different instance.
        /// </summary>
        private ArcIncotermsEditBF EditBF
        {
            get
            {
                _EditBF = CreateBF() as ArcIncotermsEditBF;
                return _EditBF;
            }
        }

        #region 第一次加载界面时初始化数据
        /// <summary>
        /// 第一次加载界面时初始化数据
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Initialize--Begin ");
            string InputArcID;
            string InputGuid;
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---ArcIncotermsObserver.Attach--Begin ");
            // Registers this controller under "EX41", the same key that Save notifies and that
            // GetObjectID returns.
            ControlObservers.ArcIncotermsObserver.Attach(this, "EX41");
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---ArcIncotermsObserver.Attach--End ");
            // These keys must be present in the incoming result, because ToString is called on
            // each value without a check.
            InputArcID = result.GetProperty("SelectedArcID").ToString();
            InputGuid = result.GetProperty("SelectedArcufts").ToString();
            ufds = result.GetProperty("Arcufds") as UFDataSet;
            string tmpEditType = result.GetProperty("EditType").ToString();
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController----Get " + tmpEditType + " Data--Begin ");
            // "Modify" edits the archive passed in by the list page. Any other edit type asks
            // GetArchive with an empty ID, which makes a new blank archive through EditBF.Create.
            if (tmpEditType == "Modify")
            {
                CArc = (ArcIncoterms)result.GetProperty("ModifyArcInfo");
            }
            else
            {
                ///修改无枚举列表 否则会导致几秒的数据库访问时间
                CArc = GetArchive("", null);
            }            
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController----Get " + tmpEditType + " Data--End ");
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController----GetRecordSet From DataSet--Begin");
            // The page reads the archive as an ADODB Recordset, produced by the
            // UFDataSet-to-recordset conversion below.
            Recordset arcRs = GetRecordSet(CArc);
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController----GetRecordSet From DataSet--End");
            // Clears any earlier value first, so "EditArcInfo" holds only the current archive's
            // recordset.
            RemoveItemFromTaskResult(result, "EditArcInfo");
            result.Add("EditArcInfo", arcRs);            
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Initialize--End ");
        }
        #endregion

        #region 复制当前存货档案
        /// <summary>
        /// 复制当前存货档案
        /// </summary>
        [TaskAttribute("Copy")]
        public string Copy()
        {
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Copy--Begin ");
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Copy-GetArchive-Begin ");
            // The ID "-1" selects the copy branch of GetArchive, which asks EditBF for a copy of
            // CArc. The copy then becomes the archive that later tasks edit and save.
            ArcIncoterms mArc = GetArchive("-1", CArc);
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Copy-GetArchive-End ");
            CArc = mArc;
            RemoveItemFromTaskResult(TaskResult, "EditArcInfo");
            TaskResult.Add("EditArcInfo", GetRecordSet(CArc));
            LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Copy--End ");
            return "OK";
        }
        #endregion

        #region 保存 并 退出 或者 继续
        /// <summary>
        /// 保存 并 退出 或者 继续
        /// </summary>
        [TaskAttribute("Save")]
        public string Save()
        {
            try
            {
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Save--Begin ");
                // SaveType decides how the local list is updated after a successful save. "Add"
                // appends a row, "Modify" rewrites the matching row, and any other value saves
                // without touching the list.
                string tmpSaveType = Task["SaveType"].ToString();
                UFBizException tmpUFBE = new UFBizException();
                // Validation errors go into the task result and the task still returns "OK". The
                // page has to read errors from the result rather than from the return value.
                if (CheckValidate(CArc, tmpUFBE) == false)
                {
                    AddErrorToTaskResult(TaskResult, tmpUFBE);
                    return "OK";
                }
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--EditBF.SaveArchive--Begin ");
                // Passed by ref so the business object can replace CArc. The ID and ufts later
                // copied into the list row come from the archive as it stands after the save.
                EditBF.SaveArchive(ref CArc);
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--EditBF.SaveArchive--End ");
                if (tmpSaveType == "Add")
                {
                    LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--Add--Before FillRow ");
                    // The new row is built from the saved archive and appended to the local list,
                    // so navigation and duplicate checks see it immediately.
                    UFDataRow newrow = ufdt.NewRow();
                    FillRow(CArc, newrow);
                    ufdt.Rows.Add(newrow);
                    LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--Add--End FillRow  and Before ArcIncotermsObserver Notify");
                    // Observers under "EX41" receive the saved ID with the Add action.
                    ControlObservers.ArcIncotermsObserver.Notify("EX41", this, new ItemChangeArg(CArc.arcIncotermsHeader.iincotermid, Observer.Action.Add));
                    LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--Add-- End ArcIncotermsObserver Notify");
                }
                else if (tmpSaveType == "Modify")
                {
                    LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--Modify--Before 根据CArc中修改的数据更新数据集ufdt ");
                    int i;
                    ///得到修改行的行号 也就是CArc中的数据在数据集ufdt中对应的行号
                    for (i = 0; i < ufdt.Rows.Count; i++)
                    {
                        if (CArc.arcIncotermsHeader.iincotermid.ToString() == ufdt.Rows[i]["iincotermid"].ToString())
                        { break; }
                    }
                    FillRow(CArc, ufdt.Rows[i]);
                    LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--Modify--End 根据CArc中修改的数据更新数据集ufdt and before 激发观察者");
                    // When the saved archive is marked default, SetNotDefault clears the flag on
                    // every other row. The saved row is then the only one in the local list with
                    // idefault "1".
                    if (CArc.arcIncotermsHeader.idefault == 1)
                    {
                        SetNotDefault(CArc.arcIncotermsHeader.iincotermid.ToString());
                    }
                    ControlObservers.ArcIncotermsObserver.Notify("EX41", this, new ItemChangeArg(CArc.arcIncotermsHeader.iincotermid, Observer.Action.Modify));
                    LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController-Save--Modify--End  激发观察者");
                }
                // Republishes the archive after the save, so the page shows the values the
                // business object returned.
                RemoveItemFromTaskResult(taskResult, "EditArcInfo");
                TaskResult.Add("EditArcInfo", GetRecordSet(CArc));
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsEditController---Save--End ");
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException me = new UFBizException();
                // The two code-related errors are passed through as resource keys. Every other
                // exception is wrapped as a system exception with the generic save-error key. Both
                // cases report through the task result and return "OK".
                switch (e.Message)
                {
                    case "SelsaRo.U8.EX.ArcIncoterm_CodeRepeatedInDB":
                    case "SelsaRo.U8.EX.ArcIncoterm_CodeHasDeleteInDB":
                        {
                            me.AddException("", e.Message);
                            break;
                        }
                    default:
                        {
                            me.AddSysException(e, "", "SelsaRo.U8.EX.Arc_SaveHasError");
                            break;
                        }
                }
                AddErrorToTaskResult(TaskResult, me);
                return "OK";
            }
        }
        #endregion

        #region Next(上、下一个档案)
        /// <summary>
        /// 移动滚动条，即将显示前一个或者后一个档案
        /// </summary>
        [TaskAttribute("Next")]
        public string Next()
        {
            // ArcID is the ID currently shown. NextType selects the move applied in
            // GetNextArchive.
            string tmpArcID = Task["ArcID"].ToString();
            string tmpNextType = Task["NextType"].ToString();
            CArc = GetNextArchive(tmpArcID, tmpNextType);
            RemoveItemFromTaskResult(taskResult, "EditArcInfo");
            TaskResult.Add("EditArcInfo", GetRecordSet(CArc));
            return "OK";
        }
        #endregion
        #region 退出
        /// <summary>
        /// EditBF builds a new edit object on each access, so Exit is called on a fresh instance.
        /// </summary>
        [TaskAttribute("Exit")]
        public string Exit()
        {
            ((IBF)EditBF).Exit();
            return "OK";
        }
        #endregion
        #region 档案属性值发生变化
        /// <summary>
        /// The page sends one field name and value per call. The archive is republished so derived
        /// display text, such as cstartused or cdefault, reaches the page.
        /// </summary>
        [TaskAttribute("PropertyChange")]
        public string PropertyChange()
        {
            string PName = Task["PName"].ToString();
            object PValue = Task["PValue"];
            CArcValueChange(PName, PValue);
            RemoveItemFromTaskResult(TaskResult, "EditArcInfo");
            TaskResult.Add("EditArcInfo", GetRecordSet(CArc));
            return "OK";
        }
        #endregion
        #region 获取档案、 创建档案、 并将档案赋给CArc、以做后期的调整
        /// <summary>
        /// The trimmed ArcID picks the source of the archive. An empty ID creates a new one through
        /// EditBF, "-1" copies mArc, and any other value loads that ID through QueryBF. mArc is
        /// used only in the copy branch.
        /// </summary>
        private ArcIncoterms GetArchive(string ArcID, ArcIncoterms mArc)
        {
            ArcIncoterms tmpArc;
            switch (ArcID.Trim())
            {
                case "" :
                    {
                        tmpArc = (ArcIncoterms)((IBF)EditBF).Create();
                        break;
                    }
                case "-1":
                    {
                        tmpArc = EditBF.GetCopyedArchive(mArc);
                        break;
                    }
                default:
                    {
                        tmpArc = QueryBF.GetArchive(ArcID);
                        break;
                    }
            }
            return tmpArc;
        }
        /// <summary>
        /// 得到上一笔或者下一笔存货档案
        /// </summary>
        /// <param name="ArcID">当前存货档案的内码</param>
        /// <param name="NextType">必须是tofirst,toprevious,tonext,tolast</param>
        /// <returns>返回上一笔或者下一笔存货档案</returns>
        private ArcIncoterms GetNextArchive(string ArcID, string NextType)
        {
            // With an empty local list there is nothing to move to, so a new blank archive is
            // returned instead.
            if (ufdt.Rows.Count < 1)
            {
                return this.GetArchive("", null);
            }
            long i;
            // Finds the list position of ArcID. i is a long and is converted to int for indexing.
            for (i = 0; i < ufdt.Rows.Count; i++)
            {
                int j = Convert.ToInt32(i);
                if (ufdt.Rows[j]["iincotermid"].ToString() == ArcID)
                {
                    break;
                }
            }
            // If ArcID is not in the list, the first row is chosen whatever NextType says.
            if (i == ufdt.Rows.Count)
            {
                i = 0;
            }
            else
            {
                // Moves clamp at the ends. For example, with 5 rows, "tonext" at index 4 stays at
                // 4 and "toprevious" at index 0 stays at 0. An unrecognised NextType keeps the
                // current row.
                switch (NextType.Trim())
                {
                    case "tofirst":
                        {
                            i = 0;
                            break;
                        }
                    case "toprevious":
                        {
                            if (i > 0) { i--; }
                            break;
                        }
                    case "tonext":
                        {
                            if (i < ufdt.Rows.Count - 1) { i++; }
                            break;
                        }
                    case "tolast":
                        {
                            i = ufdt.Rows.Count - 1;
                            break;
                        }
                }
            }
            ArcIncoterms tmpArc;
            // Reloads the chosen row's archive through QueryBF by ID, rather than building it from
            // the list row.
            tmpArc = GetArchive(ufdt.Rows[(int)i]["iincotermid"].ToString(), null);
            return tmpArc;
        }
        #endregion
        #region 将档案转换为记录集 ， 将DataSet转换为记录集
        private Recordset GetRecordSet(ArcIncoterms mArc)
        {
            // The assignment relies on ArcIncoterms being assignable to UFDataSet. The archive is
            // then converted under the table name "ArcIncoterms".
            UFDataSet rs = mArc;
            return GetRecordSet(rs, "ArcIncoterms");
        }
        private Recordset GetRecordSet(UFDataSet UFDR, string TableName)
        {
            return UFVoucherListDisplayConvertor.GetVoucherListRecordSet(UFDR, TableName);
        }
        #endregion
        #region 并入CArc并供Save方法检查

        /// <summary>
        /// 调整CArc供Save方法统一检查， 唯一例外的是：
        /// ArcIncotermsCode 是本基础档案的主代码。
        /// 在档案管理中使用本档案时，是本档案的子代码，
        /// 在使用本档案时，应该根据不同档案的特征分解出其主代码与子代码分别记录
        /// </summary>
        /// <param name="PName">属性名（中文）</param>
        /// <param name="PValue">属性值</param>
        private void CArcValueChange(string PName, object PValue)
        {
            int v;
            // PName is a header field name. Names not listed below are ignored and leave CArc
            // unchanged.
            switch (PName)
            {
                case "cincotermcode":
                    {
                        CArc.arcIncotermsHeader.cincotermcode = (string)PValue;
                        break;
                    }
                case "cincotermsremark":
                    {
                        CArc.arcIncotermsHeader.cincotermsremark = (string)PValue;
                        break;
                    }
                case "istartused":
                    {
                        // A value that converts to 1 sets the flag to 1, and anything else sets 0.
                        // The paired display text is looked up from the "ex_boolean" enum table so
                        // flag and text always agree, e.g. "1" gives istartused 1 plus the text
                        // for key 1.
                        v = Convert.ToInt32(PValue);
                        if (v == 1)
                        {
                            CArc.arcIncotermsHeader.istartused = 1;
                            CArc.arcIncotermsHeader.cstartused = this.GetEnumDataValue("ex_boolean", 1);
                        }
                        else
                        {
                            CArc.arcIncotermsHeader.istartused = 0;
                            CArc.arcIncotermsHeader.cstartused = this.GetEnumDataValue("ex_boolean", 0);
                        }
                        break;
                    }
                case "idefault":
                    {
                        v = Convert.ToInt32(PValue);
                        if (v == 1)
                        {
                            CArc.arcIncotermsHeader.idefault = 1;
                            CArc.arcIncotermsHeader.cdefault = this.GetEnumDataValue("ex_boolean", 1);
                        }
                        else
                        {
                            CArc.arcIncotermsHeader.idefault = 0;
                            CArc.arcIncotermsHeader.cdefault = this.GetEnumDataValue("ex_boolean", 0);
                        }
                        break;
                    }
                case "cincotermsmemo":
                    {
                        CArc.arcIncotermsHeader.cincotermsmemo = (string)PValue;
                        break;
                    }
            }
        }
        /// <summary>
        /// Builds a new LoginService from the current called context on each call.
        /// </summary>
        private LoginService GetLogin()
        {
            return new LoginService(LoginProductContext.ProductContext.calledContext);
        }

        /// <summary>
        /// 检查各属性值的合法性， 如果有不合法的地方， 则返回false
        /// 供Save方法用于退出或者继续时
        /// </summary>
        /// <returns>如果有不合法的地方， 则返回false</returns>
        private bool CheckValidate(ArcIncoterms CArc, UFBizException UFBE)
        {
            // re becomes true on any failure, and every check still runs, so all problems are
            // collected into UFBE together. The method returns the opposite of re.
            bool re = false;
            // Codes are trimmed before the empty and length checks. For example, "  AB " counts as
            // length 2 and passes the 10-character limit.
            if (CArc.arcIncotermsHeader.cincotermcode.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcIncoterm_CodeCanNotNull");
                re = true;
            }
            // The duplicate check compares against the local list, using the archive's guid to
            // skip its own row.
            if (CheckCodeRepeated(CArc.arcIncotermsHeader.cincotermcode, CArc.arcIncotermsHeader.guid))
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcIncoterm_CodeRepeated");
                re = true;
            }
            if (CArc.arcIncotermsHeader.cincotermcode.Trim().Length > 10)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcIncoterm_CodeTooLong");
                re = true;
            }
            if (CArc.arcIncotermsHeader.cincotermsremark.Trim().Length > 120)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcIncoterm_RemarkTooLong");
                re = true;
            }
            if (CArc.arcIncotermsHeader.cincotermsmemo.Trim().Length > 120)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcIncoterm_MemoTooLong");
                re = true;
            }
            return !re;
        }
        /// <summary>
        /// 检查代码是否已经重复
        /// </summary>
        /// <param name="CGuid">本次操作的Guid，在进行增加新档案时， 传入的Guid 可以为一个空的Guid,在进行档案修改时传入的是 旧、正确的Guid</param>
        /// <param name="CCode">输入的代码</param>
        /// <returns>如果重复则返回 true,否则返回 false</returns>
        private bool CheckCodeRepeated(string CCode, string CGuid)
        {
            // Codes are compared trimmed and lower-cased, so "ex1" and " EX1" clash. A row only
            // counts as a duplicate when its lower-cased guid differs from CGuid, so a modified
            // archive does not match its own row.
            for (int i = 0; i < ufdt.Rows.Count; i++)
            {
                if (ufdt.Rows[i]["cincotermcode"].ToString().ToLower().Trim() == CCode.ToLower().Trim() && ufdt.Rows[i]["guid"].ToString().ToLower().Trim() != CGuid.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        #endregion 
        #region FillRow & SetNotDefault
        /// <summary>
        /// Copies header fields into list columns of the same names. Save uses it for both new and
        /// existing rows.
        /// </summary>
        private void FillRow(ArcIncoterms arc, UFDataRow row)
        {
            row["guid"] = arc.arcIncotermsHeader.guid;
            row["iincotermid"] = arc.arcIncotermsHeader.iincotermid;
            row["cincotermcode"] = arc.arcIncotermsHeader.cincotermcode;
            row["cincotermsremark"] = arc.arcIncotermsHeader.cincotermsremark;
            // The flag columns are written only when the value is above -2. A value of -2 or below
            // leaves the existing cell as it was, while the text columns are always overwritten.
            if (arc.arcIncotermsHeader.istartused > -2)
            {
                row["istartused"] = arc.arcIncotermsHeader.istartused;
            }
            row["cstartused"] = arc.arcIncotermsHeader.cstartused;
            if (arc.arcIncotermsHeader.idefault > -2)
            {
                row["idefault"] = arc.arcIncotermsHeader.idefault;
            }
            row["cdefault"] = arc.arcIncotermsHeader.cdefault;
            row["cincotermsmemo"] = arc.arcIncotermsHeader.cincotermsmemo;
            row["bprefab"] = arc.arcIncotermsHeader.bprefab;
            row["ufts"] = arc.arcIncotermsHeader.ufts;
        }
        private void SetNotDefault(string DefArcID)
        {
            // Uses the non-short-circuit &, so both comparisons run for each row. Each row other
            // than DefArcID that has idefault "1" is set to "0", together with the "ex_boolean"
            // text for 0.
            for (int i = 0; i < ufdt.Rows.Count; i++)
            {
                if (ufdt.Rows[i]["idefault"].ToString() == "1" & ufdt.Rows[i]["iincotermid"].ToString() != DefArcID)
                {
                    ufdt.Rows[i]["idefault"] = "0";
                    ufdt.Rows[i]["cdefault"] = this.GetEnumDataValue("ex_boolean", 0);
                }
            }
        }
        #endregion
        #region TaskResult中数据的增加和删除
        /// <summary>
        /// Replaces any existing value, so VName ends up holding exactly VValue.
        /// </summary>
        private void AddStringToTaskResult(TaskResult R, string VName, string VValue)
        {
            if (R.Contains(VName))
            {
                R.Remove(VName);
            }
            R.Add(VName, VValue);
        }
        /// <summary>
        /// Does nothing when the key is absent, so callers can clear a key before adding it without
        /// checking first.
        /// </summary>
        private void RemoveItemFromTaskResult(TaskResult R, string VName)
        {
            if (R.Contains(VName))
            {
                R.Remove(VName);
            }
        }
        /// <summary>
        /// Delegates to ArchivesCommon, so errors from this controller are recorded in the task
        /// result the same way as elsewhere.
        /// </summary>
        private void AddErrorToTaskResult(TaskResult R, UFBizException UE)
        {
            ArchivesCommon.AddErrorToTaskResult(R, UE);
        }
        #endregion
        #region 检查档案的代码是否有不合法字符
        /// <summary>
        /// 检查字符串中是否含有字母、数字、下划线以外的字符
        /// </summary>
        /// <param name="mCode">要检查的字符串</param>
        /// <returns>如果非法则返回 true 否则 返回 false  </returns>
        /// <remarks>
        /// 目前所允许的字符包括了小写字母、大写字母、数字、下划线
        /// </remarks>
        private bool ArcIncotermsCodeHasIllegalChar(string mCode)
        {
            // Returns true at the first character not found in the allowed set. An empty string
            // returns false.
            foreach (char se in mCode)
            {
                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_".IndexOf(se) < 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region CreateBF()

        #region CreateQueryBF() 创建业务功能
        /// <summary>
        /// Sets the login context on the new query object before returning it. The QueryBF property
        /// calls this on every access.
        /// </summary>
        public override object CreateQueryBF()
        {
            ArcIncotermsQueryBF ombf = new ArcIncotermsQueryBF();
            ombf = new ArcIncotermsQueryBF();
            LoginProductContext.SetContext(ombf);//增加1
            return ombf;
        }
        #endregion 
        #region CreateBF() 创建业务功能
        /// <summary>
        /// 创建业务功能。
        /// </summary>
        /// <returns>对象</returns>
        public override object CreateBF()
        {
            // Sets the login context on each new edit object. The EditBF property calls this on
            // every access.
            ArcIncotermsEditBF ombf = new ArcIncotermsEditBF();           

            LoginProductContext.SetContext(ombf);//增加1
            return ombf;
        } 
        #endregion

        #endregion

        #region IObserver 成员
        /// <summary>
        /// Matches the key used to attach to and notify the incoterms observer.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX41";
        }
        /// <summary>
        /// The body is empty, so change notifications delivered to this controller have no effect
        /// on its state.
        /// </summary>
        public void ItemChanged(object sender, ItemChangeArg arg)
        {

        }
        #endregion
    }
}
