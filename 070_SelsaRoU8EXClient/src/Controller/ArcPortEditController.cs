/*
 * Drives the edit form for a single port archive. It holds the archive being edited and the list
 * data set it came from, and answers the form's task calls: copy, save, navigate, field change,
 * reference lookup and exit. Initialize must run first, because it loads the list rows, picks or
 * creates the archive, and attaches the controller to the port observer under key EX44. Each task
 * changes the archive, then replaces the EditArcInfo recordset in the task result so the form
 * redraws from it. Tasks return OK even when they fail; errors travel in the task result instead.
 */
using System;
using ADODB;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Client.Controller.Observer;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Client.Controller;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade;
using U8Login;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.EX.Client.Controller
{
    //口岸控制器
    public   class ArcPortEditController:SimpleVoucherControllorBase,SelsaRo.U8.EX.Client.Controller.Observer.IItemChangeObserver
    {
 
        #region 私有变量
        //存储单据组织的数据
        private SelsaRo.U8.Framework.DataModel.UFDataSet ufds;
        //存储当前编辑的口岸
        private SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort CArc;


        #endregion
        #region 私有属性
        //获取单据DS的HEADTABLE
        private SelsaRo.U8.Framework.DataModel.UFDataTable ufdt
        {
            // Returns the first table of the data set passed in as Arcufds in Initialize. Save,
            // navigation and both duplicate checks read and write the list rows through this
            // table.
            get
            {
                if (ufds.Tables[0] != null)
                {
                    return ufds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
        }
        //单据列表BF
        private SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortQueryBF _QueryBF;
        /// <summary>
        /// Each read builds a new query facade through CreateQueryBF, with the login context
        /// already set. The backing field only keeps the latest one.
        /// </summary>
        private SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortQueryBF QueryBF
        {
            get
            {
                _QueryBF = (SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortQueryBF)this.CreateQueryBF();
                return _QueryBF;
            }
        }

        //单据编辑BF
        private SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortEditBF _EditBF;
        /// <summary>
        /// Each read builds a new edit facade through CreateBF, so Save, Exit and GetArchive each
        /// work on a freshly made instance with the login context set.
        /// </summary>
        private SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortEditBF EditBF
        {
            get
            {
                _EditBF = (SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortEditBF)this.CreateBF();
                return _EditBF;
            }
        }


        #endregion
        #region 任务运行控制方法
        //Initiation
        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            // Registers under EX44, the same key that GetObjectID returns and that Save uses when
            // it notifies, so this controller joins the port observers.
            ControlObservers.ArcPortObserver.Attach(this, "EX44");
            //取得参数
            string SelectedArcID = result.GetProperty("SelectedArcID").ToString();
            string SelectedArcufts = result.GetProperty("SelectedArcufts").ToString();
            // The list rows come from the caller, and later saves add to and update this same data
            // set.
            ufds = result.GetProperty("Arcufds") as SelsaRo.U8.Framework.DataModel.UFDataSet;
            string EditType = result.GetProperty("EditType").ToString();
            // Modify edits the archive handed in. Any other edit type starts from a blank archive,
            // made by the edit facade through GetArchive with an empty ID.
            if (EditType == "Modify")
            {
                CArc = (SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort)result.GetProperty("ModifyArcInfo");
            }
            else
            {
                CArc = GetArchive("", null);
            }
            //返回 Recordset
            ADODB.Recordset rs;
            // The form reads the archive as a recordset. The old EditArcInfo entry is removed
            // first so the result holds just one copy; every task below repeats this pair of
            // steps.
            rs = ArchivesCommon.GetRecordSet(CArc);
            ArchivesCommon.RemoveItemFromTaskResult(result, "EditArcInfo");
            result.Add("EditArcInfo", rs);

            string[] enumValue;         //取得口岸属性的枚举值
            // These are the choices for the port attribute field, looked up by the ex_portattr
            // enum key. CArcValueChange maps the chosen text back to its ID with the same key.
            enumValue = this.GetEnumDataArray("ex_portattr");
            result.Add("PortAttrArray", enumValue);
        }
        // 构造函数
        public ArcPortEditController()
        { 
            
        }

        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Copy")]
        public string Copy()
        {
            try
            {
                // The -1 ID makes GetArchive ask the edit facade for a copy of the current
                // archive, and that copy becomes the archive being edited.
                CArc = GetArchive("-1", CArc);
                ArchivesCommon.RemoveItemFromTaskResult(base.TaskResult, "EditArcInfo");
                base.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (System.Exception exp)
            {
                // Failures are written into the task result rather than thrown, so the form
                // receives OK and reads the error from the result.
                ArchivesCommon.AddSysErrorToTaskResult(base.TaskResult, exp);
                return "OK";
            }
        }
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Save")]
        public override string Save()
        {
            try
            {

                // SaveType comes from the form and decides how the list table is updated after the
                // archive is stored.
                string SaveType = ((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["SaveType"].ToString();
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException UFBE = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException();
                // CheckValidate collects every failed rule in UFBE. If any rule fails, nothing is
                // saved and all the messages go back to the form.
                if (!CheckValidate(CArc, UFBE))
                {
                    ArchivesCommon.AddErrorToTaskResult(base.TaskResult, UFBE);
                    return "OK";
                }
                // CArc is passed by ref, so the archive as returned by the facade replaces CArc
                // before it is copied into the list row below.
                this.EditBF.SaveArchive(ref CArc);
                // Add appends a new list row and tells the other observers about the new port ID.
                // Modify refills the existing row and sends a Modify notice. Any other save type
                // only stores the archive.
                if (SaveType == "Add")
                {
                    SelsaRo.U8.Framework.DataModel.UFDataRow ufdr = ufdt.NewRow();
                    FillRow(CArc, ufdr);
                    ufdt.Rows.Add(ufdr);
                    SelsaRo.U8.EX.Client.Controller.ControlObservers.ArcPortObserver.Notify("EX44", this,
                        new SelsaRo.U8.EX.Client.Controller.Observer.ItemChangeArg(CArc.arcPortHeader.iportid, SelsaRo.U8.EX.Client.Controller.Observer.Action.Add));

                }
                else if (SaveType == "Modify")
                {
                    int x = 0;
                    // Finds the list row whose iportid matches the saved archive, comparing both
                    // values as strings.
                    for (; x < ufdt.Rows.Count; x++)
                    {
                        if (CArc.arcPortHeader.iportid.ToString() == ((object)ufdt.Rows[x]["iportid"]).ToString())
                            break;
                    }
                    FillRow(CArc, ufdt.Rows[x]);
                    SelsaRo.U8.EX.Client.Controller.ControlObservers.ArcPortObserver.Notify("EX44", this,
                        new SelsaRo.U8.EX.Client.Controller.Observer.ItemChangeArg(CArc.arcPortHeader.iportid, SelsaRo.U8.EX.Client.Controller.Observer.Action.Modify));
                }
                // Refreshes the form from the archive as it stands after the save.
                ArchivesCommon.RemoveItemFromTaskResult(taskResult, "EditArcInfo");
                base.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (System.Exception exp)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ubizexp = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException();
                // The two known duplicate messages are passed on by key as business messages.
                // Anything else is wrapped as a system error under the generic save-failed key.
                switch (exp.Message)
                {
                    case "SelsaRo.U8.EX.ArcPort_CodeRepeatedInDB":
                        ubizexp.AddException("", exp.Message);
                        break;
                    case "SelsaRo.U8.EX.ArcPort_CodeHasDeleteInDB":
                        ubizexp.AddException("", exp.Message);
                        break;
                    default:
                        ubizexp.AddSysException(exp, "", "SelsaRo.U8.EX.Arc_SaveHasError");
                        break;
                }

                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ubizexp);

                return "OK";
            }
        }


        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Next")]
        public string Next()
        {
            try
            {
                // ArcID is the port currently shown and NextType is the direction to move.
                // GetNextArchive works out which list row to load.
                string mArcID = ((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["ArcID"].ToString();
                string NextType = ((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["NextType"].ToString();
                CArc = GetNextArchive(mArcID, NextType);
                ArchivesCommon.RemoveItemFromTaskResult(taskResult, "EditArcInfo");
                base.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (System.Exception exp)
            {
                ArchivesCommon.AddSysErrorToTaskResult(base.TaskResult, exp);

                return "OK";
            }
        }
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Exit")]
        public string Exit()
        {
            // Calls Exit on a new edit facade taken from the EditBF property.
            this.EditBF.Exit();
            return "OK";
        }




        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("PropertyChange")]
        public string PropertyChange()
        {
            try
            {

                // PName names one header field, and PValue holds its new value from the form.
                string PName = ((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["PName"].ToString();
                object PValue = ((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["PValue"];

                CArcValueChange(PName, PValue);

                ArchivesCommon.RemoveItemFromTaskResult(base.TaskResult, "EditArcInfo");
                base.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (System.Exception exp)
            {
                ArchivesCommon.AddSysErrorToTaskResult(base.TaskResult, exp);

                return "OK";
            }
        }

        #endregion
        #region Private Calc Methods
        private SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort GetArchive(string ArcID, SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort mArc)
        {
            SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort CArc;
            // The ID picks the source of the archive. An empty ID creates a blank archive, -1
            // copies mArc, and any other value loads that port through the query facade. mArc is
            // only read for -1.
            switch (ArcID.Trim())
            {
                case "":            //新增返回的
                    CArc = this.EditBF.Create();
                    break;
                case "-1":          //复制返回的
                    CArc = this.EditBF.GetCopyedArchive(mArc);
                    break;
                default:
                    CArc = QueryBF.GetArchive(ArcID);
                    break;
            }
            return CArc;
        }
        private SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort GetNextArchive(string ArcID, string NextType)
        {

            // With no list rows there is nothing to move to, so a blank archive is returned
            // instead.
            if (ufdt.Rows.Count < 1)
            {
                return GetArchive("", null);
            }
            long RecNo = 0;
            //定位当前查看的口岸
            for (; RecNo < ufdt.Rows.Count; RecNo++)
            {
                // Rows are indexed by int, so the long counter is converted on each pass. The loop
                // stops at the row whose iportid equals ArcID.
                int j = System.Convert.ToInt32(RecNo);
                if (((object)ufdt.Rows[j]["iportid"]).ToString() == ArcID)
                    break;
            }
            // If the current port is not in the list, navigation falls back to the first row,
            // whatever NextType says.
            if (RecNo == ufdt.Rows.Count)			//没找到
            {
                RecNo = 0;
            }
            else
            {
                // Moves stay within bounds. With 5 rows and the current row at index 4, both
                // tonext and tolast give 4; at index 0, toprevious stays at 0. An unknown type
                // keeps the current row, which is then reloaded.
                switch (NextType.Trim())
                {
                    case "tofirst":
                        RecNo = 0;
                        break;
                    case "toprevious":
                        if (RecNo > 0)
                        {
                            RecNo--;
                        }
                        break;
                    case "tonext":
                        if (RecNo < ufdt.Rows.Count - 1)
                        {
                            RecNo++;
                        }
                        break;
                    case "tolast":
                        RecNo = ufdt.Rows.Count - 1;
                        break;
                }
            }
            // The chosen row's iportid is reloaded through the query facade rather than read from
            // the row itself, so CArc gets the full stored archive.
            return GetArchive(ufdt.Rows[(int)RecNo]["iportid"].ToString(), null);
        }

        private void CArcValueChange(string PName, object PValue)
        {
            SelsaRo.U8.EX.Server.BusinessFacade.VoucherQueryBF myBill = new SelsaRo.U8.EX.Server.BusinessFacade.VoucherQueryBF();
            LoginProductContext.SetContext(myBill);

            // Only these five header fields are handled; any other name leaves CArc unchanged.
            // Text fields are cast directly. The attribute stores both its text and the matching
            // enum ID, so the two stay in step.
            switch (PName)
            {
                case "cportcode":
                    CArc.arcPortHeader.cportcode = (string)PValue;
                    break;
                case "cportname":
                    CArc.arcPortHeader.cportname = (string)PValue;
                    break;
                case "cportenglish":
                    CArc.arcPortHeader.cportenglish = (string)PValue;
                    break;
                case "cportattr":
                    CArc.arcPortHeader.cportattr = PValue.ToString();
                    CArc.arcPortHeader.iportattrid = this.GetEnumDataID("ex_portattr", PValue.ToString());
                    break;
                case "cportremark":
                    CArc.arcPortHeader.cportremark = (string)PValue;
                    break;
            }
        }

        // 控制器端的数据有效性检查
        private bool CheckValidate(SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort CArc, SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException UFBE)
        {
            // returnValue marks that some rule failed. Every rule is still checked, so all
            // messages reach the form together. The negation is returned, so true means valid.
            bool returnValue = false;
            if (CArc.arcPortHeader.cportcode.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_CodeCanNotNull");
                returnValue = true;
            }
            if (CheckCodeRepeated(CArc.arcPortHeader.cportcode, CArc.arcPortHeader.guid) == true)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_CodeRepeated");
                returnValue = true;
            }
            // Lengths are measured after trimming. For example, a code of " AB12 " counts as 4
            // characters against the limit of 10. Names may have up to 30 characters, English
            // names 50 and remarks 100.
            if (CArc.arcPortHeader.cportcode.Trim().Length > 10)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_CodeTooLong");
                returnValue = true;
            }
            if (CArc.arcPortHeader.cportname.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_NameCanNotNull");
                returnValue = true;
            }
            if (CheckNameRepeated(CArc.arcPortHeader.cportname, CArc.arcPortHeader.guid) == true)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_NameRepeated");
                returnValue = true;
            }
            if (CArc.arcPortHeader.cportname.Trim().Length > 30)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_NameTooLong");
                returnValue = true;
            }
            if (CArc.arcPortHeader.cportenglish.Trim().Length > 50)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_ENameTooLong");
                returnValue = true;
            }
            if (CArc.arcPortHeader.cportattr.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_PortAttrCanNotNull");
                returnValue = true;
            }
            if (CArc.arcPortHeader.cportremark.Trim().Length > 100)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcPort_RemarkTooLong");
                returnValue = true;
            }

            return !returnValue;
        }
        private bool CheckCodeRepeated(string CCode, string CGuid)                  //判断编码是否重复
        {
            // Compares trimmed, lower-cased codes, so "sh01" and " SH01" count as the same code.
            // Rows carrying the archive's own guid are skipped, so saving an existing port without
            // changing its code is not treated as a clash.
            for (int i = 0; i < ufdt.Rows.Count; i++)  //遍历所有行
            {
                if (((object)ufdt.Rows[i]["cportcode"]).ToString().ToLower().Trim() == CCode.ToLower().Trim()
                    && ((object)ufdt.Rows[i]["guid"]).ToString().ToLower().Trim() != CGuid.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
        private bool CheckNameRepeated(string CName, string CGuid)              //判断名称是否重复
        {
            // Uses the same rule as the code check, applied to names: trimmed, case-insensitive,
            // and ignoring the archive's own row.
            for (int i = 0; i < ufdt.Rows.Count; i++)  //遍历所有行
            {
                if (((object)ufdt.Rows[i]["cportname"]).ToString().ToLower().Trim() == CName.ToLower().Trim()
                    && ((object)ufdt.Rows[i]["guid"]).ToString().ToLower().Trim() != CGuid.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Copies every header field shown in the list into the given row, in place. Save uses it
        /// for both new rows and existing rows.
        /// </summary>
        private void FillRow(SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort arc, SelsaRo.U8.Framework.DataModel.UFDataRow row)
        {
            //将ArcPort的信息填入row
            row["guid"] = arc.arcPortHeader.guid;
            row["iportid"] = arc.arcPortHeader.iportid;
            row["cportcode"] = arc.arcPortHeader.cportcode;
            row["cportname"] = arc.arcPortHeader.cportname;
            row["cportenglish"] = arc.arcPortHeader.cportenglish;
            row["inationid"] = arc.arcPortHeader.inationid;
            row["cnationname"] = arc.arcPortHeader.cnationname;
            row["cdccode"] = arc.arcPortHeader.cdccode;
            row["cdcname"] = arc.arcPortHeader.cdcname;
            row["iportattrid"] = arc.arcPortHeader.iportattrid;
            row["cportattr"] = arc.arcPortHeader.cportattr;
            row["cportremark"] = arc.arcPortHeader.cportremark;
            row["ufts"] = arc.arcPortHeader.ufts;
        }

        /// <summary>
        /// Returns true at the first character that is not a letter, digit or underscore. An empty
        /// code returns false.
        /// </summary>
        private bool ArcPortCodeHasIllegalChar(string mCode)
        {
            // ABCDEFGHIJKLMNOPQRSTUVWXYZ abcdefghijklmnopqrstuvwxyz 0123456789 _
            string xCode = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_";
            foreach (Char mChar in mCode)
            {
                if (xCode.IndexOf(mChar) < 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
        #region 功能性方法
        // 创建单据查询BF
        public override object CreateQueryBF()
        {
            SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortQueryBF myBill = new SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortQueryBF();
            myBill = new SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortQueryBF();
            // Each facade gets the current login context before it is returned to a caller.
            LoginProductContext.SetContext(myBill);
            return myBill;
        }
        // 创建单据编辑BF
        public override object CreateBF()
        {
            SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortEditBF myBill = new SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortEditBF();
            myBill = new SelsaRo.U8.EX.Server.BusinessFacade.Archives.ArcPortEditBF();
            LoginProductContext.SetContext(myBill);
            return myBill;

        }

        // 取得细表名用于在数据检查通过后保存到数据库
        protected override string GetDetailTablename()
        {
            // Ports have no detail table, only the ex_port header table.
            return "";
        }
        // 取得主表名用于在数据检查通过后保存到数据库
        protected override string GetHeaderTableName()
        {
            return "ex_port";
        }
        #endregion
        #region IItemChangeObserver 成员
     
        public void ItemChanged(object sender, SelsaRo.U8.EX.Client.Controller.Observer.ItemChangeArg arg)
        {
            
        }

        #endregion

        #region Reference

        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Reference")]
        public override string Reference()
        {
            try
            {
                // The form passes the login, the field being looked up and a style number.
                clsLogin login = ((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["LOGIN"] as clsLogin;
                FieldInfo fieldInfo = ((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["FIELDINFO"] as FieldInfo;
                int style = System.Convert.ToInt32(((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["STYLE"]);
                // The archive itself is handed to the reference wrapper as its data set.
                UFDataSet dataSet = CArc;
               
                EXReferenceWrapper reff = new EXReferenceWrapper(login, dataSet);
                // fieldInfo is passed by ref, so after the lookup it holds the chosen value. That
                // value is returned together with the changed items.
                ChangedItems changedItems = reff.EXReference(ref fieldInfo, style);
                base.TaskResult.Add("CHANGEDITEMS", changedItems);
                base.TaskResult.Add("RETURNVALUE", fieldInfo.FieldValue);
                // Copies the nation fields and the cdccode and cdcname pair from the changed items
                // into the header. The nation ID is parsed as an int only when it is non-empty, so
                // an empty value leaves the old ID in place.
                foreach (AChangedItem item in changedItems)
                {

                    if (item.GetFieldInfo().FieldName.ToLower() == "inationid" && item.GetFieldInfo().FieldValue.ToString() != "")
                    {
                        CArc.arcPortHeader.inationid=int.Parse((item.GetFieldInfo().FieldValue.ToString()));
                    }
                    if (item.GetFieldInfo().FieldName.ToLower() == "cnationname")
                    {
                        CArc.arcPortHeader.cnationname = item.GetFieldInfo().FieldValue.ToString();
                    }
                    if (item.GetFieldInfo().FieldName.ToLower() == "cdccode")
                    {
                        CArc.arcPortHeader.cdccode = item.GetFieldInfo().FieldValue.ToString();
                    }
                    if (item.GetFieldInfo().FieldName.ToLower() == "cdcname")
                    {
                        CArc.arcPortHeader.cdcname = item.GetFieldInfo().FieldValue.ToString();
                    }
                }

                // Notifies listeners with the updated task result before returning.
                base.OnNotify(base.TaskResult);
                return "OK";
            }
            catch (NoMatchingContentException)
            {
                // A lookup with no match is reported under its own message key rather than as a
                // system error.
                base.TaskResult.AddError("Error", "SelsaRo.U8.EX.Reference.NoMatchContents");
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ubizexp)
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ubizexp);
                return "OK";
            }
            catch (System.Exception exce)
            {
                ArchivesCommon.AddSysErrorToTaskResult(base.TaskResult, exce);
                return "OK";
            }
        }

        #endregion


        
        public override string GetObjectID()
        {
            // This is the same key used for observer registration and for save notifications.
            return "EX44";
        }
    }
}
