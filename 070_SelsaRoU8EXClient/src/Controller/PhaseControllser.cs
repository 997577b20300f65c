/*
 * Maintains a list of phases in the detail table "Phase", plus a "PhaseToVouchs" table that links
 * each phase row, by its guid, to the vouchers picked as its previous-process vouchers. The
 * reference picker sends its selection to BeforeMultiReturnData. That method rewrites the link
 * rows and the comma-joined "cprocedurevouchs" text. SetDataToResult rebuilds that text from the
 * link rows before the detail is sent out. Refresh, Cancel, AddDetail and RemoveDetail detach the
 * detail column handlers around each facade call and reattach them in finally, so facade edits
 * skip validation. While attached, the handlers reject a voucher chosen twice and any hand-typed
 * "cprocedurevouchs" text that differs from the link rows.
 */
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using System;
using System.Collections.Generic;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Collections;
using SelsaRo.U8.EX.Common.ChangedItems;
using SelsaRo.U8.EX.Client.Utils;
using System.Data;
using ADODB;
using System.Text;
using SelsaRo.U8.EX.Client;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.Reference;


namespace SelsaRo.U8.EX.Client.Controller
{
    public class PhaseControllser : CommonVoucherControllerBase
    {
        /// <summary>
        /// Lazily built by the ReferenceFields getter and reused after that.
        /// </summary>
        protected FieldInfoList _referenceFields;
        public PhaseControllser() : base() //引用其基类的构造函数
        {
            // The handlers are created once here and kept in fields, so BindingEvents and
            // UnBindingEvents add and remove the same delegate instances.
            this.detailColumnChanged = new SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventHandler(OnDetailColumnChanged);
            this.detailColumnChanging = new SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventHandler(OnDetailColumnChanging);
        }

        SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventHandler detailColumnChanged;
        SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventHandler detailColumnChanging;

        protected override Hashtable GetNumCheckFields()
        {
            Hashtable ht = new Hashtable();
            // Registers "imenuid" for the base class's numeric check under
            // NumControlType.NoSmallZero.
            ht.Add("imenuid", NumControlType.NoSmallZero);
            return ht;
        }

        protected override void AfterModify()
        {
            // After a modify, the whole data set is passed to NotifyEditCellChange.
            NotifyEditCellChange(_data);
        }

        #region 适配器

        protected override string GetHeaderTableName()
        {
            // The phase screen has no header table. SetDataToResult sends an empty header string
            // for the same reason.
            return string.Empty;
        }

        protected override string GetDetailTablename()
        {
            return "Phase";
        }

        protected string GetPhaseToVouchsTablename()
        {
            return "PhaseToVouchs";
        }
        #endregion

        #region 基本的BF操作

        public override object CreateBF()
        {
            PhaseBF bf = new PhaseBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        public override object CreateQueryBF()
        {
            PhaseQueryBF bf = new PhaseQueryBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }
        #endregion

        protected override void _refer_SetExtentedFilter(SetExtentedFilterArg e)
        {
            if (e.archiveName == "vqd_voucherdatasource")
            {
                // The phase row being edited is found by the referenced field's row index. Its
                // guid is embedded in a SQL literal with single quotes doubled.
                string guid = _data.Tables[GetDetailTablename()].PrimaryView[e.fieldInfo.Row]["guid"].ToString();
                if (e.fieldInfo.FieldName == "vouchname")
                {
                    // The voucher-name picker hides vouchers linked to any other phase, in either
                    // the link table or the phase table, but keeps those linked to this phase's
                    // guid. It also hides the guids from _getCurrentProduceVoudhs and report codes
                    // whose csystemid is 'IM', where a null csystemid counts as 'EX'.
                    e.extentedFilter = @" guid not in(select isnull(vouchguid,'') from (select guid , vouchguid  from ex_process_phasetovouchs  union  select guid , vouchguid  from ex_process_phase ) t where guid <>'"
                    + guid.Replace("'", "''") + @"' ) and guid not in (" + this._getCurrentProduceVoudhs(e.fieldInfo.Row, guid) + @")  and code not in (select code from vqd_rpt_report where isnull(csystemid,'EX') ='IM') ";
                }
                if (e.fieldInfo.FieldName == "cprocedurevouchs")
                {
                    // Applies the same exclusions to the previous-process picker, except that this
                    // row's own vouchguid is excluded through _getCurrenVouch.
                    e.extentedFilter = @" guid not in(select isnull(vouchguid,'') from (select guid , vouchguid  from ex_process_phasetovouchs  union  select guid , vouchguid  from ex_process_phase ) t where guid <>'"
                    + guid.Replace("'", "''") + @"')  and guid not in (" + this._getCurrenVouch(e.fieldInfo.Row, guid) + @")  and code not in (select code from vqd_rpt_report where isnull(csystemid,'EX') ='IM') ";
                }
                if (e.fieldInfo.FieldName == "crelatevouchs")
                {
                    // The related-voucher picker only removes report codes whose csystemid is
                    // 'IM'.
                    e.extentedFilter = @" code not in (select code from vqd_rpt_report where isnull(csystemid,'EX') ='IM')  ";
                }

            }
            else
            {
                // Reference archives other than vqd_voucherdatasource keep the base filter
                // behaviour.
                base._refer_SetExtentedFilter(e);
            }
        }

        /// <summary>
        /// Collects, in quotes, the vouchguid of each link row whose guid matches the phase guid,
        /// skipping link rows whose guid equals this phase row's vouchguid. All comparisons ignore
        /// case.
        /// </summary>
        private string _getCurrentProduceVoudhs(int r, string guid)
        {
            StringBuilder sb = new StringBuilder(string.Empty);
            string vouchguid = _data.Tables[this.GetDetailTablename()].PrimaryView[r]["vouchguid"].ToString();
            foreach (UFDataRowView undist in _data.Tables[GetPhaseToVouchsTablename()].PrimaryView)
            {
                if (undist["guid"].ToString().ToLower() == guid.ToLower()
                    && vouchguid.ToLower() != undist["guid"].ToString().ToLower())
                {
                    sb.Append("'");
                    sb.Append(undist["vouchguid"].ToString().Replace("'", "''"));
                    sb.Append("'");
                    sb.Append(",");
                }
            }
            string re = sb.ToString();
            // Drops the trailing comma, so "'a','b'," becomes "'a','b'". An empty result becomes
            // "''", which keeps the SQL "not in (...)" valid.
            if (re.Length > 0)
            {
                re = re.Substring(0, re.Length - 1);
            }
            else
            {
                re = "''";
            }
            return re;

        }

        private string _getCurrenVouch(int r, string guid)
        {
            // Quotes the row's vouchguid for use in "not in (...)". An empty value becomes "''",
            // so the clause stays valid.
            string re = _data.Tables[this.GetDetailTablename()].PrimaryView[r]["vouchguid"].ToString();
            if (re.Length > 0)
            {
                re = "'" + re.Replace("'", "''") + "'";
            }
            else
            {
                re = "''";
            }
            return re;
        }
        /// <summary>
        /// 预处理单元格状态
        /// </summary>
        protected override void PreSetCellState()
        {
            // Phase codes are always read-only. Rows flagged bsystem also lock their name, voucher
            // code and cstarted cells.
            foreach (UFDataRowView drv in _data.Tables[GetDetailTablename()].PrimaryView)
            {
                drv.SetCellEditState("cphasecode", CellEditState.Readonly);
                // bool.Parse accepts only "True" or "False" in any casing, so any other non-null
                // text in bsystem throws here.
                if (drv["bsystem"] != DBNull.Value && bool.Parse(drv["bsystem"].ToString()))
                {
                    drv.SetCellEditState("cphasename", CellEditState.Readonly);
                    drv.SetCellEditState("vouchcode", CellEditState.Readonly);
                    drv.SetCellEditState("cstarted", CellEditState.Readonly);
                }
            }
        }

        protected override void GetCellEditState(string section, int row, string columnname, ref SelsaRo.U8.Framework.DataModel.CellEditState state)
        {
            // Both branches assign Readonly, so every detail column reports read-only through this
            // method, whatever its name.
            switch (columnname)
            {
                case "cprocedurevouchs":
                case "crelatevouchs":
                    state = CellEditState.Readonly;
                    break;
                default:
                    state = CellEditState.Readonly;
                    break;
            }
        }

        /// <summary>
        /// 单据之间的参照界面字段
        /// </summary>
        protected override SelsaRo.U8.EX.Common.ChangedItems.FieldInfoList ReferenceFields
        {
            get
            {
                // Built only on first access. Every later call returns the same list of the two
                // Phase fields, vouchcode and vouchname.
                if (null == _referenceFields)
                {
                    _referenceFields = new FieldInfoList();
                    _referenceFields.Add(new FieldInfo("Phase", "vouchcode"));
                    _referenceFields.Add(new FieldInfo("Phase", "vouchname"));
                }
                return _referenceFields;
            }
        }

        protected override void BeforeMultiReturnData(SelsaRo.U8.EX.Framework.Reference.IReturnData dataSource, UFDataSet vdo, FieldInfo f)
        {
            // Previous-process vouchers are stored both as link rows and as text. Related vouchers
            // are stored only as text in their column.
            if (f.FieldName == "cprocedurevouchs") // 前工序单据。
            {
                SetPhaseVouchs(dataSource, f);
            }
            else if (f.FieldName == "crelatevouchs") // 关联单据
            {
                this.SetRelateVouchs(dataSource, f);
            }
            // The returned reference rows are cleared in every case, including fields other than
            // these two.
            ClearReturnData(dataSource);
        }

        private void SetRelateVouchs(SelsaRo.U8.EX.Framework.Reference.IReturnData dataSource, FieldInfo f)
        {
            // The field value and the column both get the comma-joined names of the returned rows.
            f.FieldValue = this.GetReturnString(dataSource);
            _data.Tables[GetDetailTablename()].PrimaryView[f.Row]["crelatevouchs"] = f.FieldValueAsString;
        }

        private void DeleteProduceVouchs(string guid)
        {
            // The loop runs backwards, so if a deleted row drops out of the view, the indices of
            // rows not yet visited stay valid.
            for (int i = _data.Tables[GetPhaseToVouchsTablename()].PrimaryView.Count - 1; i >= 0; i--)
            {
                if (guid.ToLower() == _data.Tables[GetPhaseToVouchsTablename()].PrimaryView[i]["guid"].ToString().ToLower())
                {
                    _data.Tables[GetPhaseToVouchsTablename()].PrimaryView[i].Delete();
                }
            }
        }
        /// <summary>
        /// 设置前工序单据值
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="f"></param>
        private void SetPhaseVouchs(SelsaRo.U8.EX.Framework.Reference.IReturnData dataSource, FieldInfo f)
        {
            string guid = _data.Tables[GetDetailTablename()].PrimaryView[f.Row]["guid"].ToString();
            // Existing link rows for this phase are removed first, so a new selection replaces the
            // old one instead of adding to it.
            this.DeleteProduceVouchs(guid);
            for (int i = 0; i < dataSource.GetRowCount(); i++)
            {

                UFDataRowView rv = _data.Tables[GetPhaseToVouchsTablename()].PrimaryView.AddNew();
                rv["guid"] = guid;
                // Each link row gets its own new guids key. The phase's guid stays in "guid" as
                // the link back to the phase row.
                rv["guids"] = Guid.NewGuid().ToString();
                rv["vouchguid"] = dataSource.GetItem(i, "guid").ToString();
                // Throws when any Phase row already holds this vouchguid. Rows added earlier in
                // this loop stay in the table.
                this.CheckVouchUnique(GetDetailTablename(), rv["vouchguid"]);
                rv["vouchcode"] = dataSource.GetItem(i, "name").ToString();
                rv.EndEdit();
            }
            // The link rows are written before the text. If the changing handler is attached, its
            // comparison with GetReturnString(row) then sees the new rows and lets this value
            // through.
            f.FieldValue = GetReturnString(dataSource);
            _data.Tables[this.GetDetailTablename()].PrimaryView[f.Row]["cprocedurevouchs"] = f.FieldValueAsString;
        }

        /// <summary>
        /// 如果有返回出单据值，则返回字符串
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        private string GetReturnString(SelsaRo.U8.EX.Framework.Reference.IReturnData dataSource)
        {
            StringBuilder res = new StringBuilder();
            // Joins the "name" of every returned row with commas, so "A" and "B" become "A,B".
            // Zero rows give an empty string.
            for (int i = 0; i < dataSource.GetRowCount(); i++)
            {
                res.Append(dataSource.GetItem(i, "name").ToString());
                res.Append(",");
            }
            if (res.Length > 0)
            {
                res = res.Remove(res.Length - 1, 1);
            }
            return res.ToString();

        }

        /// <summary>
        ///  从表体中获取字符串
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private string GetReturnString(int row)
        {
            StringBuilder res = new StringBuilder();
            foreach (UFDataRowView drv in _data.Tables[GetPhaseToVouchsTablename()].PrimaryView)
            {
                // Matches link rows to the phase row by guid, ignoring case, and joins their
                // voucher codes in view order. For example, two link rows with codes "V1" and "V2"
                // give "V1,V2".
                if (_data.Tables[GetDetailTablename()].PrimaryView[row]["guid"].ToString().ToLower() == drv["guid"].ToString().ToLower())
                {
                    res.Append(drv["vouchcode"].ToString());
                    res.Append(",");
                }
            }
            if (res.Length > 0)
            {
                res = res.Remove(res.Length - 1, 1);
            }
            return res.ToString();
        }

        private void ClearReturnData(SelsaRo.U8.EX.Framework.Reference.IReturnData dataSource)
        {
            dataSource.Clear();
        }

        protected override void DetailPropertyChanged(SelsaRo.U8.EX.Common.Args.DetailPropertyChangedArgs arg)
        {
        }

        protected override void SetDataToResult(UFDataSet data)
        {
            string header = string.Empty;
            string detail = string.Empty;
            // The display text of every phase row is rebuilt from the link table, so it always
            // matches the link rows.
            for (int i = 0; i < _data.Tables[this.GetDetailTablename()].PrimaryView.Count; i++)
            {
                // These cells are read from and written to _data, not the data parameter.
                _data.Tables[this.GetDetailTablename()].PrimaryView[i]["cprocedurevouchs"] = GetReturnString(i);
            }
            // Accepting the cell changes keeps the rebuilt text from being treated as pending
            // edits.
            _data.AcceptChangeCells();
            if (null != data && null != data.Tables[this.GetDetailTablename()])
            {
                // The detail XML is produced only when the given data set exists and has a Phase
                // table. Otherwise an empty string is sent.
                detail = ConvertDataForDisplay(data.Tables[GetDetailTablename()]);
            }
            this.TaskResult.Add("HEADERXML", header);
            this.TaskResult.Add("DETAILXML", detail);
        }


        /// <summary>
        /// 本地化表头到界面
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetLocalData")]
        public string GetLocalData()
        {
            SetDataToResult(_data);

            return STR_OK;
        }
        #region 单据上的基本处理流程响应
        /// <summary>
        /// 刷新
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Refresh")]
        public override string Refresh()
        {
            try
            {
                // The data is loaded with handlers detached, so loading fires none of the detail
                // change checks. The finally block reattaches them even when GetData throws.
                IQueryBF bf = GetQueryBF();

                this.UnBindingEvents();
                try
                {
                    _data = bf.GetData(0);
                }
                finally
                {
                    BindingEvents();
                }

                SetDataToResult(_data);
                return STR_OK;
            }
            catch (UFBizException bize)
            {
                this.TaskResult.AddError("ERROR", bize.Message);
                return STR_OK;
            }
            catch (Exception e)
            {
                // Errors that are not business exceptions are wrapped in a refresh-failure
                // business exception, so only its message goes to the task result.
                UFBizException bize = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", string.Empty, "SelsaRo.U8.EX.Common.RefreshFail", e);
                this.TaskResult.AddError("ERROR", bize.Message);
                return STR_OK;
            }
        }

        /// <summary>
        /// 取消单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Cancel")]
        public override string Cancel()
        {
            try
            {
                // Local edits are rejected first. Then the facade's Cancel works on _dataSet with
                // handlers detached.
                this._data.RejectChanges();
                ICommonVoucherBF commonbf = CreateBF() as ICommonVoucherBF;
                this.UnBindingEvents();
                try
                {
                    commonbf.Cancel(ref this._dataSet);
                }
                finally
                {
                    BindingEvents();
                }
                // After a cancel the voucher is back in browse mode, and the detail is sent out
                // again from _data.
                this.status = VoucherStatus.Browse;
                SetDataToResult(_data);
                this.status = VoucherStatus.Browse;
                return STR_OK;
            }
            catch (UFBizException bize)
            {
                this.TaskResult.AddError("ERROR", bize.Message);
                return STR_OK;
            }
            catch (Exception ex)
            {
                UFBizException bize = new UFBizException(BaseModuleConst.ERRORRESOURCEFILEID, string.Empty, BaseModuleConst.MODIFYFAIL, ex);
                this.TaskResult.AddError("ERROR", bize.Message);
                return STR_OK;
            }
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("AddDetail")]
        public override string AddDetail()
        {
            try
            {
                ICommonVoucherBF commonbf = CreateBF() as ICommonVoucherBF;
                this.UnBindingEvents();
                try
                {
                    commonbf.AddDetail(ref this._dataSet);
                }
                finally
                {
                    this.BindingEvents();
                }
                // After the facade adds a row, the detail table is marked changed, a recorder
                // snapshot is taken and the status switches to Add.
                this.NotifyCellChange(this._data.Tables[this.GetDetailTablename()]);
                recorder.Record();
                this.status = VoucherStatus.Add;
                return STR_OK;
            }
            catch (UFBizException bex)
            {
                // Every failure branch undoes through the recorder first, so a half-added row does
                // not stay in the data.
                this.Undo();
                this.SetErrorToTaskResult(bex);
                return STR_OK;
            }
            catch (ApplicationException exa)
            {
                this.Undo();
                this.WriteErrorLog(exa);
                this.SetErrorToTaskResult(new UFBizException(BaseModuleConst.ERRORRESOURCEFILEID, string.Empty, BaseModuleConst.ADD_DETAIL_FAIL, exa));
                return STR_OK;
            }
            catch (Exception ex)
            {
                this.Undo();
                this.WriteFatalLog(ex);
                this.SetErrorToTaskResult(new UFBizException(BaseModuleConst.ERRORRESOURCEFILEID, string.Empty, BaseModuleConst.ADD_DETAIL_FAIL, ex));
                return STR_OK;
            }
        }

        /// <summary>
        /// 删除单据明细行
        /// </summary>
        [TaskAttribute("RemoveDetail")]
        public override string RemoveDetail()
        {
            try
            {
                // The row index comes from the task's "ROW" entry. If that entry is not a boxed
                // int, the cast throws and the general catch reports it as a remove failure.
                int row = (int)((NamedValue)this.Task)["ROW"];

                ICommonVoucherBF commonbf = CreateBF() as ICommonVoucherBF;
                this.UnBindingEvents();
                try
                {
                    commonbf.RemoveDetail(ref this._dataSet, row);
                }
                finally
                {
                    this.BindingEvents();
                }
                return STR_OK;
            }
            catch (UFBizException bex)
            {
                this.SetErrorToTaskResult(bex);
                return STR_OK;
            }
            catch (Exception ex)
            {
                this.WriteFatalLog(ex);
                this.SetErrorToTaskResult(new UFBizException(BaseModuleConst.ERRORRESOURCEFILEID, string.Empty, BaseModuleConst.REMOVE_DETAIL_FAIL, ex));
                return STR_OK;
            }
        }
        #endregion
        #region 事件管理
        protected override void BindingEvents()
        {
            // Detaching first means repeated binding never attaches a handler twice.
            this.UnBindingEvents();
            // The handlers are attached only when detailTable exists. The base binding runs either
            // way.
            if (null != this.detailTable)
            {
                this.detailTable.ColumnChanged += detailColumnChanged;
                this.detailTable.ColumnChanging += detailColumnChanging;
            }
            base.BindingEvents();
        }

        protected override void UnBindingEvents()
        {
            if (null != this.detailTable)
            {
                this.detailTable.ColumnChanged -= detailColumnChanged;
                this.detailTable.ColumnChanging -= detailColumnChanging;
            }
            base.UnBindingEvents();
        }

        protected virtual void OnDetailColumnChanged(object sender, SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventArgs e)
        {
            // Changes made while the recorder is undoing skip all checks, so restoring old values
            // cannot throw.
            if (recorder.Undoing)
                return;
            if (e.ColumnName == "cphasecode" || e.ColumnName == "cphasename" || e.ColumnName == "imenuid")
            {
                // For code, name and menu id edits, the view row index is looked up. CheckRowNo
                // runs only when the row is found, meaning a non-negative index.
                int row = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
                if (row >= 0)
                {
                    CommonRule.CheckRowNo(this._data.Tables[GetDetailTablename()], row, e.ColumnName);
                }
            }
            if (e.ColumnName == "vouchguid")
            {
                // Throws when the proposed voucher guid is already used in the link table.
                this.CheckVouchUnique(GetPhaseToVouchsTablename(), e.ProposedValue);
            }
            if (e.ColumnName == "cprocedurevouchs")
            {
                // Clearing the previous-process text, either to null or to an empty string, also
                // deletes that phase's link rows, so the two stay in step.
                if (e.ProposedValue == DBNull.Value || e.ProposedValue.ToString() == string.Empty)
                {
                    DeleteProduceVouchs(e.Row["guid"].ToString());
                }
            }
        }

        protected virtual void OnDetailColumnChanging(object sender, SelsaRo.U8.Framework.DataModel.UFDataColumnChangeEventArgs e)
        {
            if (recorder.Undoing)
                return;
            // Null proposals pass without any check, which lets cells be cleared.
            if (null == e.ProposedValue || e.ProposedValue is System.DBNull)
                return;
            // Runs the negativity check for this column before the value is stored.
            CheckBodyNegative(GetDetailTablename(), e.ColumnName, e.ProposedValue);
            int row = GetRowIndex(detailTable, e.Row, VoucherSectionType.Detail);
            if (e.ColumnName == "cprocedurevouchs")
            {
                if (e.ProposedValue is DBNull || e.ProposedValue == null || e.ProposedValue.ToString() == string.Empty)
                {
                    return;
                }

                // Non-empty text is accepted only if it equals the text rebuilt from this row's
                // link rows, so the column can change only through the reference picker path. For
                // example, with links "V1" and "V2", only "V1,V2" is allowed.
                if (e.ProposedValue.ToString() != GetReturnString(row))
                {
                    throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Process.ProduceVouch");
                }
            }
        }

        /// <summary>
        /// 检查同一引用单据只能选择一次
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="v"></param>
        private void CheckVouchUnique(string tablename, object v)
        {
            // A match anywhere in the table's view fails the selection.
            if (VouchExist(_data.Tables[tablename], "vouchguid", v))
            {
                throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Process.CanSelectSameVouch");
            }

        }

        /// <summary>
        /// 指定的单据是否存在
        /// </summary>
        /// <param name="table"></param>
        /// <param name="columnname"></param>
        /// <returns></returns>
        bool VouchExist(UFDataTable table, string columnname, object v)
        {
            // Null, DBNull and empty values never count as existing, so blank guids never trigger
            // the duplicate error.
            if (v == DBNull.Value || v == null || v.ToString() == string.Empty)
            {
                return false;
            }
            foreach (UFDataRowView rv in table.PrimaryView)
            {
                // Compares text without regard to case and returns on the first matching row.
                if (rv[columnname].ToString().ToLower() == v.ToString().ToLower())
                {
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
