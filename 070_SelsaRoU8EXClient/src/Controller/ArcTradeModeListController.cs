/*
 * Serves the list view of the EX42 archive. It loads the archive list into the cached data set
 * ufds, answers the Add, Modify, Delete, Exit and list-reload tasks, and returns list data to the
 * client through TaskResult. Initialize must run first: it registers this controller as the
 * observer for EX42 changes and fills ufds, which the Add and Modify results, the row deletion and
 * the change notification all read. Reads go through query facades and deletion goes through an
 * edit facade, each newly created with the login context set. Task methods record failures in
 * TaskResult and return "OK" or "Error" strings.
 */
using System;
using System.Windows.Forms;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.LoginContext;

using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;

using SelsaRo.U8.EX.Client.Controller;
using SelsaRo.U8.EX.Client.Controller.Observer;
using SelsaRo.U8.EX.Framework.Auth;


namespace SelsaRo.U8.EX.Client.Controller
{
	/// <summary>
	/// 贸易方式档案控制器类
	/// </summary>
	/// <description>外贸管理系统客户端控制器代码</description>
	public class ArcTradeModeListController : SimpleVoucherListControllerBase, IItemChangeObserver
	{
        //对中间主表数据集的引用
        private UFDataSet ufds = null;

        //用于修改档案的BusinessFacade对象
        private ArcTradeModeQueryBF _QueryBF = null;
        private ArcTradeModeEditBF _EditBF = null;
        /// <summary>
        /// Each read builds a new query facade through CreateQueryBF, so two reads within one task,
        /// as in Modify, use two separate instances; _QueryBF keeps only the latest one.
        /// </summary>
        private ArcTradeModeQueryBF QueryBF
        {
            get
            {
                _QueryBF = (ArcTradeModeQueryBF)this.CreateQueryBF();
                return _QueryBF;
            }
        }

        /// <summary>
        /// Like QueryBF, every read creates a new edit facade via CreateBF with the login context
        /// applied, and stores it in _EditBF.
        /// </summary>
        private ArcTradeModeEditBF EditBF
        {
            get
            {
                _EditBF = (ArcTradeModeEditBF)this.CreateBF();
                return _EditBF;
            }
        }

        //对中间表的引用
        private UFDataTable ufdt
        {
            get
            {
                // Depends on ufds having been loaded by Initialize or a list task, and returns the
                // first table of that set, which DeleteRowInUFDT scans.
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

        #region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public ArcTradeModeListController()
		{
        }
        #endregion

        //重载Initialize
        protected override void Initialize(TaskResult result)
        {
            try
            {
                LogInfo.Log("Initialize..");

                //初始化一个观察者，用于服务端变更数据后的自动刷新
                ControlObservers.ArcTradeModeObserver = new ItemChangeSubject();
                // Each Initialize replaces the shared static subject in ControlObservers, so the
                // new subject has only this controller attached, under the same code "EX42" that
                // GetObjectID returns.
                ControlObservers.ArcTradeModeObserver.Attach(this, "EX42");

                ArchivesCommon.AddStringToTaskResult(result, "ArcType", "EX42");

                LogInfo.Log("End Initialize..");

                ArcTradeModeQueryBF qf = new ArcTradeModeQueryBF();
                // The facade gets the login context before its first call. The initial list is
                // loaded with an empty query string, which matches GetListData when bFirst is "1"
                // and no QueryString is sent.
                LoginProductContext.SetContext(qf);
                UFDataSet dt1 = qf.GetArchivesListsFirst("Archives", "");

                ufds = dt1;
                // The old "Archives" entry is removed before the new record set is added, so the
                // key holds only the list just loaded.
                ArchivesCommon.RemoveItemFromTaskResult(result, "Archives");

                result.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives")); 
            }
            catch (System.Exception se)
            {
                // Any failure here, including one from the facade, is recorded in the result
                // instead of being thrown to the caller.
                SelsaRo.U8.EX.Client.Controller.ArchivesCommon.AddSysErrorToTaskResult(result, se);
            }
        }


        #region 任务对象web方法
        /// <summary>
        /// 任务对象Web方法，对新增功能的响应
        /// </summary>
        /// <returns>返回操作结果表示符</returns>
        [TaskAttribute("Add")]
        public string Add()
        {
            // QueryBF.Add runs first. The selected ID and timestamp list are then read from the
            // task and echoed back unchanged with EditType "Add". They are read without the
            // Contains check used in GetListData.
            try
            {
                QueryBF.Add();
                //向控制器的返回结果中添加字符串，标识客户端应该进入新增状态
                string strSelectedID = task["SelectedArcID"].ToString();
                string strSelectedtsList = task["SelectedArcufts"].ToString();
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcID", strSelectedID);
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcufts", strSelectedtsList);
                //设置编辑类型
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "EditType", "Add");
                //将数据结果添加到返回数据结果中
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Arcufds");
                // The cached ufds object itself goes under "Arcufds", unlike the "Archives" entry,
                // which is built by GetRecordSet.
                this.TaskResult.Add("Arcufds", ufds);
                return "OK";
            }
            catch (System.Exception se)
            {
                SelsaRo.U8.EX.Client.Controller.ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, se);
                return "Error";
            }
        }

        /// <summary>
        /// 任务对象Web方法，对修改功能的响应
        /// </summary>
        /// <returns>返回操作结果表示符</returns>
        [TaskAttribute("Modify")]
        public string Modify()
        {
            try
            {
                // Echoes the selection the same way Add does, but with EditType "Modify", and then
                // also loads the selected archive entity for the edit form.
                QueryBF.Modify();
                //向控制器的返回结果中添加字符串，标识客户端应该进入修改状态
                string strSelectedID = task["SelectedArcID"].ToString();
                string strSelectedtsList = task["SelectedArcufts"].ToString();
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcID", strSelectedID);
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "SelectedArcufts", strSelectedtsList);
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "EditType", "Modify");
                //将数据结果添加到返回数据结果中
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Arcufds");
                this.TaskResult.Add("Arcufds", ufds);

                //要求返回编辑行对应的档案实体
                ArcTradeMode model = QueryBF.GetArchive(strSelectedID);
                // A null model, or a header ctmcode that is null or empty, is treated as the
                // record not being found in the database. The business error key is added and
                // "Error" is returned without setting "ModifyArcInfo".
                if (model == null || model.arcTradeModeHeader.ctmcode == null || model.arcTradeModeHeader.ctmcode == "")
                {
                    UFBizException UFE = new UFBizException();
                    UFE.AddException("", "SelsaRo.U8.EX.Arc_CanNotFindArcInDB");
                    ArchivesCommon.AddErrorToTaskResult(this.TaskResult, UFE);
                    return "Error";
                }
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "ModifyArcInfo");
                this.TaskResult.Add("ModifyArcInfo", model);
                return "OK";
            }
            catch (System.Exception se)
            {
                SelsaRo.U8.EX.Client.Controller.ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, se);
                return "Error";
            }
        }

        /// <summary>
        /// 任务对象Web方法，对删除功能的响应
        /// </summary>
        /// <returns>返回操作结果表示符</returns>
        [TaskAttribute("Delete")]
        public string Delete()
        {
            UFBizException UFE = new UFBizException();
            try
            {
                string strSelectedtsList = task["SelectedArcufts"].ToString();
                string strSelectedID = task["SelectedArcID"].ToString();


                // The server delete receives both the ID and the timestamp list. The local row is
                // removed only after this call returns without an exception, so a failed delete
                // leaves the cached list as it was.
                EditBF.DeleteArchive(strSelectedID, strSelectedtsList);

                DeleteRowInUFDT(strSelectedID);

                //返回添加字符串，标识客户端可以执行删除成功分支函数
                return "OK";
            }
            catch (UFBizException be)
            {
                // Business and system errors both still return "OK"; the client learns of the
                // failure only through the error entries added to TaskResult.
                SelsaRo.U8.EX.Client.Controller.ArchivesCommon.AddErrorToTaskResult(this.TaskResult, be);
                return "OK";
            }
            catch (System.Exception se)
            {
                SelsaRo.U8.EX.Client.Controller.ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, se);
                return "OK";
            }
        }

        /// <summary>
        /// 任务对象Web方法，对退出功能的响应
        /// </summary>
        /// <returns>返回操作结果表示符</returns>
        [TaskAttribute("Exit")]
        public string Exit()
        {
            try
            {
                // An Exit failure is recorded in the result, but the method returns "OK" in both
                // paths.
                QueryBF.Exit();
                return "OK";
            }
            catch (System.Exception se)
            {
                SelsaRo.U8.EX.Client.Controller.ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, se);
                return "OK";
            }
        }

        #endregion


        #region 对抽象方法的实现

        /// <summary>
        /// 对抽象方法CreateBF的实现，主要是用于创建操作需要的BusinessFacade实例，该实例类在服务端实现
        /// </summary>
        /// <returns>返回实现抽象类的类实例</returns>
        public override object CreateBF()
        {
            // Applies the login product context before handing out the edit facade; callers cast
            // the returned object back to ArcTradeModeEditBF.
            ArcTradeModeEditBF _ArcTradeModeEditBF = new ArcTradeModeEditBF();
            LoginProductContext.SetContext(_ArcTradeModeEditBF);
            return _ArcTradeModeEditBF;
        }

        /// <summary>
        /// 对抽象方法CreateQueryBF的实现，主要是用于创建类的QueryBusinessFacade实例，该实例在服务端实现
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            // Same pattern as CreateBF for the query facade; the QueryBF property depends on this
            // method for every access.
            ArcTradeModeQueryBF _ArcTradeModeQueryBF = new ArcTradeModeQueryBF();
            LoginProductContext.SetContext(_ArcTradeModeQueryBF);
            return _ArcTradeModeQueryBF;
        }

        /// <summary>
        /// 任务对象Web方法，获取档案列表集
        /// </summary>
        /// <returns>返回操作结果表示符</returns>
        [TaskAttribute("GetListData")]
        public override string GetListData()
        {
            // bFirst and QueryString are optional task entries. Each is trimmed when present and
            // defaults to an empty string.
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
                ArcTradeModeQueryBF _ArcTradeModeQueryBF = new ArcTradeModeQueryBF();
                LoginProductContext.SetContext(_ArcTradeModeQueryBF);
                UFDataSet dt1;
                // Only the exact value "1" selects GetArchivesListsFirst; any other value, or a
                // missing bFirst, uses GetArchivesLists. For example, " 1 " becomes "1" after Trim
                // and takes the first branch.
                if (bFirst == "1")
                {
                    dt1 = _ArcTradeModeQueryBF.GetArchivesListsFirst("Archives", QueryString);
                }
                else
                {
                    dt1 = _ArcTradeModeQueryBF.GetArchivesLists("Archives", QueryString);
                }
                // The loaded set replaces ufds, so later Add, Modify, Delete and ItemChanged calls
                // work on this latest list.
                ufds = dt1;
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Archives");
                this.TaskResult.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
                return "OK";
            }
            catch (System.Exception se)
            {
                // Errors are recorded, but "OK" is returned regardless, unlike GetArchivesLists,
                // which returns "Error" for a failed first load.
                SelsaRo.U8.EX.Client.Controller.ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, se);
                return "OK";
            }
        }

        //GetArchivesLists 得到档案列表数据
        [TaskAttribute("GetArchivesLists")]
        public string GetArchivesLists()
        {
            // Handles parameters and loading exactly as GetListData does; the two differ only in
            // the value returned after an error.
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
                ArcTradeModeQueryBF _ArcTradeModeQueryBF = new ArcTradeModeQueryBF();
                LoginProductContext.SetContext(_ArcTradeModeQueryBF); 
                UFDataSet dt1;
                if (bFirst == "1")
                {
                    dt1 = _ArcTradeModeQueryBF.GetArchivesListsFirst("Archives", QueryString);
                }
                else
                {
                    dt1 = _ArcTradeModeQueryBF.GetArchivesLists("Archives", QueryString);
                }
                ufds = dt1;
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Archives");
                this.TaskResult.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
                return "OK";
            }
            catch (System.Exception se)
            {
                ArchivesCommon.AddSysErrorToTaskResult(this.TaskResult, se);
                // A failed first load (bFirst "1") returns "Error", while a failed later load
                // returns "OK", with the error recorded in TaskResult in both cases.
                if (bFirst == "1")
                {
                    return "Error";
                }
                else
                {
                    return "OK";
                }

            }
        }
        #endregion
        #region 自定义方法

        /// <summary>
        /// Removes from the cached table the first row whose "itmid" text equals CID. Setting i
        /// past Count ends the loop after that match, and AcceptChanges then commits the deletion
        /// in the table. Example: for rows with itmid 3, 5, 7 and CID "5", the row at index 1 is
        /// deleted and the loop stops. If no row matches, nothing changes.
        /// </summary>
        private void DeleteRowInUFDT(string CID)
        {
            for (int i = 0; i < ufdt.PrimaryView.Count; i++)
            {
                if (ufdt.PrimaryView[i]["itmid"].ToString() == CID)
                {
                    ufdt.PrimaryView[i].Delete();
                    i = ufdt.PrimaryView.Count + 2;
                    ufdt.AcceptChanges();
                }
            }
        }
        #endregion
        #region IItemChangeObserver 成员
        /// <summary>
        /// 实现IItemChangeObserver接口，当中间数据集发生变化时，刷新页面数据
        /// </summary>
        /// <requirement ID="BC461A" name="SysApproval"/>
        /// <requirement ID="BC461C" name="LogApprovalDealAtShop"/>
        public void ItemChanged(Object sender, ItemChangeArg arg)
        {
            // Called through the EX42 subject when a change is signalled. It flags the edit and
            // passes the changed row as text. ArcEditType is set only for Add or Modify, so other
            // actions leave it as it was. "Archives" is rebuilt from the current ufds, and the
            // whole result is pushed to the client with OnNotify.
            string strEditRow = arg.row.ToString();
            ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEditted", "1");
            ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEdittedID", strEditRow);
            if (arg.action == Observer.Action.Add)
            {
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEditType", "Add");
            }
            else if (arg.action == Observer.Action.Modify)
            {
                ArchivesCommon.AddStringToTaskResult(this.TaskResult, "ArcEditType", "Modify");
            }

            ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "Archives");
            this.TaskResult.Add("Archives", ArchivesCommon.GetRecordSet(ufds, "Archives"));
            // FalseSign carries the value at index 0 of the ex_boolean enumeration.
            ArchivesCommon.AddStringToTaskResult(this.TaskResult, "FalseSign",
                GetEnumDataValue("ex_boolean", 0));
            OnNotify(this.TaskResult);
        }
        #endregion

        /// <summary>
        /// 获取对象标识，为了在WebMethod中使用ObjectId,
        /// 直接覆盖虚基类的属性
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // Returns the same code used for the observer registration and for the "ArcType" entry
            // in Initialize.
            return "EX42";
        }

    }
}
