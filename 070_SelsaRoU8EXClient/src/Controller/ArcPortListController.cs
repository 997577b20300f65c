/*
 * Runs a list screen for port archives. Initialize attaches this controller as an observer under
 * "EX44", loads the first list through a query BF and publishes it to the task result as an ADODB
 * Recordset under "Archives". The task methods read the selected archive's "SelectedArcID" and
 * "SelectedArcufts" from the task, call a newly created BF and write their answers into
 * TaskResult, usually removing a key before adding it again. The UFDataSet kept in ufds is shared
 * by all of them: list queries replace it, Delete removes a row from its first table, and
 * ItemChanged sends it again when the edit screen reports a change.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Client.Controller.Observer;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;

using SelsaRo.U8.Framework.DataModel;
using ADODB;
using SelsaRo.U8.EX.Common;


namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 港口档案列表Controller
    /// </summary>
    public class ArcPortListController : SimpleVoucherListControllerBase, IItemChangeObserver
    {
        /// <summary>
        /// Holds the last loaded list data set, so Initialize or a list query must have succeeded
        /// before ufdt, Add, Modify, Delete or ItemChanged use it.
        /// </summary>
        private UFDataSet ufds;
        private ArcPortQueryBF _QueryBF;
        private ArcPortEditBF _EditBF;
        /// <summary>
        /// Gives the first table of ufds, or null when that entry is null.
        /// </summary>
        private UFDataTable ufdt { get { if (ufds.Tables[0] != null) { return ufds.Tables[0]; } else { return null; } } }

        private ArcPortQueryBF QueryBF
        {
            get
            {
                // Each read builds a new BF through CreateQueryBF, and _QueryBF only keeps the
                // newest one, so two uses of QueryBF in one method act on two different objects.
                _QueryBF = (ArcPortQueryBF)CreateQueryBF();
                return _QueryBF;
            }
        }

        private ArcPortEditBF EditBF
        {
            get
            {
                // Like QueryBF, each read creates and returns a new edit BF with login context
                // set.
                _EditBF = (ArcPortEditBF)CreateBF();
                return _EditBF;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ArcPortListController()
        {

        }

        protected override void Initialize(TaskResult result)
        {

            try
            {
                LogInfo.Log("Initialize..");

                // A new subject replaces any earlier one, and this controller is attached under
                // "EX44", the id GetObjectID also returns, so ItemChanged is called when that
                // subject reports a change.
                ControlObservers.ArcPortObserver = new ItemChangeSubject();
                ControlObservers.ArcPortObserver.Attach(this, "EX44");
                ArchivesCommon.AddStringToTaskResult(result, "ArcType", "EX44");

                LogInfo.Log("End Initialize..");

                //初始化加载表格数据集生成Recordset对象
                ArcPortQueryBF queryBF = new ArcPortQueryBF();
                // The BF gets the login context before it is queried.
                LoginProductContext.SetContext(queryBF);
                // Uses the first-load query with an empty query string; the local variable is then
                // copied into the field.
                UFDataSet ufds = queryBF.GetArchivesListsFirst("Archives", "");
                this.ufds = ufds;
                // Removing first keeps "Archives" from being added twice when the result already
                // carries it.
                ArchivesCommon.RemoveItemFromTaskResult(result, "Archives");
                Recordset rs = ArchivesCommon.GetRecordSet(this.ufds, "Archives");
                result.Add("Archives", rs);
            }
            catch (Exception e)
            {
                // Failures are written into the result instead of being thrown to the caller.
                ArchivesCommon.AddSysErrorToTaskResult(result, e);
            }
        }

        /// <summary>
        /// 增加港口档案任务方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Add")]
        public string Add()
        {
            try
            {
                // After the BF call, the selection is echoed back with EditType "Add" and the
                // current data set as "Arcufds", so the edit screen has what it needs.
                QueryBF.Add();
                string arcid = task["SelectedArcID"].ToString();
                string arcufts = task["SelectedArcufts"].ToString();
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcID", arcid);
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcufts", arcufts);
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "EditType", "Add");
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Arcufds");
                this.TaskResult.Add("Arcufds", ufds);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, e);
                return "Error";
            }
        }

        /// <summary>
        /// 修改港口档案任务方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Modify")]
        public string Modify()
        {
            try
            {
                // Writes the same keys as Add, with EditType "Modify", before it looks up the
                // archive.
                QueryBF.Modify();
                string arcid = task["SelectedArcID"].ToString();
                string arcufts = task["SelectedArcufts"].ToString();
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcID", arcid);
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcufts", arcufts);
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "EditType", "Modify");
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Arcufds");
                this.TaskResult.Add("Arcufds", ufds);

                //查询当前港口信息给TaskResult
                SelsaRo.U8.EX.Framework.DataModel.Archives.ArcPort arcport = QueryBF.GetArchive(arcid);
                // The archive counts as missing when it is null or its header's cportcode is null
                // or empty. In that case a business error is added and "Error" is returned,
                // although the selection keys and "Arcufds" have already been written.
                if (arcport == null || arcport.arcPortHeader.cportcode == null || arcport.arcPortHeader.cportcode == "")
                {
                    SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException uE = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException();
                    uE.AddException("", "SelsaRo.U8.EX.Arc_CanNotFindArcInDB");
                    ArchivesCommon.AddErrorToTaskResult(this.TaskResult, uE);
                    return "Error";
                }
                // Removed before adding, like the other keys.
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "ModifyArcInfo");
                this.TaskResult.Add("ModifyArcInfo", arcport);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, e);
                return "Error";
            }
        }

        /// <summary>
        /// 删除港口档案任务方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Delete")]
        public string Delete()
        {
            try
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException _UFBE = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException();

                // The "SelectedArcufts" value is passed to DeleteArchive as its second argument,
                // next to the id.
                string code = task["SelectedArcufts"].ToString();
                string arcid = task["SelectedArcID"].ToString();

                // The local row is removed only after DeleteArchive returns, so if the delete
                // throws, the list keeps the row.
                this.EditBF.DeleteArchive(arcid, code);
                DeleteRowInUFDT(arcid);

                return "OK"; //表格由客户端控制，所以选择性删除并刷新
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException be)
            {
                // Delete returns "OK" on every path, and failures reach the client only as entries
                // in TaskResult.
                ArchivesCommon.AddErrorToTaskResult(this.TaskResult, be);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, e);
                return "OK";
            }
        }

        /// <summary>
        /// 退出任务方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Exit")]
        public new string Exit()
        {
            try
            {
                // Exit hides the base method with new, so a call made through a base-class
                // reference does not reach this version.
                QueryBF.Exit();
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, e);
                return "OK";
            }
        }

        /// <summary>
        /// 创建BF对象
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            //1.创建BF 编辑BF
            ArcPortEditBF _BF = new ArcPortEditBF();
            LoginProductContext.SetContext(_BF);
            return _BF;
        }

        /// <summary>
        /// 创建查询BF对象
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            //1.创建查询BF 查询BF
            ArcPortQueryBF _QueryBF = new ArcPortQueryBF();
            LoginProductContext.SetContext(_QueryBF);
            return _QueryBF;
        }

        /// <summary>
        /// 兼容老版本，暂保留GetArchivesLists任务
        /// </summary>
        /// <returns>返回任务的执行结果</returns>
        [TaskAttribute("GetListData")]
        public override string GetListData()
        {
            // bFirst and QueryString default to empty when the task lacks them. Only "1" selects
            // the first-load query, and any other value, such as "0" or a missing key, runs
            // GetArchivesLists.
            string bFirst = "";
            if (task.Contains("bFirst"))
            {
                bFirst = task["bFirst"].ToString().Trim();
            }
            string QueryString = "";
            if (task.Contains("QueryString"))
            {
                QueryString = task["QueryString"].ToString().Trim();
            }
            try
            {
                ArcPortQueryBF _QueryBF = new ArcPortQueryBF();
                LoginProductContext.SetContext(_QueryBF);
                UFDataSet ufds;
                if (bFirst == "1")
                {
                    ufds = _QueryBF.GetArchivesListsFirst("Archives", QueryString);
                }
                else
                {
                    ufds = _QueryBF.GetArchivesLists("Archives", QueryString);
                }
                // The field is replaced only after the query succeeds, so a failed query keeps the
                // previous list for Delete and ItemChanged.
                this.ufds = ufds;
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Archives");
                Recordset rs = ArchivesCommon.GetRecordSet(this.ufds, "Archives");
                this.TaskResult.Add("Archives", rs);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, e);
                // A failed first load returns "Error", while a failed later query returns "OK"
                // with the error placed in the result.
                if (bFirst == "1")
                {
                    return "Error";
                }
                return "OK";
            }
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetArchivesLists")]
        public string GetArchivesLists()
        {
            // Same body as GetListData, exposed under the task name "GetArchivesLists".
            string bFirst = "";
            if (task.Contains("bFirst"))
            {
                bFirst = task["bFirst"].ToString().Trim();
            }
            string QueryString = "";
            if (task.Contains("QueryString"))
            {
                QueryString = task["QueryString"].ToString().Trim();
            }
            try
            {
                ArcPortQueryBF _QueryBF = new ArcPortQueryBF();
                LoginProductContext.SetContext(_QueryBF);
                UFDataSet ufds;
                if (bFirst == "1")
                {
                    ufds = _QueryBF.GetArchivesListsFirst("Archives", QueryString);
                }
                else
                {
                    ufds = _QueryBF.GetArchivesLists("Archives", QueryString);
                }
                this.ufds = ufds;
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Archives");
                Recordset rs = ArchivesCommon.GetRecordSet(this.ufds, "Archives");
                this.TaskResult.Add("Archives", rs);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, e);
                if (bFirst == "1")
                {
                    return "Error";
                }
                return "OK";
            }
        }

        /// <summary>
        /// Looks for the row whose "iportid" text equals CID, deletes it and commits the change.
        /// Setting i to Count+2 ends the loop after the first match, so only one row is removed; no
        /// match leaves the table unchanged.
        /// </summary>
        private void DeleteRowInUFDT(string CID)
        {
            for (int i = 0; i < ufdt.PrimaryView.Count; i++)
            {
                if (ufdt.PrimaryView[i]["iportid"].ToString() == CID)
                {
                    ufdt.PrimaryView[i].Delete();
                    i = ufdt.PrimaryView.Count + 2;
                    // AcceptChanges makes the deletion final, so the row is dropped from the table
                    // and is not kept as a pending delete.
                    ufdt.AcceptChanges();
                }
            }
        }

        #region 实现IItemChangeObserver

        public void ItemChanged(object sender, ItemChangeArg arg)
        {
            // The changed archive's id comes from arg.row, converted to text.
            string arcEditedID = arg.row.ToString();
            ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEditted", "1");
            ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEdittedID", arcEditedID);
            // Only the Add and Modify actions set ArcEditType here; any other action writes none.
            if (arg.action == Observer.Action.Add)
            {
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEditType", "Add");
            }
            else if (arg.action == Observer.Action.Modify)
            {
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEditType", "Modify");
            }
            ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Archives");
            // The Recordset is built again from ufds, so the client gets the held list together
            // with the edited id.
            this.TaskResult.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
            // FalseSign carries the "ex_boolean" value at index 0 for the client.
            ArchivesCommon.AddStringToTaskResult(this.TaskResult, "FalseSign", this.GetEnumDataValue("ex_boolean", 0));

            //记录档案改变的状态记录，传回客户端
            this.OnNotify(this.TaskResult);
        }

        #endregion

        public override string GetObjectID()
        {
            // Matches the id used in Attach and in "ArcType" during Initialize.
            return "EX44";
        }
    }
}
