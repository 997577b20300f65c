/*
 * Runs the Incoterms archive list screen (object ID "EX41"): it loads the archive list into a
 * cached UFDataSet and answers the screen's Add, Modify, Delete, Exit and list-refresh tasks
 * through the TaskResult collection. Initialize must run first, because it subscribes the
 * controller to item-change messages and fills the cache that Add, Modify, Delete and ItemChanged
 * read. Reads go through a query BF and deletions through an edit BF, and each BF gets the login
 * product context before use. After a server delete, the cached table is patched in place instead
 * of being fetched again, and edits from other screens arrive through ItemChanged, which
 * republishes the cached list to the UI with OnNotify.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Client.Controller.Observer;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 类名：ArcIncotermsListController
    /// 描述：国际贸易术语档案列表Controller
    /// </summary>
    public class ArcIncotermsListController : SimpleVoucherListControllerBase, IItemChangeObserver
    {

        /// <summary>
        /// 档案数据集
        /// </summary>
        UFDataSet ufds;
        /// <summary>
        /// 档案数据集
        /// </summary>
        private UFDataTable ufdt
        {
            // Always takes the first table of the cached set, so ufds must already be loaded by
            // Initialize or a list refresh.
            get {
                if (ufds.Tables[0] != null)
                    return ufds.Tables[0];
                else return null;
            }
        }

        /// <summary>
        /// 档案查询BF
        /// </summary>
        ArcIncotermsQueryBF _QueryBF;
        /// <summary>
        /// 档案编辑BF
        /// </summary>
        ArcIncotermsEditBF _EditBF;

        /// <summary>
        /// 档案查询BF
        /// </summary>
        private ArcIncotermsQueryBF QueryBF
        {
            get
            {
                // Every read of this property builds a new BF through CreateQueryBF, so two uses
                // within one task talk to two separate instances.
                _QueryBF = (ArcIncotermsQueryBF)CreateQueryBF();
                return _QueryBF;
            }
        }
        /// <summary>
        /// 档案编辑BF
        /// </summary>
        private ArcIncotermsEditBF EditBF
        {
            get
            {
                // Like QueryBF, each access creates a fresh edit BF with the login context already
                // set.
                _EditBF = (ArcIncotermsEditBF)CreateBF();
                return _EditBF;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ArcIncotermsListController()
        {
        }

        /// <summary>
        /// 初始化Initialize方法,获取界面的档案列表
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            try
            {
                LogInfo.Log("Initialize..");

                #region 订阅消息
                // Replaces any earlier subject with a new one and registers this controller under
                // "EX41", the same key GetObjectID returns, so ItemChanged receives later add and
                // modify messages.
                ControlObservers.ArcIncotermsObserver = new ItemChangeSubject();
                ControlObservers.ArcIncotermsObserver.Attach(this, "EX41");
                #endregion

                AddStringToTaskResult(result, "ArcType", "EX41");

                ArcIncotermsQueryBF helper = new ArcIncotermsQueryBF();
                LoginProductContext.SetContext(helper);
                // An empty query string with the "First" variant loads the initial list. The
                // result becomes the cache that later tasks patch or republish.
                UFDataSet dsArc = helper.GetArchivesListsFirst("Archives", "");
                ufds = dsArc;
                // The old entry is removed before adding, so Initialize can run on a TaskResult
                // that already holds "Archives" without a duplicate key.
                RemoveItemFromTaskResult(result, "Archives");
                result.Add("Archives", GetRecordSet(ufds, "Archives"));
                
                LogInfo.Log("End Initialize..");
            }
            catch (Exception e)
            {
                // Any failure is reported through TaskResult and not rethrown, so the screen still
                // opens and shows the error.
                ArchivesCommon.AddSysErrorToTaskResult(result, e);
            }
        }

        #region 档案新增
        /// <summary>
        /// 档案新增
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Add")]
        public string Add()
        {
            try
            {
                //返回结果至结果集中,进入编辑状态
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----Add--Begin ");
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----QueryBF.Add--Begin ");
                // Server-side check before entering edit mode. If it throws, the catch returns
                // "Error" and none of the values below are written.
                QueryBF.Add();
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----QueryBF.Add--End ");
                // The selected ID and timestamp are copied from the task into TaskResult so the
                // edit screen knows which record it works on.
                string CID = task["SelectedArcID"].ToString();
                string tsNodeufts = task["SelectedArcufts"].ToString();

                AddStringToTaskResult(TaskResult, "SelectedArcID", CID); 
                AddStringToTaskResult(TaskResult, "SelectedArcufts", tsNodeufts);
                AddStringToTaskResult(TaskResult, "EditType", "Add");

                RemoveItemFromTaskResult(TaskResult, "Arcufds");
                // The edit screen receives the cached list set itself under "Arcufds", not a
                // freshly queried one.
                TaskResult.Add("Arcufds", ufds);
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----Add--End ");
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                // "Error" here, unlike Delete and Exit, which report failures but still return
                // "OK".
                return "Error";
            }
        }

        #endregion

        #region 档案修改

        /// <summary>
        /// 档案修改
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Modify")]
        public string Modify()
        {
            /* 先在服务器验证一把看档案存不存在
             * 如果存在，就返回修改前的信息到Task结果集中。
             * 最后//激活修改输入界面
             * 否则，弹出信息提示不存在此档案
            */
            try
            {
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----QueryBF.Modify--Begin ");
                // Runs on its own BF instance. The GetArchive call below runs on another one.
                QueryBF.Modify();
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----QueryBF.Modify--End ");
                string CID = task["SelectedArcID"].ToString();
                string tsNodeufts = task["SelectedArcufts"].ToString();

                AddStringToTaskResult(TaskResult, "SelectedArcID", CID);
                AddStringToTaskResult(TaskResult, "SelectedArcufts", tsNodeufts);
                AddStringToTaskResult(TaskResult, "EditType", "Modify");

                RemoveItemFromTaskResult(TaskResult, "Arcufds");
                TaskResult.Add("Arcufds", ufds);
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----QueryBF.GetArchive--Begin");
                // Re-reads the record by ID. A missing record or an empty or null Incoterm code
                // counts as not found.
                ArcIncoterms tmp = QueryBF.GetArchive(CID);
                LogInfo.Log("---Archive Efficiency Test----ArcIncotermsListController----QueryBF.GetArchive--End");
                //判断返回的数据是否为空,如果为空返回一个异常,如果不为空继续
                if (tmp == null || tmp.arcIncotermsHeader.cincotermcode == null || tmp.arcIncotermsHeader.cincotermcode == "")
                {
                    UFBizException e = new UFBizException();
                    // Reported as a business error under a resource key, not as a system error.
                    e.AddException("", "SelsaRo.U8.EX.Arc_CanNotFindArcInDB");
                    AddErrorToTaskResult(TaskResult, e);
                    return "Error";
                }
                
                // Only reached when the archive exists; any earlier ModifyArcInfo entry is
                // removed first so a second Modify on the same TaskResult replaces it.
                RemoveItemFromTaskResult(TaskResult, "ModifyArcInfo");
                TaskResult.Add("ModifyArcInfo", tmp);

                return "OK";

            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "Error";
            }

        }
        #endregion

        #region 删除档案


        /// <summary>
        /// 删除档案
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Delete")]
        public string Delete()
        {
            try
            {
                LogInfo.Log("---Archive Efficiency Test--ArcIncotermsListController--Delete-Begin");

                // One exception object is built in advance and filled only if the record is a
                // system preset.
                UFBizException excep = new UFBizException();

                string arcufts = task["SelectedArcufts"].ToString();
                string CID = task["SelectedArcID"].ToString();
                // The prefab flag comes in as text. After trimming and lower-casing, "1" and
                // "true" (for example " True ") block the delete, and any other value allows it.
                string prefabStatus = task["SelectedArcPrefab"].ToString();

                #region 系统预置档案不容许删除
                if (prefabStatus.Trim().ToLower() == "1" || prefabStatus.Trim().ToLower() == "true")
                {
                    excep.AddException("", "SelsaRo.U8.EX.ArcIncoterm_SystemPrefabCanNotDelete");
                    AddErrorToTaskResult(TaskResult, excep);
                    // Returns "OK" even when the delete is refused. The refusal reaches the UI
                    // only through the error placed in TaskResult.
                    return "OK";
                }
                #endregion

                LogInfo.Log("---Archive Efficiency Test--ArcIncotermsListController--Delete-EditBF.DeleteArchive-Begin");
                // The record timestamp is passed along with the ID. If the server delete throws,
                // the local row is left alone because the next step is skipped.
                EditBF.DeleteArchive(CID, arcufts);
                LogInfo.Log("---Archive Efficiency Test--ArcIncotermsListController--Delete-EditBF.DeleteArchive-End");
                
                #region 行技术:根据CID找到ufds里的行并删除
                // Deleting the row from the cache keeps later Add, Modify and ItemChanged results
                // in line with the server without a new query.
                DeleteRowInUFDT(CID);

                LogInfo.Log("---Archive Efficiency Test--ArcIncotermsListController--Delete-End");
                #endregion
                

                return "OK";
            }
            catch (UFBizException e)
            {
                // Business and system exceptions use different ArchivesCommon helpers. Both paths
                // still return "OK".
                ArchivesCommon.AddErrorToTaskResult(TaskResult, e);
                return "OK";
            }
            catch (Exception e)
            {
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                return "OK";
            }
        }
        #endregion

        #region 退出
        /// <summary>
        /// 退出
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("Exit")]
        public string Exit()
        {
            try
            {
                // Uses a freshly created query BF. A failure here is recorded but does not stop
                // the exit.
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

        #region CreateBF

        /// <summary>
        /// 档案编辑BF
        /// </summary>
        public override object CreateBF()
        {
            // Builds a new edit BF and sets the login context before returning it. Both the EditBF
            // property and the base class reach it through this override.
            ArcIncotermsEditBF bmf = new ArcIncotermsEditBF();
            LoginProductContext.SetContext(bmf);
            return bmf;
        }

        /// <summary>
        /// 档案查询BF
        /// </summary>
        public override object CreateQueryBF()
        {
            // Same pattern for the query BF. The QueryBF property calls this on every access.
            ArcIncotermsQueryBF bmf = new ArcIncotermsQueryBF();
            LoginProductContext.SetContext(bmf);
            return bmf;
        }

        #endregion

        #region GetListData方法
        /// <summary>
        /// 主界面搜索服务器端读取数据方法。
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetListData")]
        public override string GetListData()
        {
            // Missing task keys leave both values empty, which selects GetArchivesLists with an
            // empty query.
            string queryString = "";
            string bFirst = "";

            if (task.Contains("bFirst"))
            {
                bFirst = task["bFirst"].ToString().Trim();
            }

            //如果bFirst=1且queryString为空则取第一张档案
            if (task.Contains("QueryString"))
            {
                queryString = task["QueryString"].ToString().Trim();
            }
            try
            {
                ArcIncotermsQueryBF tmpBF = new ArcIncotermsQueryBF();
                LoginProductContext.SetContext(tmpBF);
                //重取ufds,用于列表的切换
                UFDataSet newUfds;
                // Only an exact "1" after trimming (for example " 1 ") selects the first-archive
                // query. Any other value runs the normal list query.
                if (bFirst == "1")
                    newUfds = tmpBF.GetArchivesListsFirst("Archives", queryString);
                else
                    newUfds = tmpBF.GetArchivesLists("Archives", queryString);
                // The new result replaces the cache, so a later Delete patches this list and not
                // the one Initialize loaded.
                ufds = newUfds;
                RemoveItemFromTaskResult(TaskResult, "Archives");
                TaskResult.Add("Archives", GetRecordSet(ufds, "Archives"));
                return "OK";
            }
            catch (Exception e)
            {
                // Only the message text is stored, under "Error". This differs from
                // GetArchivesLists, which uses the system-error helper.
                AddStringToTaskResult(TaskResult, "Error", e.Message);
                // A failure on the first load returns "Error". A failed later search returns "OK"
                // and only carries the message.
                if (bFirst == "1")
                    return "Error";
                else
                    return "OK";
            }
        }
        /// <summary>
        /// 主界面搜索服务器端读取数据方法。
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("GetArchivesLists")]
        public string GetArchivesLists()
        {
            // Same flow as GetListData, reachable under its own task name. Only the error
            // reporting differs.
            string queryString = "";
            string bFirst = "";

            if (task.Contains("bFirst"))
            {
                bFirst = task["bFirst"].ToString().Trim();
            }

            //如果bFirst=1且queryString为空则取第一张档案
            if (task.Contains("QueryString"))
            {
                queryString = task["QueryString"].ToString().Trim();
            }
            try
            {
                ArcIncotermsQueryBF tmpBF = new ArcIncotermsQueryBF();
                LoginProductContext.SetContext(tmpBF);

                //重取ufds,用于列表的切换
                UFDataSet newUfds;
                if (bFirst == "1")
                    newUfds = tmpBF.GetArchivesListsFirst("Archives", queryString);
                else
                    newUfds = tmpBF.GetArchivesLists("Archives", queryString);
                ufds = newUfds;
                RemoveItemFromTaskResult(TaskResult, "Archives");
                TaskResult.Add("Archives", GetRecordSet(ufds, "Archives"));
                return "OK";
            }
            catch (Exception e)
            {
                // Records the full exception through ArchivesCommon and keeps the same
                // "Error"/"OK" choice based on bFirst.
                ArchivesCommon.AddSysErrorToTaskResult(TaskResult, e);
                if (bFirst == "1")
                    return "Error";
                else
                    return "OK";
            }
        }
        #endregion

        #region 获得当前的登陆信息
        private LoginService GetLogin()
        {
            // Builds a login service from the called context held in LoginProductContext.
            return new LoginService(LoginProductContext.ProductContext.calledContext);
        }
        #endregion

        #region 将档案转换成ADO.NET RecordSet
        /// <summary>
        /// 将档案转换成ADO.NET RecordSet
        /// </summary>
        /// <param name="mArc">国际贸易术语档案对象</param>
        /// <returns>档案表的RecordSet</returns>
        private ADODB.Recordset GetRecordSet(ArcIncoterms mArc)
        {
            // The assignment needs ArcIncoterms to be usable as a UFDataSet. The local variable
            // hides the cached field, which stays untouched.
            UFDataSet ufds = mArc;
            // The table name here is "ArcIncoterms", while the list overload is called with
            // "Archives".
            return GetRecordSet(ufds, "ArcIncoterms");
        }

        private ADODB.Recordset GetRecordSet(UFDataSet UFDR, string TableName)
        {
            // All conversion to the ADO Recordset the list display uses is left to
            // UFVoucherListDisplayConvertor.
            return UFVoucherListDisplayConvertor.GetVoucherListRecordSet(UFDR, TableName);
        }

        #endregion

        #region 行技术: 由于ufds就保存了初始加载的数据，增删只需修正它,而无需去BF端调用耗资源的取ufds

        private void DeleteRowInUFDT(string CID)
        {
            // Linear scan of the primary view, comparing iincotermid as text against CID, so "7"
            // and "007" do not match.
            for (int i = 0; i < ufdt.PrimaryView.Count; i++)
            {
                if (ufdt.PrimaryView[i]["iincotermid"].ToString() == CID)
                {
                    // Only the first matching row is deleted. If nothing matches, the cache stays
                    // as it is.
                    ufdt.PrimaryView[i].Delete();
                    // Pushes i past the end so the loop stops after this row. With Count 5 and a
                    // match at i=2, i becomes at least 7 and the condition fails.
                    i = ufdt.PrimaryView.Count + 2;
                    // Commits the deletion so the row no longer counts as pending when the set is
                    // shown or sent to the edit screen.
                    ufdt.AcceptChanges();
                }
            }
        }
        #endregion

        #region 有关TaskResult的三个方法
        /// <summary>
        /// Remove-then-add replacement, so setting a key twice keeps only the newest value.
        /// </summary>
        private void AddStringToTaskResult(TaskResult R, string VName, string VValue)
        {
            if (R.Contains(VName))
                R.Remove(VName);
            R.Add(VName, VValue);
        }

        /// <summary>
        /// Does nothing when the key is absent, so callers use it before Add without checking.
        /// </summary>
        private void RemoveItemFromTaskResult(TaskResult R, string VName)
        {
            if (R.Contains(VName))
                R.Remove(VName);
        }
        /// <summary>
        /// Forwards business errors to the shared ArchivesCommon helper used across the archive
        /// controllers.
        /// </summary>
        private void AddErrorToTaskResult(TaskResult R, UFBizException UE)
        {
            ArchivesCommon.AddErrorToTaskResult(TaskResult, UE);
        }
        #endregion

        #region 接收建档同步消息
        /// <summary>
        /// 更新消息，并构造Taskresult
        /// </summary>
        public void ItemChanged(object sender, ItemChangeArg arg)
        {
            // The changed row's identifier arrives as arg.row and is turned into text for the UI.
            string BID = arg.row.ToString();

            AddStringToTaskResult(TaskResult, "ArcEditted", "1");
            AddStringToTaskResult(TaskResult, "ArcEdittedID", BID);

            // Only Add and Modify set ArcEditType. For any other action, an earlier ArcEditType
            // value stays in TaskResult.
            if (Observer.Action.Add == arg.action)
                AddStringToTaskResult(TaskResult, "ArcEditType", "Add");
            else if (Observer.Action.Modify == arg.action)
                AddStringToTaskResult(TaskResult, "ArcEditType", "Modify");
           
            RemoveItemFromTaskResult(TaskResult, "Archives");
            // Republishes the cached list as it is now. The cache is not queried again here.
            TaskResult.Add("Archives", GetRecordSet(ufds, "Archives"));
            // Supplies the first "ex_boolean" enum value so the UI can compare against it.
            AddStringToTaskResult(TaskResult, "FalseSign", GetEnumDataValue("ex_boolean", 0));
            // Pushes the updated TaskResult to the screen without waiting for a task call.
            OnNotify(TaskResult);
        }
        #endregion

        public override string GetObjectID()
        {
            // Matches the key used in Initialize for ArcType and for the observer subscription.
            return "EX41";
        }
    }
}
