/*
 * Drives an edit form for trade-mode archive records: it loads one record, applies field edits,
 * checks and saves it, moves between records, and runs reference lookups. The record being edited
 * is held in CArc, and every task writes it back as a recordset under "EditArcInfo" so the form
 * can redraw. The list table, ufds Tables[0], comes from the caller's task result in Initialize,
 * so Initialize must run before any task that reads ufdt. Save, GetNextArchive and the duplicate
 * checks work on that cached list, and after a save the list is updated and the
 * ArcTradeModeObserver is told under "EX42".
 */
using System;
using ADODB;
using SelsaRo.U8.EX.Client.Controller.Observer;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.UIProcess;

using Action = SelsaRo.U8.EX.Client.Controller.Observer.Action;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class ArcTradeModeEditController : EXControlBase, IItemChangeObserver
    {
        /// <summary>
        /// List data set passed in by the caller as "Arcufds"; rows added or edited here show in
        /// that shared set.
        /// </summary>
        UFDataSet ufds;
        /// <summary>
        /// The one record being edited; every task reads or replaces it.
        /// </summary>
        ArcTradeMode CArc;

        /// <summary>
        /// Shortcut to the first table of ufds, the list that Save, navigation and the duplicate
        /// checks all scan.
        /// </summary>
        private UFDataTable ufdt
        {
            get
            {
                if (ufds.Tables[0] != null)
                    return ufds.Tables[0];
                else
                    return null;
            }
        }

        private ArcTradeModeQueryBF _QueryBF ;
        /// <summary>
        /// Each read calls CreateQueryBF, so every access gets a new query facade with the login
        /// context already set.
        /// </summary>
        private ArcTradeModeQueryBF QueryBF
        {
            get
            {
                _QueryBF = (ArcTradeModeQueryBF)this.CreateQueryBF();
                return _QueryBF;
            }
        }
        private ArcTradeModeEditBF _EditBF ;
        /// <summary>
        /// Each read calls CreateBF, so every access gets a new edit facade with the login context
        /// already set.
        /// </summary>
        private ArcTradeModeEditBF EditBF
        {
            get
            {
                _EditBF = (ArcTradeModeEditBF)this.CreateBF();
                return _EditBF;
            }
        }

        /// <summary>
        /// Reads the caller's task result and sets up the form: it registers as an observer, picks
        /// the record to edit, and publishes the record and three enum lists. Every published key
        /// is removed before it is added, so each key holds only the current value when the form is
        /// opened again.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            ControlObservers.ArcTradeModeObserver.Attach(this, "EX42");

            string SelectedArcID = result.GetProperty("SelectedArcID").ToString();
            string SelectedArcufts = result.GetProperty("SelectedArcufts").ToString();
            ufds = result.GetProperty("Arcufds") as SelsaRo.U8.Framework.DataModel.UFDataSet;
            
            string EditType = result.GetProperty("EditType").ToString();

            // Any EditType other than "Modify" gets a blank record, since GetArchive("") calls
            // Create on the edit facade.
            if (EditType == "Modify")
                CArc = (ArcTradeMode)result.GetProperty("ModifyArcInfo");
            else
            {
                CArc = GetArchive("", null);
            }

            Recordset rset = ArchivesCommon.GetRecordSet(CArc);

            ArchivesCommon.RemoveItemFromTaskResult(result, "EditArcInfo");
            result.Add("EditArcInfo", rset);


            //枚举注册数据集
            VoucherQueryBF QueryBF = new VoucherQueryBF();
            UFDataSet BusTypeUFDS = GetEnumData("ex_bustype");
            UFDataSet TradeProcessMode = GetEnumData("ex_TradeProcessMode");

            //增加对进销势态的枚举的获取
            UFDataSet IMBusTypeUFDS = GetEnumData("im_bustype");

            //移除旧数据
            ArchivesCommon.RemoveItemFromTaskResult(result, "BusTypeUFDS");
            ArchivesCommon.RemoveItemFromTaskResult(result, "TradeProcessModeUFDS");
            ArchivesCommon.RemoveItemFromTaskResult(result, "IMBusTypeUFDS");

            // Each enum list is published as a recordset built from its table named "Table", for
            // the form's drop-downs.
            result.Add("BusTypeUFDS", ArchivesCommon.GetRecordSet(BusTypeUFDS, "Table"));
            result.Add("TradeProcessModeUFDS", ArchivesCommon.GetRecordSet(TradeProcessMode, "Table"));
            result.Add("IMBusTypeUFDS", ArchivesCommon.GetRecordSet(IMBusTypeUFDS, "Table"));
        }

        /// <summary>
        /// Replaces CArc with a copy built from the current record, through the "-1" branch of
        /// GetArchive. On failure the error goes into the task result and the task still returns
        /// "OK".
        /// </summary>
        [Task("Copy")]
        public string Copy()
        {
            try
            {
                CArc = GetArchive("-1", CArc);//利用CArc是基础来复制出一份

                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "EditArcInfo");

                this.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));

                return "OK";
            }
            catch (Exception exp)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, exp);
                return "OK";
            }
        }

        /// <summary>
        /// Checks and saves CArc, then keeps the cached list in step with the saved record. Every
        /// path returns "OK", and failures reach the form only through the task result.
        /// </summary>
        [Task("Save")]
        public string Save()
        {
            string NextType;
            UFBizException UFBE;
            try
            {
                NextType = task["SaveType"].ToString();
                UFBE = new UFBizException();

                //本处验证编码重复是从节点UFDataSet中读取的Code，这样虽然可以减少客户端与数据库的交互量
                //但保存后客户端地址也不会立刻释放，会造成系统占用内存增加。
                if (!CheckValidate(CArc, UFBE))
                {
                    ArchivesCommon.AddErrorToTaskResult(this.TaskResult, UFBE);
                    return "OK";
                }

                // After the save, CArc may be a different object carrying the stored id and ufts,
                // and FillRow below copies those values into the list.
                EditBF.SaveArchive(ref CArc);//注意：这里传进去的参数必须为引用，否则在SaveArchive里不能更改对象的标识字符串
                // SaveType "Add" appends a new row and "Modify" overwrites the row with the same
                // itmid. With any other value the list is left as it was and no observer is told.
                if (NextType == "Add")
                {
                    UFDataRow newrow = ufdt.NewRow();
                    this.FillRow(this.CArc, newrow);
                    ufdt.Rows.Add(newrow);
                    ControlObservers.ArcTradeModeObserver.Notify("EX42", this, new ItemChangeArg(this.CArc.arcTradeModeHeader.itmid, Action.Add));

                }
                else if (NextType == "Modify")
                {
                    // Linear search by itmid, compared as strings; if no row matches, no row is
                    // changed but the Modify notice is still sent.
                    for (int Row = 0; Row < ufdt.Rows.Count; Row++)
                    {
                        if (this.CArc.arcTradeModeHeader.itmid.ToString() == ufdt.Rows[Row]["itmid"].ToString())
                        {
                            this.FillRow(this.CArc, ufdt.Rows[Row]);
                            break;
                        }
                    }
                    ControlObservers.ArcTradeModeObserver.Notify("EX42", this, new ItemChangeArg(this.CArc.arcTradeModeHeader.itmid, Action.Modify));
                }

                // Only one row should be marked default, so the other rows in the local list are
                // set back to 0; the saved record keeps its flag.
                if (CArc.arcTradeModeHeader.idefault == 1)
                    SetNotDefault(CArc.arcTradeModeHeader.itmid.ToString());

                ArchivesCommon.RemoveItemFromTaskResult(this.taskResult, "EditArcInfo");
                TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));

                return "OK";
            }
            catch (Exception exp)
            {
                UFBizException be = new UFBizException();

                // The two duplicate-code keys from the server are passed on as plain business
                // messages. Any other failure is wrapped as a system error with the general
                // save-failed key.
                switch (exp.Message)
                {
                    case "SelsaRo.U8.EX.ArcTradeMode_CodeRepeatedInDB":
                    case "SelsaRo.U8.EX.ArcTradeMode_CodeHasDeleteInDB":
                        be.AddException("", exp.Message);
                        break;
                    default:
                        be.AddSysException(exp, "", "SelsaRo.U8.EX.Arc_SaveHasError");
                        break;
                }

                ArchivesCommon.AddErrorToTaskResult(this.TaskResult, be);
                return "OK";
            }
        }

        /// <summary>
        /// Moves to another record of the cached list; ArcID is the itmid of the current record and
        /// NextType picks the direction.
        /// </summary>
        [Task("Next")]
        public string Next()
        {
            try
            {
                string ArcID = task["ArcID"].ToString();
                string NextType = task["NextType"].ToString();

                CArc = GetNextArchive(ArcID, NextType);

                ArchivesCommon.RemoveItemFromTaskResult(this.taskResult, "EditArcInfo");
                TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));

                return "OK";
            }
            catch (Exception exp)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, exp);
                return "OK";
            }
        }
        /// <summary>
        /// Calls Exit through the IBF interface on the facade returned by the EditBF property.
        /// </summary>
        [Task("Exit")]
        public string Exit()
        {
            ((IBF)this.EditBF).Exit();
            return "OK";
        }

        /// <summary>
        /// Applies one edited form field to CArc and sends the whole record back, so any derived
        /// values, such as enum ids or the default text, reach the form.
        /// </summary>
        [Task("PropertyChange")]
        public string PropertyChange()
        {
            try
            {
                string PName = task["PName"].ToString();
                object PValue = task["PValue"];

                CArcValueChange(PName, PValue);

                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "EditArcInfo");
                TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));

                return "OK";
            }
            catch (Exception exp)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, exp);
                return "OK";
            }
        }

        /// <summary>
        /// Chooses how to load a record by ArcID after trimming. An empty or blank id gives a new
        /// record, "-1" gives a copy of mArc, and any other value loads that record by id through
        /// the query facade.
        /// </summary>
        ArcTradeMode GetArchive(string ArcID, ArcTradeMode mArc)
        {
            switch (ArcID.Trim())
            {
                case "":
                   return (ArcTradeMode)((IBF)this.EditBF).Create();
                case "-1":
                    return EditBF.GetCopyedArchive(mArc);
                default:
                    return QueryBF.GetArchive(ArcID);
            }
        }

        /// <summary>
        /// Finds the row whose itmid equals ArcID, moves as NextType asks, and loads the record at
        /// the row it reaches. Example: with itmids [5, 8, 12], ArcID "8" and "tonext" move from
        /// row 1 to row 2 and load 12. "toprevious" on row 0 and "tonext" on the last row stay in
        /// place.
        /// </summary>
        ArcTradeMode GetNextArchive(string ArcID, string NextType)
        {
            // With an empty list there is nothing to move to, so a new blank record is returned.
            if (ufdt.Rows.Count < 1)
                return GetArchive("", null);

            long CRow; //存当前编码的行

            for (CRow = 0; CRow < ufdt.Rows.Count; CRow++)
            {
                int RowIndex = Convert.ToInt32(CRow);
                if (ufdt.Rows[RowIndex]["itmid"].ToString() == ArcID)
                    break;
            }
            //如果没找到则从第一个开始
            if (CRow == ufdt.Rows.Count)
                CRow = 0;
            else
                switch (NextType.Trim())
                {
                    case "tofirst":
                        CRow = 0;
                        break;
                    case "toprevious":
                        if (CRow > 0)
                            CRow--;
                        break;
                    case "tonext":
                        if (CRow < ufdt.Rows.Count - 1)
                            CRow++;
                        break;
                    case "tolast":
                        CRow = ufdt.Rows.Count - 1;
                        break;
                }

            return GetArchive(ufdt.Rows[(int)CRow]["itmid"].ToString(), null);
        }

        /// <summary>
        /// Sets one header field of CArc from a form value. A PName not listed in the switch is
        /// ignored.
        /// </summary>
        void CArcValueChange(string PName, object PValue)
        {
            int IDefault;

            //构造业务对象
            VoucherQueryBF QueryBF = new VoucherQueryBF();
            LoginProductContext.SetContext(QueryBF);

            switch (PName)
            {
                case "ctmcode":
                    CArc.arcTradeModeHeader.ctmcode = (string)PValue;
                    break;

                case "ctmname":
                    CArc.arcTradeModeHeader.ctmname = (string)PValue;
                    break;

                case "cbustype":
                    // Enum fields keep both the shown text and its numeric id; the id is looked up
                    // by that text in the ex_bustype enum table.
                    UFDataSet BusTypeUFDS = GetEnumData("ex_bustype");
                    CArc.arcTradeModeHeader.cbustype = PValue.ToString();
                    CArc.arcTradeModeHeader.ibustype = Convert.ToInt32(ArchivesCommon.ArcGetEnumIDByValue(BusTypeUFDS.Tables[0], PValue));
                    break;
                case "cimbustype":
                    UFDataSet IMBusTypeUFDS = GetEnumData("im_bustype");
                    CArc.arcTradeModeHeader.cimbustype = PValue.ToString();
                    // The text is taken as passed in, and the id is looked up from the text in the
                    // im_bustype list.
                    CArc.arcTradeModeHeader.iimbustype = Convert.ToInt32(ArchivesCommon.ArcGetEnumIDByValue(IMBusTypeUFDS.Tables[0], PValue));

                    break;
                case "cstcode":
                    CArc.arcTradeModeHeader.cstcode = (string)PValue;
                    break;

                case "cstname":
                    CArc.arcTradeModeHeader.cstname = (string)PValue;
                    break;

                case "cptcode":
                    CArc.arcTradeModeHeader.cptcode = (string)PValue;
                    break;

                case "cptname":
                    CArc.arcTradeModeHeader.cptname = (string)PValue;
                    break;

                case "cprocessmode":
                    // The processing mode id (itpmid) is looked up by the text in the
                    // ex_TradeProcessMode enum table.
                    UFDataSet TradeProcessModeUFDS = GetEnumData("ex_TradeProcessMode");
                    CArc.arcTradeModeHeader.cprocessmode = PValue.ToString();
                    CArc.arcTradeModeHeader.itpmid = Convert.ToInt32(ArchivesCommon.ArcGetEnumIDByValue(TradeProcessModeUFDS.Tables[0], PValue));
                    break;

                case "ctmremark":
                    CArc.arcTradeModeHeader.ctmremark = (string)PValue;
                    break;

                // Any value other than 1 is stored as 0, and cdefault gets the matching ex_boolean
                // text so the flag and its text stay in step.
                case "idefault":
                    IDefault = Convert.ToInt32(PValue);
                    if (IDefault == 1)
                    {
                        CArc.arcTradeModeHeader.idefault = 1;
                        CArc.arcTradeModeHeader.cdefault = GetEnumDataValue("ex_boolean", 1);
                    }
                    else
                    {
                        CArc.arcTradeModeHeader.idefault = 0;
                        CArc.arcTradeModeHeader.cdefault = GetEnumDataValue("ex_boolean", 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs every check and does not stop at the first failure, so UFBE collects all messages
        /// at once; it returns true only when none failed. Example: an empty code with a
        /// 31-character name adds CodeCanNotNull and NameTooLong, and the call returns false.
        /// </summary>
        bool CheckValidate(ArcTradeMode CArc, UFBizException UFBE)
        {
            bool bIsChecked = false;

            if (CArc.arcTradeModeHeader.ctmcode.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcTradeMode_CodeCanNotNull");
                bIsChecked = true;
            }

            //检验编码重复
            if (CheckCodeRepeated(CArc.arcTradeModeHeader.ctmcode, CArc.arcTradeModeHeader.guid))
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcTradeMode_CodeRepeated");
                bIsChecked = true;
            }

            // The length limit counts the code after trimming: 11 characters such as "ABCDEFGHIJK"
            // fail, and 10 pass.
            if (CArc.arcTradeModeHeader.ctmcode.Trim().Length > 10)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcTradeMode_CodeTooLong");
                bIsChecked = true;
            }

            if (CArc.arcTradeModeHeader.ctmname.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcTradeMode_NameCanNotNull");
                bIsChecked = true;
            }

            //检验名称重复
            if (CheckNameRepeated(CArc.arcTradeModeHeader.ctmname, CArc.arcTradeModeHeader.guid))
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcTradeMode_NameRepeated");
                bIsChecked = true;
            }

            if (CArc.arcTradeModeHeader.ctmname.Trim().Length > 30)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcTradeMode_NameTooLong");
                bIsChecked = true;
            }

            SelsaRo.U8.EX.Common.LogInfo.Log("--->Save-CheckValidate-cstcode......");

            // The remark is limited to 100 characters after trimming.
            if (CArc.arcTradeModeHeader.ctmremark.Trim().Length > 100)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcTradeMode_RemarkTooLong");
                bIsChecked = true;
            }

            return !bIsChecked;
        }

        /// <summary>
        /// Ignores case and surrounding spaces on the codes. Rows whose guid equals CGuid are
        /// skipped, so a record being modified does not count as a duplicate of itself.
        /// </summary>
        bool CheckCodeRepeated(string CCode, string CGuid)
        {
            for (int i = 0; i < ufdt.Rows.Count; i++)
            {
                if (ufdt.Rows[i]["ctmcode"].ToString().ToLower().Trim() == CCode.ToLower().Trim() && ufdt.Rows[i]["guid"].ToString().ToLower().Trim() != CGuid.ToLower())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same matching as CheckCodeRepeated, applied to ctmname.
        /// </summary>
        bool CheckNameRepeated(string CName, string CGuid)
        {
            for (int i = 0; i < ufdt.Rows.Count; i++)
            {
                if (ufdt.Rows[i]["ctmname"].ToString().ToLower().Trim() == CName.ToLower().Trim() && ufdt.Rows[i]["guid"].ToString().ToLower().Trim() != CGuid.ToLower())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Copies every header field, ufts included, into a list row, so the list shows exactly
        /// what the saved record holds.
        /// </summary>
        void FillRow(ArcTradeMode arc, UFDataRow row)
        {
            row["guid"] = arc.arcTradeModeHeader.guid;
            row["itmid"] = arc.arcTradeModeHeader.itmid;
            row["ctmcode"] = arc.arcTradeModeHeader.ctmcode;
            row["ctmname"] = arc.arcTradeModeHeader.ctmname;
            row["ibustype"] = arc.arcTradeModeHeader.ibustype;
            row["cbustype"] = arc.arcTradeModeHeader.cbustype;
            row["cstcode"] = arc.arcTradeModeHeader.cstcode;
            row["cstname"] = arc.arcTradeModeHeader.cstname;
            row["iimbustype"] = arc.arcTradeModeHeader.iimbustype;
            row["cimbustype"] = arc.arcTradeModeHeader.cimbustype;
            row["cptcode"] = arc.arcTradeModeHeader.cptcode;
            row["cptname"] = arc.arcTradeModeHeader.cptname;
            row["itpmid"] = arc.arcTradeModeHeader.itpmid;
            row["cprocessmode"] = arc.arcTradeModeHeader.cprocessmode;
            row["ctmremark"] = arc.arcTradeModeHeader.ctmremark;
            row["idefault"] = arc.arcTradeModeHeader.idefault;
            row["cdefault"] = arc.arcTradeModeHeader.cdefault;
            row["ufts"] = arc.arcTradeModeHeader.ufts;
        }

        /// <summary>
        /// Clears the default flag in the local list on every row except DefArcID. The flag is
        /// compared as the string "1" and written back as "0" along with the ex_boolean text for 0.
        /// </summary>
        void SetNotDefault(string DefArcID)
        {
            for (int i = 0; i < ufdt.Rows.Count; i++)
            {
                if (ufdt.Rows[i]["idefault"].ToString() == "1" && ufdt.Rows[i]["itmid"].ToString() != DefArcID)
                {
                    ufdt.Rows[i]["idefault"] = "0";
                    ufdt.Rows[i]["cdefault"] = GetEnumDataValue("ex_boolean", 0);
                    //更新记录集中的其他的记录为FALSE
                }
            }
        }

        bool ArcTradeModeCodeHasIllegalChar(string mCode)
        {
            string mStr = mCode;
            foreach (char e in mStr)
            {
                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_".IndexOf(e) < 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Makes a query facade and sets the login context on it through LoginProductContext before
        /// returning it.
        /// </summary>
        public override object CreateQueryBF()
        {
            ArcTradeModeQueryBF QueryBF = new ArcTradeModeQueryBF();
            QueryBF = new ArcTradeModeQueryBF();
            LoginProductContext.SetContext(QueryBF);
            return QueryBF;
        }

        /// <summary>
        /// Makes an edit facade and sets the login context on it before returning it; the EditBF
        /// property calls this on each read.
        /// </summary>
        public override object CreateBF()
        {
            ArcTradeModeEditBF BF = new ArcTradeModeEditBF();
            BF = new ArcTradeModeEditBF();
            LoginProductContext.SetContext(BF);
            return BF;
        }

        #region IItemChangedObserver 成员

        public void ItemChanged(object sender, ItemChangeArg arg)
        {

        }

        #endregion

        /// <summary>
        /// Runs a reference lookup for one field. It uses the login, the field info and the style
        /// from the task, and passes CArc as the data set.
        /// </summary>
        [Task(@"Reference")]
        public virtual string Reference()
        {
            try
            {
                U8Login.clsLogin CLogin = task["LOGIN"] as U8Login.clsLogin;
                SelsaRo.U8.EX.Common.ChangedItems.FieldInfo fieldInfo = task["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;
                Int32 style = Convert.ToInt32(task["STYLE"]);

                SelsaRo.U8.Framework.DataModel.UFDataSet ufdsArcInfo = CArc;

                SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper erw = new SelsaRo.U8.EX.Framework.Reference.EXReferenceWrapper(CLogin, ufdsArcInfo);
                // fieldInfo is passed by ref, so its FieldValue, returned below as "RETURNVALUE",
                // is the value the lookup picked.
                SelsaRo.U8.EX.Common.ChangedItems.ChangedItems resultitems = erw.EXReference(ref fieldInfo, style);

                taskResult.Add("CHANGEDITEMS", resultitems);
                taskResult.Add("RETURNVALUE", fieldInfo.FieldValue);
                // The form is notified before CArc is updated, so the changed items and the chosen
                // value reach it straight from the lookup result.
                this.OnNotify(TaskResult);

                // Only the four station and port fields are copied back into CArc, with field
                // names compared without case; other changed items are left to the form.
                foreach (SelsaRo.U8.EX.Common.ChangedItems.AChangedItem resultitem in resultitems)
                {
                    if (resultitem.GetFieldInfo().FieldName.ToLower() == "cstcode")

                    { CArc.arcTradeModeHeader.cstcode = resultitem.GetFieldInfo().FieldValue.ToString(); }
                    if (resultitem.GetFieldInfo().FieldName.ToLower() == "cstname")

                    { CArc.arcTradeModeHeader.cstname = resultitem.GetFieldInfo().FieldValue.ToString(); }
                    if (resultitem.GetFieldInfo().FieldName.ToLower() == "cptcode")

                    { CArc.arcTradeModeHeader.cptcode = resultitem.GetFieldInfo().FieldValue.ToString(); }
                    if (resultitem.GetFieldInfo().FieldName.ToLower() == "cptname")

                    { CArc.arcTradeModeHeader.cptname = resultitem.GetFieldInfo().FieldValue.ToString(); }


                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.Reference.NoMatchingContentException)
            {
                TaskResult.AddError("Error", "SelsaRo.U8.EX.Reference.NoMatchContents");
                return "OK";
            }
            catch (UFBizException be)
            {
                ArchivesCommon.AddErrorToTaskResult(this.TaskResult, be);
                return "OK";
            }
            catch (Exception exp)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, exp);
                return "OK";
            }
           
        }

        //档案目录ID
        public override string GetObjectID()
        {
            // The same archive id is used to attach to the ArcTradeModeObserver and in every
            // notice Save sends.
            return "EX42";
        }
    }
}
