/*
 * Serves the screen tasks for a mark archive record made of a header and detail rows. Each public
 * method tagged with TaskAttribute reads its inputs from the task collection, calls a query or
 * edit business facade, and writes data, changed items or errors into the task result. The facades
 * are built fresh on every read of QueryBF or EditBF, with the login context set on them, so no
 * facade object carries over between tasks. The current record is shared through the base _data
 * field, which CArc reads as an ArcMark: Create, Modify, GetData and AddDetail replace it, while
 * Save, Delete, AddDetail, RemoveDetail and the property-change tasks read it, so those need _data
 * to hold an ArcMark first. Most tasks catch errors, record them in the task result and still
 * return "OK"; Delete returns "Error" on failure, and Exit catches nothing.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade.Archives;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common.ChangedItems;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class ArcMarkController : SimpleVoucherControllorBase
    {
        /// <summary>
        /// Holds the last query facade built by the QueryBF property; every read of that property
        /// overwrites it.
        /// </summary>
        private ArcMarkQueryBF _QueryBF;
        private ArcMarkEditBF _EditBF;
        
        public ArcMarkController()
        {
        }

        /// <summary>
        /// The "as" cast yields null when _data holds anything other than an ArcMark, and callers
        /// that then reach into arcMarkHeader or arcMarkDetail throw NullReferenceException.
        /// </summary>
        ArcMark CArc
        {
            get { return _data as ArcMark; }
            set { _data = value; }
        }

        /// <summary>
        /// Each read calls CreateQueryBF, so two reads within one task, as in Modify, talk to two
        /// separate facade objects.
        /// </summary>
        private ArcMarkQueryBF QueryBF
        {
            get 
            {
                _QueryBF = (ArcMarkQueryBF)CreateQueryBF();
                return _QueryBF; 
            }
        }

        /// <summary>
        /// Like QueryBF, every read builds a new edit facade through CreateBF and stores it in
        /// _EditBF.
        /// </summary>
        private ArcMarkEditBF EditBF
        {
            get 
            {
                _EditBF = (ArcMarkEditBF)CreateBF();
                return _EditBF; 
            }
        }

        protected override void Initialize(TaskResult result)
        {
            // The ArcType value is added to the result passed in, while the head list and data go
            // to base.TaskResult.
            ArchivesCommon.AddStringToTaskResult(result, "ArcType", "EX16"); 

            // The first set of heads is loaded with an empty query string, the same call
            // GetArcHeads makes when bFirst is "1".
            UFDataSet ds = QueryBF.GetArcHeadsFirst("ArcHeads", "");

            // The old ArcHeads entry is removed before adding so the key is replaced, not added a
            // second time; GetArcHeads repeats this step.
            ArchivesCommon.RemoveItemFromTaskResult(base.TaskResult, "ArcHeads");
            base.TaskResult.Add("ArcHeads", ArchivesCommon.GetRecordSet(ds, "ArcHeads"));

            // The loaded data set becomes the current data, is sent to the screen and is also
            // published under the DATA key.
            _data = ds;
            this.SetDataToResult(ds);
            base.TaskResult.Add("DATA", ds);
        }

        public override object CreateBF()
        {
            // Every edit facade gets the login context before it is returned, so the facade can
            // act for the signed-in user.
            ArcMarkEditBF objArc = new ArcMarkEditBF();
            LoginProductContext.SetContext(objArc);
            return objArc;
        }

        public override object CreateQueryBF()
        {
            ArcMarkQueryBF objArc = new ArcMarkQueryBF();
            LoginProductContext.SetContext(objArc);
            return objArc;
        }

        protected override string GetDetailTablename()
        {
            return "ArcMarkDetail";
        }

        protected override string GetHeaderTableName()
        {
            return "ArcMarkHeader";
        }

        [TaskAttribute("GetArcHeads")]
        public string GetArcHeads()
        {
            // Both task keys are optional and default to an empty string. Only the exact trimmed
            // value "1" selects GetArcHeadsFirst; a missing key or any other value, such as "0" or
            // "true", uses GetArcHeads.
            string bFistString = "";
            if (task.Contains("bFirst"))
            {
                bFistString = task["bFirst"].ToString().Trim();
            }
            string queryString = "";
            if (task.Contains("QueryString"))
            {
                queryString = task["QueryString"].ToString().Trim();
            }

            try
            {
                UFDataSet ds;
                if (bFistString == "1")
                {
                    ds = this.QueryBF.GetArcHeadsFirst("ArcHeads", queryString);
                }
                else
                {
                    ds = this.QueryBF.GetArcHeads("ArcHeads", queryString);
                }

                ArchivesCommon.RemoveItemFromTaskResult(base.TaskResult, "ArcHeads");
                base.TaskResult.Add("ArcHeads", ArchivesCommon.GetRecordSet(ds, "ArcHeads"));

                return "OK";
            }
            catch (UFBizException ufbizex)
            {
                // Errors are put into the task result and "OK" is still returned, so the caller
                // must inspect the result, not the return string, to detect failure.
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ufbizex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        [TaskAttribute("Save")]
        public override string Save()
        {
            UFBizException ufex;
            try
            {
                // Validation runs before the facade save, so a record that fails any check never
                // reaches EditBF.Save.
                CheckSaveValidate(this.CArc); 

                ((IBF)this.EditBF).Save(ref _dataSet);             
                // After the save the screen is refilled from the current data in _data.
                SetDataToResult(_data);             

                return "OK";
            }
            catch (UFBizException bizex)
            {
                ArchivesCommon.AddErrorToTaskResult2(base.TaskResult, bizex);
                return "OK";
            }
            catch (Exception ex)
            {
                ufex = new UFBizException();
                // Four known message keys are passed on as business errors carrying that key. Any
                // other exception, including a NullReferenceException from a missing record,
                // header or code during validation, is wrapped as a system error under the generic
                // Arc_SaveHasError key.
                switch (ex.Message)
                {
                    case "SelsaRo.U8.EX.ArcMark_CodeRepeatedInDB":        //异常信息
                        ufex.AddException("", ex.Message);                    //添加异常，记录到列表里
                        break;
                    case "SelsaRo.U8.EX.ArcMark_HasNoThisOne":            //异常信息
                        ufex.AddException("", ex.Message);                    //添加异常，记录到列表里
                        break;
                    case "SelsaRo.U8.EX.ArcMark_HasChanged":              //异常信息
                        ufex.AddException("", ex.Message);                    //添加异常，记录到列表里
                        break;
                    case "SelsaRo.U8.EX.ArcMark_CodeCanNotNull":
                        ufex.AddException("", ex.Message);
                        break;
 
                    default:                                    //未定义异常信息
                        ufex.AddSysException(ex, "", "SelsaRo.U8.EX.Arc_SaveHasError");//添加异常，记录到列表里
                        break;
                }

                ArchivesCommon.AddErrorToTaskResult2(base.TaskResult, ufex);
                return "OK";
            }
        }

        [TaskAttribute("Create")]
        public override string Create()
        {
            try
            {
                // The facade's new, empty record replaces the current data, so later Save,
                // AddDetail and property-change tasks work on it.
                _data = ((IBF)EditBF).Create();                            //create调用，返回creat后的数据集

                SetDataToResult(_data);

                return "OK";
            }
            catch (UFBizException ufex)                                //捕获业务异常，以便前台页面显示异常相关信息
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ufex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        [TaskAttribute("Delete")]
        public override string Delete()
        {
            string arcID;
            string ufts;
            UFBizException ufex;
            try
            {
                // SelectedArcID is read without a Contains check, unlike the optional keys in
                // GetArcHeads. The header's ufts value comes from the current record, so that
                // record must be loaded before Delete runs.
                arcID = task["SelectedArcID"].ToString();
                ufts = this.CArc.arcMarkHeader.ufts;               
                EditBF.DeleteArchive(arcID, ufts);

                SetDataToResult(_data);

                return "OK";
            }
            catch (Exception ex)
            {
                // One catch handles every exception, business ones included. Only the HasNoThisOne
                // and HasChanged messages keep their own key; anything else becomes a system error
                // under Arc_SaveHasError, and Delete is the only task here that then returns
                // "Error".
                ufex = new UFBizException();
                switch (ex.Message)
                {
                    case "SelsaRo.U8.EX.ArcMark_HasNoThisOne":
                        ufex.AddException("", ex.Message);
                        break;
                    case "SelsaRo.U8.EX.ArcMark_HasChanged":
                        ufex.AddException("", ex.Message);
                        break;

                    default:
                        ufex.AddSysException(ex, "", "SelsaRo.U8.EX.Arc_SaveHasError");
                        break;
                }

                ArchivesCommon.AddErrorToTaskResult2(base.TaskResult, ufex);

                return "Error";
            }

        }

        [TaskAttribute("Modify")]
        public override string Modify()
        {
            try
            {
                UFDataSet ds;
                // SelectedArcID is read without a Contains check, so the task must supply it.
                string ArcID = task["SelectedArcID"].ToString();
                // SelectedArcID must be an integer string, or Convert.ToInt32 throws and the error
                // is reported as a system error.
                // The selected record is fetched, passed to Modify and kept as the controller's data.
                // The screen is then filled from a separate load of the selected record.
                ds = ((IQueryBF)QueryBF).GetData(Convert.ToInt32(ArcID));
                ((IBF)this.EditBF).Modify(ref ds);
                _data = ds;
                UFDataSet dsClone = ((IQueryBF)QueryBF).GetData(Convert.ToInt32(ArcID));

                this.SetDataToResult(dsClone);
                return "OK";
            }
            catch (UFBizException ufex)                                //捕获业务异常，以便前台页面显示异常相关信息
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ufex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        [TaskAttribute("GetData")]
        public string GetData()
        {
            try
            {
                // bCancel is optional and only the trimmed value "1" selects GetDatabCancle. The
                // id key is required and must be an integer string for Convert.ToInt32.
                string bCancle = "";
                if (task.Contains("bCancel"))
                {
                    bCancle = task["bCancel"].ToString().Trim();
                }
                string arcID = task["id"].ToString();
                UFDataSet ds;
                if (bCancle == "1")
                {
                    ds = QueryBF.GetDatabCancle(Convert.ToInt32(arcID));
                }
                else
                {
                    ds = ((IQueryBF)QueryBF).GetData(Convert.ToInt32(arcID));
                }
                // The loaded record becomes the current data and is both sent to the screen and
                // published under DATA.
                _data = ds;
                this.SetDataToResult(ds);
                base.TaskResult.Add("DATA", ds);

                return "OK";
            }
            catch (UFBizException ufex)                                //捕获业务异常，以便前台页面显示异常相关信息
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ufex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        [TaskAttribute("Exit")]
        public string Exit()
        {
            // Exit is called on a freshly built query facade. There is no try block here, so any
            // exception reaches the caller instead of the task result.
            QueryBF.Exit();
            return "OK";
        }

        [TaskAttribute("AddDetail")]
        public string AddDetail()
        {
            try
            {
                //生成子表Guid
                ArcMark ufa = this.CArc;
                // The number returned by AddDetail minus one is used as a zero-based index into
                // PrimaryView; for example a return of 3 makes row 2, the third row.
                int row = this.EditBF.AddDetail(ref ufa) - 1;

                ChangedItems ci = new ChangedItems();


                // The facade takes the record by reference and may hand back another object, so it
                // is stored in _data before CArc reads the new row.
                _data = ufa;
                // Four values of the new row, guids, autoid, id and irowno, are each copied as a
                // string into a changed item in section ArcMarkDetail, so the screen receives the
                // values the facade filled in.
                string Guid = this.CArc.arcMarkDetail.PrimaryView[row]["guids"].ToString();
                FieldInfo mFieldInfo = new FieldInfo();                                         //定义字段变更信息类

                mFieldInfo.Section = "ArcMarkDetail";                                                //设置字段所属Section
                mFieldInfo.FieldName = "guids";                                                 //设置变更字段名称
                mFieldInfo.FieldValue = Guid;                                                 //设置变更字段值
                AChangedItem cItem = new AChangedItem(mFieldInfo);                              //定义变更项
                ci.Add(cItem);                                                                  //添加变更项
                
                string autoid = this.CArc.arcMarkDetail.PrimaryView[row]["autoid"].ToString();
                FieldInfo mFieldInfo2 = new FieldInfo();                                         //定义字段变更信息类

                mFieldInfo2.Section = "ArcMarkDetail";                                                //设置字段所属Section
                mFieldInfo2.FieldName = "autoid";                                                 //设置变更字段名称
                mFieldInfo2.FieldValue = autoid;                                                 //设置变更字段值
                AChangedItem cItem2 = new AChangedItem(mFieldInfo2);                              //定义变更项
                ci.Add(cItem2);                                                                  //添加变更项

                string id = this.CArc.arcMarkDetail.PrimaryView[row]["id"].ToString();
                FieldInfo mFieldInfo3 = new FieldInfo();                                         //定义字段变更信息类

                mFieldInfo3.Section = "ArcMarkDetail";                                                //设置字段所属Section
                mFieldInfo3.FieldName = "id";                                                 //设置变更字段名称
                mFieldInfo3.FieldValue = id;                                                 //设置变更字段值
                AChangedItem cItem3 = new AChangedItem(mFieldInfo3);                              //定义变更项
                ci.Add(cItem3);                                                                  //添加变更项


                string irowno = this.CArc.arcMarkDetail.PrimaryView[row]["irowno"].ToString();
                FieldInfo mFieldInfo4 = new FieldInfo();                                         //定义字段变更信息类

                mFieldInfo4.Section = "ArcMarkDetail";                                                //设置字段所属Section
                mFieldInfo4.FieldName = "irowno";                                                 //设置变更字段名称
                mFieldInfo4.FieldValue = irowno;                                                 //设置变更字段值
                AChangedItem cItem4 = new AChangedItem(mFieldInfo4);                             

                ci.Add(cItem4);  
                 
                // Row is sent back as the zero-based index computed above.
                base.TaskResult.Add("Row", row);
                base.TaskResult.Add("ChangedItems", ci);
                return "OK";
            }
            catch (UFBizException ufex)                                //捕获业务异常，以便前台页面显示异常相关信息
            {
                ArchivesCommon.AddErrorToTaskResult(base.TaskResult, ufex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        [TaskAttribute("RemoveDetail")]
        public virtual string RemoveDetail()
        {
            try
            {
                // Row is passed to the facade exactly as received; the facade decides how it is
                // counted.
                int row = Convert.ToInt32(task["Row"]);

                ArcMark ufa = this.CArc;
                EditBF.RemoveDetail(ref ufa, row);
                // The record returned by reference is stored back before the remaining rows are
                // read.
                CArc = ufa;

                ChangedItems ci = new ChangedItems();

                // One changed item is made for each remaining row, with the row index as a string
                // for FieldName and that row's irowno as an int for FieldValue. For example, with
                // two rows left whose irowno are 1 and 2, the items are "0" = 1 and "1" = 2.
                for (int i = 0; i < this.CArc.arcMarkDetail.PrimaryView.Count; i++)
                {
                    int irowno = Convert.ToInt32(this.CArc.arcMarkDetail.PrimaryView[i]["irowno"]);
                    FieldInfo mFieldInfo = new FieldInfo();                                         //定义字段变更信息类

                    mFieldInfo.Section = "ArcMarkDetail";                                                //设置字段所属Section
                    mFieldInfo.FieldName = Convert.ToString(i);                                                 //设置变更字段名称
                    mFieldInfo.FieldValue = irowno;                                                 //设置变更字段值
                    AChangedItem cItem = new AChangedItem(mFieldInfo);                              //定义变更项
                    ci.Add(cItem);                                                                  //添加变更项 
                }
                base.TaskResult.Add("ChangedItems", ci);
                return "OK";
            }
            catch (UFBizException ufex)                                //捕获业务异常，以便前台页面显示异常相关信息
            {
                ArchivesCommon.AddErrorToTaskResult2(base.TaskResult, ufex);
                return "OK";
            }

            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        [TaskAttribute("HeaderPropertyChanged")]
        public string HeaderPropertyChanged()
        {
            try
            {
                // PName and PValue are required. Only Exception is caught here, so a business
                // error is also reported through the system error path.
                string PName = task["PName"].ToString();
                object PValue = task["PValue"];

                CArcHeaderValueChange(PName, PValue);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        [TaskAttribute("DetailPropertyChanged")]
        public string DetailPropertyChanged()
        {
            try
            {
                string PName = task["PName"].ToString();
                string RowGuid = task["RowGuid"].ToString();
                object PValue = task["PValue"];
                // Row is treated as one-based here: CArcDetailValueChange writes PrimaryView[Row -
                // 1], so Row 1 edits the first detail row.
                int Row = Convert.ToInt32(task["Row"]); 

                CArcDetailValueChange(Row, RowGuid, PName, PValue);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(base.TaskResult, ex);
                return "OK";
            }
        }

        #region 用于档案表头内容变化，调用对应的方法
        /// <summary>
        /// Only cmarkcode is applied and any other PName is ignored without error. The (string)
        /// cast throws InvalidCastException for a non-string value, which HeaderPropertyChanged
        /// reports as a system error.
        /// </summary>
        private void CArcHeaderValueChange(string PName, object PValue)
        {
            switch (PName)
            {
                case "cmarkcode":                        //档案编码
                    CArc.arcMarkHeader.cmarkcode = (string)PValue;
                    break;
            }
        }

        /// <summary>
        /// Only context is applied, and any other PName is ignored. Convert.ToString turns a null
        /// PValue into an empty string, which CheckSaveValidate later rejects as an empty remark.
        /// </summary>
        private void CArcDetailValueChange(int Row, string RowGuid, string PName, object PValue)
        {
            switch (PName)
            {
                case "context":                        //备注
                    CArc.arcMarkDetail.PrimaryView[Row - 1]["context"] = Convert.ToString(PValue);
                    break;
            }
        }
        #endregion

        #region 数据校验
        /// <summary>
        /// Every check adds to one exception and it is raised once at the end, so a single save
        /// reports all failures together. The code counts after trimming, so "  AB  " passes as
        /// "AB", while 31 characters fail with CodeTooLong.
        /// </summary>
        private void CheckSaveValidate(ArcMark mArc)
        {
            UFBizException mException;
            mException = new UFBizException();

            #region 单据编码
            if (mArc.arcMarkHeader.cmarkcode.Trim() == "")
            {
                mException.AddException("", "SelsaRo.U8.EX.ArcMark_CodeCanNotNull");
            }

            if (mArc.arcMarkHeader.cmarkcode.Trim().Length > 30)
            {
                mException.AddException("", "SelsaRo.U8.EX.ArcMark_CodeTooLong");
            }

            #endregion

            #region 单据明细
            // A record needs at least one detail row; with none, the loop below does nothing and
            // only DetailCannotNull is reported.
            if (mArc.arcMarkDetail.PrimaryView.Count < 1)
            {
                mException.AddException("", "SelsaRo.U8.EX.ArcMark_DetailCannotNull");
            }

            for (int i = 0; i < mArc.arcMarkDetail.PrimaryView.Count; i++)
            {

                #region 备注
                // Each remark must be 1 to 255 characters after trimming. A failure is added as an
                // inner exception whose arguments carry the one-based row number and whose last
                // value is the zero-based index; for the third row that is "3" and 2.
                if (mArc.arcMarkDetail[i].context.Trim().Length > 255)
                {
                    mException.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.ArcMark_RemarkTooLong", new string[] { "x", Convert.ToString(i + 1) }, "", "", i));
                }

                if (mArc.arcMarkDetail[i].context.Trim().Length < 1)
                {
                    mException.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.ArcMark_RemarkCanNotNull", new string[] { "x", Convert.ToString(i + 1) }, "", "", i));
                }
                #endregion

            }
            #endregion

            // Raise is called only when at least one error or inner exception was collected;
            // otherwise Save goes on.
            if (mException.Errors.Count > 0 || mException.InnerUFBizExceptions.Count > 0)
            {
                mException.Raise();
            }
        }

        #region 单据编码是否有非法字符
        /// <summary>
        /// Returns true at the first character outside ASCII letters, digits and underscore; for
        /// example "A-1" returns true on "-". An empty code has no characters to test and returns
        /// false.
        /// </summary>
        private bool ArcMarkCodeHasIllegalChar(string mCode)
        {
            foreach (char c in mCode)
                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_".IndexOf(c) < 0)
                    return true;
            return false;
        }
        #endregion

        #region 用于检查编码是否重复
        private bool CheckCodeRepeated(string CCode, string CGuid)
        {
            return false;
        }
        #endregion

        #endregion
    }
}
