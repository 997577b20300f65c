/*
 * Runs the nation and region list screen: it loads archives into ufds through the query BF and
 * publishes them as the Archives recordset. Initialize puts a fresh ItemChangeSubject in
 * ControlObservers.ArcNationObserver and attaches this controller under EX43, so notices sent
 * there after an edit save reach ItemChanged, which republishes the list. Add and Modify place the
 * selected ID, ufts, edit type and ufds in the task result for the edit screen. Delete removes
 * through the edit BF and then from ufds, and GetListData and GetArchivesLists reload with an
 * optional query string.
 */
using System;
using ADODB;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;


namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 国家、地区 界面
    /// </summary>
    public class ArcNationListController : SimpleVoucherListControllerBase, Observer.IItemChangeObserver
    {
        /// <summary>
        /// Current list rows; replaced by each reload and passed to the edit screen as Arcufds, so
        /// its write-backs land in this table.
        /// </summary>
        private UFDataSet ufds;
        private UFDataTable ufdt
        {
            get
            {
                if (ufds.Tables[0] != null)
                {
                    return ufds.Tables[0];
                }
                return null;
            }
        }

        #region BF 
        private ArcNationQueryBF _QueryBF;
        private ArcNationQueryBF QueryBF
        {
            get
            {
                // Each read builds a new query BF with the login context set; nothing is reused
                // between calls.
                _QueryBF = (ArcNationQueryBF)CreateQueryBF();
                return _QueryBF;
            }
        }

        private ArcNationEditBF _EditBF;
        private ArcNationEditBF EditBF
        {
            get
            {
                _EditBF = (ArcNationEditBF)CreateBF();
                return _EditBF;
            }
        }
        #endregion

        public ArcNationListController()
        {
        }

        /// <summary>
        /// 通用初始化函数
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            try
            {
                //需要监听其他编辑界面的消息
                ControlObservers.ArcNationObserver = new Observer.ItemChangeSubject();
                // The subject is replaced before attaching, so observers attached to an earlier
                // subject stop hearing notices; an edit screen opened afterwards attaches to and
                // notifies this new subject.
                ControlObservers.ArcNationObserver.Attach(this, "EX43");

                ArchivesCommon.AddStringToTaskResult(result, "ArcType", "EX43");
                // The first load uses an empty query string.
                UFDataSet ds = QueryBF.GetArchivesListsFirst("Archives", "");
                ufds = ds;
                ArchivesCommon.RemoveItemFromTaskResult(result, "Archives");
                result.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
            }
            catch (Exception e)
            {
                // Load failures go into the result and are not rethrown.
                ArchivesCommon.AddSysErrorToTaskResult(result, e);
            }
        }

        #region Task

        [Task("Add")]
        public string Add()
        {
            try
            {
                QueryBF.Add();
                //调用编辑界面
                string SelectedArcID = task["SelectedArcID"].ToString();
                string SelectedArcufts = task["SelectedArcufts"].ToString();

                // These keys and Arcufds are read by the edit controller's Initialize.
                ArchivesCommon.AddStringToTaskResult(TaskResult, "SelectedArcID", SelectedArcID);
                ArchivesCommon.AddStringToTaskResult(TaskResult, "SelectedArcufts", SelectedArcufts);
                // EditType Add makes the edit screen start from a newly created archive.
                ArchivesCommon.AddStringToTaskResult(TaskResult, "EditType", "Add");

                ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "Arcufds");
                TaskResult.Add("Arcufds", ufds);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                // Unlike Delete and Exit, a failure here returns Error.
                return "Error";
            }
        }

        [Task("Modify")]
        public string Modify()
        {
            try
            {
                QueryBF.Modify();

                string SelectedArcID = task["SelectedArcID"].ToString();
                string SelectedArcufts = task["SelectedArcufts"].ToString();

                ArchivesCommon.AddStringToTaskResult(TaskResult, "SelectedArcID", SelectedArcID);
                ArchivesCommon.AddStringToTaskResult(TaskResult, "SelectedArcufts", SelectedArcufts);
                ArchivesCommon.AddStringToTaskResult(TaskResult, "EditType", "Modify");

                ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "Arcufds");
                TaskResult.Add("Arcufds", ufds);

                // The archive is loaded before the edit screen opens; a null archive or one with a
                // null or empty code is reported as not found, and ModifyArcInfo is not written.
                ArcNation arc = QueryBF.GetArchive(SelectedArcID);
                if (arc == null || arc.arcNationHeader.cnationcode == null || arc.arcNationHeader.cnationcode == "")
                {
                    UFBizException ExceptionCode = new UFBizException();
                    ExceptionCode.AddException("", "SelsaRo.U8.EX.Arc_CanNotFindArcInDB");
                    ArchivesCommon.AddErrorToTaskResult(TaskResult, ExceptionCode);
                    return "Error";
                }
                // Removed before adding, like the other keys.
                ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "ModifyArcInfo");
                TaskResult.Add("ModifyArcInfo", arc);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "Error";
            }
        }

        [Task("Delete")]
        public string Delete()
        {
            try
            {
                UFBizException BE = new UFBizException();
                string CArcufts = task["SelectedArcufts"].ToString();
                string CArcID = task["SelectedArcID"].ToString();

                // The server delete runs first with the row's ufts value; the local row is dropped
                // only if that call returns without throwing.
                EditBF.DeleteArchive(CArcID, CArcufts);
                DeleteRowInUFDT(CArcID);
                return "OK";
            }
            catch (UFBizException e)
            {
                // Business errors from the delete keep their own messages; anything else is
                // reported as a system error.
                ArchivesCommon.AddErrorToTaskResult(TaskResult, e);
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
            try
            {
                QueryBF.Exit();
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "OK";
            }
        }

        #endregion


        #region Import Override Function

        public override object CreateBF()
        {
            ArcNationEditBF EditBF = new ArcNationEditBF();
            //与基类不同 此处应设置上下文
            LoginProductContext.SetContext(EditBF);
            return EditBF;
        }

        /// <summary>
        /// Import 初始化BF
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            ArcNationQueryBF QueryBF = new ArcNationQueryBF();
            //与基类不同 此处应设置上下文
            LoginProductContext.SetContext(QueryBF);
            return QueryBF;
        }

        [Task("GetListData")]
        public override string GetListData()
        {
            string QueryString = "";
            string bFirst = "";

            // Both keys are optional and trimmed; bFirst 1 calls GetArchivesListsFirst, anything
            // else GetArchivesLists.
            if (task.Contains("bFirst"))
            {
                bFirst = task["bFirst"].ToString().Trim();
            }
            if (task.Contains("QueryString"))
            {
                QueryString = task["QueryString"].ToString().Trim();
            }

            try
            {
                UFDataSet ds;
                if (bFirst == "1")
                {
                    ds = QueryBF.GetArchivesListsFirst("Archives", QueryString);
                }
                else
                {
                    ds = QueryBF.GetArchivesLists("Archives", QueryString);
                }
                // Replacing ufds means later Delete, Add, Modify and ItemChanged all work on this
                // result.
                ufds = ds;
                ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "Archives");
                this.TaskResult.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "OK";
            }
        }

        /// <summary>
        /// 供菜单部件下的ToolBar调用
        /// </summary>
        /// <returns></returns>
        [Task("GetArchivesLists")]
        public string GetArchivesLists()
        {
            string QueryString = "";
            string bFirst = "";
            if (task.Contains("bFirst"))
            {
                bFirst = task["bFirst"].ToString().Trim();
            }
            if (task.Contains("QueryString"))
            {
                QueryString = task["QueryString"].ToString().Trim();
            }

            try
            {
                UFDataSet ds;
                if (bFirst == "1")
                {
                    ds = QueryBF.GetArchivesListsFirst("Archives", QueryString);
                }
                else
                {
                    ds = QueryBF.GetArchivesLists("Archives", QueryString);
                }
                ufds = ds;
                ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "Archives");
                this.TaskResult.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                // Only this task reports Error on failure, and only when the failed load was a
                // first load.
                if (bFirst == "1")
                {
                    return "Error";
                }
                return "OK";
            }
        }
        #endregion

        #region 自定义函数
        private void DeleteRowInUFDT(string CID)
        {
            // Walks the primary view; after the first match, i is pushed past Count to end the
            // loop, so later rows with the same ID are left alone.
            for (int i = 0; i < ufdt.PrimaryView.Count; i++)
            {
                if (ufdt.PrimaryView[i]["inationid"].ToString() == CID)
                {
                    ufdt.PrimaryView[i].Delete();
                    i = ufdt.PrimaryView.Count + 2;
                    // AcceptChanges runs right after the delete, inside the match branch.
                    ufdt.AcceptChanges();
                }
            }
        }

        #endregion

        #region Observer Member
        /// <summary>
        /// 处理编辑界面传来的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        public void ItemChanged(object sender, Observer.ItemChangeArg arg)
        {
            // arg.row carries the inationid the edit controller sent with Notify.
            string CID = arg.row.ToString();
            ArchivesCommon.AddStringToTaskResult(TaskResult, "ArcEditted", "1");
            ArchivesCommon.AddStringToTaskResult(TaskResult, "ArcEdittedID", CID);

            if (arg.action == Observer.Action.Add)
            {
                ArchivesCommon.AddStringToTaskResult(TaskResult, "ArcEditType", "Add");
            }
            else if (arg.action == Observer.Action.Modify)
            {
                ArchivesCommon.AddStringToTaskResult(TaskResult, "ArcEditType", "Modify");
            }

            // The recordset is rebuilt from ufds, which the edit screen updates before it
            // notifies.
            ArchivesCommon.RemoveItemFromTaskResult(TaskResult, "Archives");
            TaskResult.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
            ArchivesCommon.AddStringToTaskResult(TaskResult, "FalseSign", GetEnumDataValue("ex_boolean", 0));
            // OnNotify pushes the filled task result out, since this runs from the edit screen's
            // Save rather than from a task of this screen.
            OnNotify(TaskResult);
        }

        #endregion

        public override string GetObjectID()
        {
            // The same EX43 key is used to attach to ArcNationObserver and as ArcType.
            return "EX43";
        }
    }
}
