/*
 * Edits one nation or region archive held in CArc and keeps a list table shared with the list
 * screen in step with it. Initialize takes the archive to edit (or a new one) and the UFDataSet
 * from the task result. Each task then changes CArc and republishes it as the EditArcInfo
 * recordset. PropertyChange copies typed values into CArc, Save validates it against the shared
 * table, saves it through the edit BF, writes it back into that table and notifies observers under
 * EX43, and Next moves through the table's rows. Failures are written into the task result while
 * the tasks still return OK.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using ADODB;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 国家、地区 编辑
    /// </summary>
    public class ArcNationEditController : EXControlBase, Observer.IItemChangeObserver
    {
        /// <summary>
        /// Row set taken from the Arcufds entry of the task result; the duplicate checks, row
        /// navigation and the write-back after Save all work on its first table.
        /// </summary>
        private UFDataSet ufds;
        private UFDataTable ufdt
        {
            get
            {
                // Only the first table is used, and callers read Rows straight off this property
                // without checking for null.
                if (ufds.Tables[0] != null)
                {
                    return ufds.Tables[0];
                }
                return null;
            }
        }
        /// <summary>
        /// The archive being edited; Copy, Next and Save replace it, and PropertyChange changes its
        /// fields in place.
        /// </summary>
        private ArcNation CArc;

        #region BF 
        private ArcNationQueryBF _QueryBF;
        private ArcNationQueryBF QueryBF
        {
            get
            {
                // Each read builds a fresh query BF with the login context set, so the backing
                // field only keeps the last one built.
                _QueryBF = (ArcNationQueryBF)CreateQueryBF();
                return _QueryBF;
            }
        }

        private ArcNationEditBF _EditBF;
        private ArcNationEditBF EditBF
        {
            get
            {
                // Like QueryBF, every read creates a new edit BF through CreateBF.
                _EditBF = (ArcNationEditBF)CreateBF();
                return _EditBF;
            }
        }
        #endregion

        /// <summary>
        /// 通用初始化函数
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            //此编辑界面需要监听编辑改变消息
            ControlObservers.ArcNationObserver.Attach(this, "EX43");


            // The list controller's Add and Modify tasks put these keys into their task result
            // before this screen opens.
            string SelectedArcID = result.GetProperty("SelectedArcID").ToString();
            string SelectedArcufts = result.GetProperty("SelectedArcufts").ToString();
            ufds = result.GetProperty("Arcufds") as UFDataSet;

            string EditType = result.GetProperty("EditType").ToString();
            // Only Modify takes the archive the list loaded under ModifyArcInfo; any other
            // EditType, such as Add, uses the empty-ID case of GetArchive, which asks the edit BF
            // to create a new archive.
            if (EditType == "Modify")
            {
                CArc = (ArcNation)result.GetProperty("ModifyArcInfo");
            }
            else
            {
                CArc = GetArchive("", null);
            }

            Recordset recordSet = ArchivesCommon.GetRecordSet(CArc);
            // Remove, then add, so EditArcInfo holds only the current archive; every task below
            // repeats this pair after CArc changes.
            ArchivesCommon.RemoveItemFromTaskResult(result, "EditArcInfo");
            result.Add("EditArcInfo", recordSet);
        }

        /// <summary>
        /// 公开为URL提供
        /// </summary>
        public ArcNationEditController()
        {
        }
        #region Task
        [Task("Copy")]
        public string Copy()
        {
            try
            {
                // The -1 ID selects the copy branch of GetArchive, so the edit BF builds a copy of
                // the current archive and that copy becomes the one being edited.
                CArc = GetArchive("-1", CArc);

                ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "EditArcInfo");
                this.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "OK";
            }
        }

        [Task("Save")]
        public string Save()
        {
            try
            {
                // SaveType decides the write-back: Add appends a row, Modify refills the row with
                // the same inationid, and any other value updates no row and sends no notice.
                string SaveType = task["SaveType"].ToString();

                UFBizException UFBE = new UFBizException();
                // Every field rule is checked and collected into UFBE before anything is saved,
                // and a failed check stops the save with all messages reported.
                if (!CheckValidate(CArc, UFBE))
                {
                    ArchivesCommon.AddErrorToTaskResult(TaskResult, UFBE);
                    return "OK";
                }

                // CArc is passed by ref, so the BF may hand back a replaced object; the row fill
                // and the notice below read it only after the save.
                EditBF.SaveArchive(ref CArc);

                if (SaveType == "Add")
                {
                    UFDataRow row = ufdt.NewRow();
                    FillRow(CArc, row);
                    ufdt.Rows.Add(row);
                    // Observers attached under EX43, such as the list controller, receive the
                    // inationid with the Add action and can republish the table that now holds the
                    // new row.
                    ControlObservers.ArcNationObserver.Notify("EX43", this, new Observer.ItemChangeArg(CArc.arcNationHeader.inationid, Observer.Action.Add));
                }
                else if (SaveType == "Modify")
                {
                    int i = 0;
                    for (i = 0; i < ufdt.Rows.Count; i++)
                    {
                        // Rows are matched on inationid compared as strings.
                        if (CArc.arcNationHeader.inationid.ToString() == ufdt.Rows[i]["inationid"].ToString())
                        {
                            break;
                        }
                    }
                    //回填数据至ufda
                    FillRow(CArc, ufdt.Rows[i]);
                    ControlObservers.ArcNationObserver.Notify("EX43", this, new Observer.ItemChangeArg(CArc.arcNationHeader.inationid, Observer.Action.Modify));
                }


                ArchivesCommon.RemoveItemFromTaskResult(taskResult, "EditArcInfo");
                this.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ExceptionCode = new UFBizException();

                // The two code errors raised by the save keep their own messages; any other
                // failure is wrapped as the general save error.
                switch (e.Message)
                {
                    case "SelsaRo.U8.EX.ArcNation_CodeRepeatedInDB":
                    case "SelsaRo.U8.EX.ArcNation_CodeHasDeleteInDB":
                        ExceptionCode.AddException("", e.Message);
                        break;
                    default:
                        ExceptionCode.AddSysException(e, "", "SelsaRo.U8.EX.Arc_SaveHasError");
                        break;
                }

                ArchivesCommon.AddErrorToTaskResult(TaskResult, ExceptionCode);
                return "OK";
            }
        }


        [Task("Next")]
        public string Next()
        {
            try
            {
                // ArcID is the inationid of the archive now shown, and NextType names the move
                // made from it.
                string CID = task["ArcID"].ToString();
                string ToType = task["NextType"].ToString();

                CArc = GetNextArchive(CID, ToType);

                ArchivesCommon.RemoveItemFromTaskResult(taskResult, "EditArcInfo");
                this.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "OK";
            }
        }

        [Task("Exit")]
        public string Exit()
        {
            EditBF.Exit();
            return "OK";
        }

        [Task("PropertyChange")]
        public string PropertyChange()
        {
            try
            {
                string PName = task["PName"].ToString();
                object PValue = task["PValue"];

                // Only the three text fields handled by CArcValueChange take effect; other names
                // leave CArc unchanged but it is still republished.
                CArcValueChange(PName, PValue);

                ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "EditArcInfo");
                this.TaskResult.Add("EditArcInfo", ArchivesCommon.GetRecordSet(CArc));
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "OK";
            }
        }
        #endregion

        #region 本地业务处理

        /// <summary>
        /// 根据ArcID获得Archive
        /// </summary>
        /// <param name="ArcID"></param>
        /// <returns></returns>
        private ArcNation GetArchive(string ArcID, ArcNation mArc)
        {
            ArcNation arc;
            // The ID is trimmed first, so a blank or spaces-only ID creates a new archive and -1
            // copies mArc; any other value is loaded by the query BF.
            switch (ArcID.Trim())
            {
                case "":
                    arc = EditBF.Create();
                    break;
                case "-1":
                    arc = EditBF.GetCopyedArchive(mArc);
                    break;
                default:
                    arc = QueryBF.GetArchive(ArcID);
                    break;
            }
            return arc;
        }

        /// <summary>
        /// 根据ArcID，ToType获得下一个Archive
        /// </summary>
        /// <param name="ArcID"></param>
        /// <param name="ToType"></param>
        /// <returns></returns>
        private ArcNation GetNextArchive(string ArcID, string ToType)
        {
            // With no rows there is nothing to move to, so a new archive is returned.
            if (ufdt.Rows.Count < 1)
            { return GetArchive("", null); }


            long pos = 0;
            // Looks for the row whose inationid equals ArcID; if none matches, pos ends equal to
            // Rows.Count.
            for (pos = 0; pos < ufdt.Rows.Count; pos++)
            {
                int i = Convert.ToInt32(pos);
                if (ufdt.Rows[i]["inationid"].ToString() == ArcID)
                {
                    break;
                }
            }

            // An ID not found in the table restarts at the first row, whatever move was asked for.
            if (pos == ufdt.Rows.Count)
            {
                pos = 0;
            }
            else
            {
                // Example with rows of inationid 5, 7, 9 and ArcID 7: tofirst gives 5, toprevious
                // 5, tonext 9 and tolast 9. A tonext from 9 stays on 9 because moves stop at the
                // ends, and an unknown move keeps 7.
                switch (ToType.Trim())
                {
                    case "tofirst":
                        pos = 0;
                        break;
                    case "toprevious":
                        if (pos > 0)
                        { pos--; }
                        break;
                    case "tonext":
                        if (pos < ufdt.Rows.Count - 1)
                        { pos++; }
                        break;
                    case "tolast":
                        pos = ufdt.Rows.Count - 1;
                        break;
                    default:
                        break;
                }
            }
            // The chosen row only supplies the ID; the archive itself is reloaded through the
            // query BF.
            return GetArchive(ufdt.Rows[(int)pos]["inationid"].ToString(), null);
        }

        /// <summary>
        /// 界面中属性值变化
        /// </summary>
        /// <param name="PName"></param>
        /// <param name="PValue"></param>
        private void CArcValueChange(string PName, object PValue)
        {
            // Unknown names are ignored, and values are cast to string, so a value of another type
            // throws and PropertyChange reports it as a system error.
            switch (PName)
            {
                case "cnationcode":
                    CArc.arcNationHeader.cnationcode = (string)PValue;
                    break;
                case "cnationname":
                    CArc.arcNationHeader.cnationname = (string)PValue;
                    break;
                case "cnationenglish":
                    CArc.arcNationHeader.cnationenglish = (string)PValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 检查数据是否符合要求
        /// </summary>
        /// <param name="CArc"></param>
        /// <returns></returns>
        private bool CheckValidate(ArcNation CArc, UFBizException UFBE)
        {
            // Checks do not stop at the first failure, so one call can add several messages.
            bool IsError = false;
            if (CArc.arcNationHeader.cnationcode.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcNation_CodeCanNotNull");
                IsError = true;
            }

            // Repeats are looked up in the shared table while skipping rows with the archive's own
            // guid, so a saved archive does not clash with itself.
            if (CheckCodeRepeated(CArc.arcNationHeader.cnationcode, CArc.arcNationHeader.guid))
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcNation_CodeRepeated");
                IsError = true;
            }

            // Length limits count characters after trimming: 10 for the code, 30 for the name, 50
            // for the English name; an 11-character code such as ABCDEFGHIJK fails.
            if (CArc.arcNationHeader.cnationcode.Trim().Length > 10)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcNation_CodeTooLong");
                IsError = true;
            }

            if (CArc.arcNationHeader.cnationname.Trim() == "")
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcNation_NameCanNotNull");
                IsError = true;
            }

            if (CheckNameRepeated(CArc.arcNationHeader.cnationname, CArc.arcNationHeader.guid))
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcNation_NameRepeated");
                IsError = true;
            }

            if (CArc.arcNationHeader.cnationname.Trim().Length > 30)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcNation_NameTooLong");
                IsError = true;
            }

            if (CArc.arcNationHeader.cnationenglish.Trim().Length > 50)
            {
                UFBE.AddException("", "SelsaRo.U8.EX.ArcNation_ENameTooLong");
                IsError = true;
            }
            return !IsError;
        }

        /// <summary>
        /// 检查编码是否重复
        /// </summary>
        /// <param name="CCode"></param>
        /// <param name="CGuid"></param>
        /// <returns></returns>
        private bool CheckCodeRepeated(string CCode, string CGuid)
        {
            for (int i = 0; i < ufdt.Rows.Count; i++)
            {
                // Codes match case-insensitively after trimming. For example, code cn clashes with
                // a row holding CN under another guid.
                if (ufdt.Rows[i]["cnationcode"].ToString().ToLower().Trim() == CCode.ToLower().Trim() && ufdt.Rows[i]["guid"].ToString().ToLower().Trim() != CGuid.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查名称是否重复
        /// </summary>
        /// <param name="CName"></param>
        /// <param name="CGuid"></param>
        /// <returns></returns>
        private bool CheckNameRepeated(string CName, string CGuid)
        {
            for (int i = 0; i < ufdt.Rows.Count; i++)
            {
                // Names follow the same case-insensitive, trimmed comparison as codes.
                if (ufdt.Rows[i]["cnationname"].ToString().ToLower().Trim() == CName.ToLower().Trim() && ufdt.Rows[i]["guid"].ToString().ToLower().Trim() != CGuid.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 数据回填至ufda
        /// </summary>
        /// <param name="arc"></param>
        /// <param name="row"></param>
        private void FillRow(ArcNation arc, UFDataRow row)
        {
            // Copies every listed column, including inationid and ufts, so the table row matches
            // the archive as it stands after the save.
            row["guid"] = arc.arcNationHeader.guid;
            row["inationid"] = arc.arcNationHeader.inationid;
            row["cnationcode"] = arc.arcNationHeader.cnationcode;
            row["cnationname"] = arc.arcNationHeader.cnationname;
            row["cnationenglish"] = arc.arcNationHeader.cnationenglish;
            row["ufts"] = arc.arcNationHeader.ufts;
        }


        /// <summary>
        /// 校验国家(地区)编号是否合法(合法的字符集"A-Za-z0-9_")
        /// </summary>
        /// <param name="mCode"></param>
        /// <returns></returns>
        private bool ArcNationCodeHasIllegalChar(string mCode)
        {
            foreach (char c in mCode)
            {
                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_".IndexOf(c) < 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region Import Override Function

        public override object CreateQueryBF()
        {
            ArcNationQueryBF QueryBF = new ArcNationQueryBF();
            QueryBF = new ArcNationQueryBF();
            LoginProductContext.SetContext(QueryBF);

            return QueryBF;
        }

        public override object CreateBF()
        {
            ArcNationEditBF EditBF = new ArcNationEditBF();
            LoginProductContext.SetContext(EditBF);
            return EditBF;
        }


        public void ItemChanged(object sender, Observer.ItemChangeArg arg)
        {

        }

        #endregion Import Override Function

        /// <summary>
        /// EX43 is also the key under which this screen attaches to and notifies ArcNationObserver.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX43";
        }
    }
}
