/*
 * Manages one process route document, made of a header and detail rows held in a Process data set,
 * on top of a ProcessDefinePersist. Create loads a new document and fills its identity and enabled
 * state, and Modify sets which header and row cells can be edited from what the persist layer
 * reports about orders and executed phases. AddDetail and RemoveDetail change the rows, and Save
 * runs the null and validity checks before writing and storing back the data set the persist layer
 * returns. Delete is refused when the persist layer says the route cannot be deleted. Every member
 * that touches header or detail needs _data to be set first, through Create or the data setter.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 工艺路线定义业务对象
    /// </summary>
    public class ProcessDefineBO : VoucherBOBase, IVoucherBO, IBO
    {
        /// <summary>
        /// 工艺路线定义持久对象
        /// </summary>
        private ProcessDefinePersist _persist;
        /// <summary>
        /// 工艺路线定义数据对象
        /// </summary>
        private Process _data;
        /// <summary>
        /// 主表必输字段
        /// </summary>
        private ArrayList _headerNotNullFields;
        /// <summary>
        /// 表体必输字段
        /// </summary>
        private ArrayList _detailNotNullFields;

        public ProcessDefineBO(LoginService login) : base(login) { }
        /// <summary>
        /// 持久对象
        /// </summary>
        private ProcessDefinePersist persist
        {
            get
            {
                // The persist object is built on first use with the current login, and the same
                // instance serves every later call.
                if (_persist == null) 
                { 
                    _persist = new ProcessDefinePersist(login); 
                }
                return _persist;
            }
        }

        /// <summary>
        /// 主表
        /// </summary>
        private ProcessHeader header
        {
            get
            {
                // Reads straight from _data, so using it before Create or the data setter has
                // assigned a Process throws a NullReferenceException.
                return _data.processHeader;
            }
        }

        /// <summary>
        /// 表体
        /// </summary>
        private ProcessDetail detail
        {
            get
            {
                return _data.processDetail;
            }
        }

        /// <summary>
        /// 获取对象ID
        /// </summary>
        /// <returns>对象ID</returns>
        public override string GetObjectID()
        {
            return "EX51";
        }

        /// <summary>
        /// 主表必输字段
        /// </summary>
        protected ArrayList HeaderNotNullFields
        {
            get
            {
                // The list is built on first read by GetHeaderNotNullFields and then cached in the
                // field.
                if (_headerNotNullFields == null)
                {
                    GetHeaderNotNullFields();
                }
                return _headerNotNullFields;
            }
        }

        /// <summary>
        /// 表体必输字段
        /// </summary>
        protected ArrayList DetailNotNullFields
        {
            get
            {
                // Built on first read by GetDetailNotNullFields, like the header list.
                if (_detailNotNullFields == null)
                {
                    GetDetailNotNullFields();
                }
                return _detailNotNullFields;
            }
        }

        /// <summary>
        /// 增加表体具体实现
        /// </summary>
        /// <returns></returns>
        public int AddDetail()
        {
            int index = -1;
            // The new row is tied to the header through header.guid and gets its own fresh guid in
            // guids. Because it is appended, its index is Count - 1: with three rows already
            // present, it returns 3.
            ProcessDetailItem drow = detail.NewProcessDetailItem();
            drow.guid = header.guid;
            drow.guids = System.Guid.NewGuid().ToString();
            detail.AddProcessDetailItem(drow);
            index = detail.Count - 1;
            return index;
        }

        public void RemoveDetail(int row)
        {
            // Only rows that carry a phase guid are checked against the route's executed phases. A
            // row whose phase appears there throws and stays in place, while a row with an empty
            // phaseguid is deleted without any query.
            if (detail[row].phaseguid != string.Empty)
            {
                Hashtable h = persist.QueryExecutedPhase(header.guid);
                if (h.Contains(detail[row].phaseguid))
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Process.PlanExecuted");
                }
            }
            detail.DeleteProcessDetailItem(row);
        }

        #region 成本能力需要

        /// <summary>
        /// 设置或获取工序路线对象
        /// </summary>
        public override UFDataSet data
        {
            get
            {
                return _data;
            }
            set
            {
                // A value that is not a Process leaves _data null, which breaks header and detail
                // access afterwards.
                _data = value as Process;
            }
        }

        /// <summary>
        /// 获取工序路线定义数据对象,只包含表体的显示内容
        /// </summary>
        public UFDataSet Create()
        {
            // Loads the data set from the persist layer with the argument -2, then gives the
            // header a fresh guid and the id -1 before any rows exist.
            _data = persist.GetData(-2) as Process;
            header.guid = System.Guid.NewGuid().ToString();
            header.id = -1;
            //将启用状态设置为启用
            CommanArchives.EnumDataBO bo = new CommanArchives.EnumDataBO(login);
            // Copies the Id and Value of entry 1 of the "ex_boolean" enum into the header's
            // started fields, which the comment above calls enabled.
            CommanArchives.EnumDataItem enumitem = bo.GetEnumValueById("ex_boolean", 1);
            header.istartedid = enumitem.Id;
            header.cstarted = enumitem.Value;
            return this.data;
        }

        /// <summary>
        /// 工艺路线单据修改处理
        /// 1、单据辅助项的状态初始化
        /// 2、当工艺路线被生产订单引用时，
        ///    a、工艺路线标识项禁止编辑
        ///    b、停启状态（启用时）禁止编辑
        ///    c、已执行的工序编码、工序名称、允许返工等禁止编辑,未执行的可编辑
        /// 3、当工序被生产订单引用时，禁止编辑
        /// </summary>
        public void Modify()
        {
            // Inner events are unbound before edit states change, and nothing in this method binds
            // them again.
            data.UnBindInnerEvents();

            // When the persist layer refuses modification for this id, the route code and started
            // cells on the header's first row become read-only.
            if (!persist.CanModify(header.id))
            {
                this.header.PrimaryView[0].SetCellEditState("cprocesscode", CellEditState.Readonly);
                this.header.PrimaryView[0].SetCellEditState("cstarted", CellEditState.Readonly);
            }
            // The table is keyed by phase guid, and its values are parsed as integers below.
            Hashtable htinstaceExecutedPhase = persist.QueryExecutedPhase(header.guid);
            if (htinstaceExecutedPhase != null && htinstaceExecutedPhase.Count > 0)
            {
                foreach (ProcessDetailItem dr in detail)
                {
                    if (htinstaceExecutedPhase.Contains((dr.phaseguid)))
                    {
                        // int.Parse throws if a stored value is not an integer string. Either
                        // value makes the same four cells read-only, so an executed phase is fully
                        // locked.
                        if (int.Parse(htinstaceExecutedPhase[dr.phaseguid].ToString()) == 0)
                        {
                            dr.SetCellEditState("cphasecode", CellEditState.Readonly);
                            dr.SetCellEditState("cphasename", CellEditState.Readonly);
                            dr.SetCellEditState("cphaseremark", CellEditState.Readonly);
                            dr.SetCellEditState("iorder", CellEditState.Readonly);
                        }
                        else
                        {
                            dr.SetCellEditState("cphasecode", CellEditState.Readonly);
                            dr.SetCellEditState("cphasename", CellEditState.Readonly);
                            dr.SetCellEditState("cphaseremark", CellEditState.Readonly);
                            dr.SetCellEditState("iorder", CellEditState.Readonly);
                        }
                    }
                    else
                    {
                        // A phase that has not been executed keeps code and name editable. Remark
                        // is always read-only, and order is read-only only for the codes "DD" and
                        // "BJ".
                        dr.SetCellEditState("cphasecode", CellEditState.CanModify);
                        dr.SetCellEditState("cphasename", CellEditState.CanModify);
                        dr.SetCellEditState("cphaseremark", CellEditState.Readonly);
                        if (dr.cphasecode == "DD" || dr.cphasecode == "BJ")
                        {
                            dr.SetCellEditState("iorder", CellEditState.Readonly);
                        }
                        else
                        {
                            dr.SetCellEditState("iorder", CellEditState.CanModify);
                        }
                    }
                }
            }
            else
            {
                // With no executed phases (null or empty table), every row follows the same rules
                // as an unexecuted phase.
                foreach (ProcessDetailItem dr in detail)
                {
                    dr.SetCellEditState("cphasecode", CellEditState.CanModify);
                    dr.SetCellEditState("cphasename", CellEditState.CanModify);
                    dr.SetCellEditState("cphaseremark", CellEditState.Readonly);
                    if (dr.cphasecode == "DD" || dr.cphasecode == "BJ")
                    {
                        dr.SetCellEditState("iorder", CellEditState.Readonly);
                    }
                    else
                    {
                        dr.SetCellEditState("iorder", CellEditState.CanModify);
                    }
                }
            }
        }
       
        #endregion

        public override void Save()
        {
            // Both parameterless overloads forward to the UFBizException overload with
            // NullUFBizException, so all three run the same check-and-persist path.
            this.Save(UFBizException.NullUFBizException);
        }

        public override void Save(string accessory)
        {
            this.Save(UFBizException.NullUFBizException);
        }

        public override void Save(UFBizException errState)
        {
            // SaveCheck throws before anything is written, so data that fails a check is never
            // persisted.
            SaveCheck();
            UFDataSet ds = this.data;
            // The persist layer may hand back a different data set by ref, and it is stored
            // through the data setter, which casts it to Process.
            persist.Persist(ref ds);
            this.data = ds;
        }

        /// <summary>
        /// 保存检查
        /// 执行
        /// 空值检查
        /// 逻辑检查
        /// </summary>
        private void SaveCheck()
        {
            UFBizException e = new UFBizException();
            // Both checks share one try, so when NullCheck throws, ValidCheck never runs and only
            // the null-check errors are reported.
            try
            {
                NullCheck();
                ValidCheck();
            }
            catch (UFBizException ex)
            {
                e.AddInnerUFBizException(ex);
            }
            if (e.InnerUFBizExceptions.Count > 0)
            {
                throw e;
            }
        }

        /// <summary>
        /// 有效性检查
        /// </summary>
        private void ValidCheck()
        {
            UFBizException exceptions = new UFBizException();
            // ndxLine advances for every row, including unchanged ones, so an error's line number
            // matches the row's position in the view.
            int ndxLine = 0;
            foreach (ProcessDetailItem dr in detail.PrimaryView)
            {
                // Only added or modified rows are validated. Unchanged rows pass even if they hold
                // old invalid values.
                if (dr.Row.RowState == UFDataRowState.Added || dr.Row.RowState == UFDataRowState.Modified)
                {

                    // iplansplit may be unset, but when set it must be 0 or more: -1 adds an
                    // error.
                    if (dr.iplansplit != UFNull.IntValue && dr.iplansplit < 0)
                    {
                        exceptions.AddException("", "SELSARO.U8.EX.BOBODYSMALLTHANZERO", detail.TableName, "iplansplit", ndxLine);
                    }
                    // iplandefdays is required and must be positive, so both an unset value and 0
                    // add an error.
                    if (dr.iplandefdays == UFNull.IntValue || dr.iplandefdays <= 0)
                    {
                        exceptions.AddException("", "SELSARO.U8.EX.COMMON.DETAIL.MUSTBIGTHANZERO", detail.TableName, "iplandefdays", ndxLine);
                    }
                    // Setting a date shift requires a date field name to go with it.
                    if (dr.iplandateshift != UFNull.IntValue && dr.cplandatefieldname == string.Empty)
                    {
                        exceptions.AddException("", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail", detail.TableName, "cplandatefieldname", ndxLine);
                    }
                }
                ndxLine++;
            }
            // Errors from all rows are gathered first and thrown together, tagged with the detail
            // table's name.
            exceptions.Section = detail.TableName;
            if (exceptions.Errors.Count > 0 || exceptions.InnerUFBizExceptions.Count > 0)
            {
                throw exceptions;
            }
        }

        /// <summary>
        /// 检查不允许为空的列
        /// </summary>
        protected void NullCheck()
        {
            //检查主表必须输入字段
            UFBizException hCheckEx = new UFBizException();
            CommonBO bo = new CommonBO();
            // Header and detail are each checked in their own try, so missing fields in both parts
            // are reported in one exception.
            try
            {
                bo.NullCheck(this.header, this.HeaderNotNullFields);
            }
            catch (UFBizException hex)
            {
                hCheckEx.AddInnerUFBizException(hex);
            }
            //检查表体必须输入字段
            try
            {
                UFBizException dCheckEx = new UFBizException();
                bo.NullCheck(this.detail, this.DetailNotNullFields);
            }
            catch (UFBizException dex)
            {
                hCheckEx.AddInnerUFBizException(dex);
            }
            //检查异常
            if (hCheckEx.Errors.Count > 0 || hCheckEx.InnerUFBizExceptions.Count > 0)
            {
                throw hCheckEx;
            }
        }

        public override void Delete()
        {
            // When the persist layer reports the route as undeletable, this throws and nothing is
            // deleted.
            if (!persist.CanDelete(header.id))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Process.UsedByOrder");
            }
            persist.Delete(header.id, string.Empty);
        }

        /// <summary>
        /// 主表必输字段
        /// </summary>
        protected void GetHeaderNotNullFields()
        {
            // Calling this again replaces the cached list with a new one holding the same three
            // header fields.
            _headerNotNullFields = new ArrayList();
            _headerNotNullFields.Add("cprocesscode");
            _headerNotNullFields.Add("cprocessname");
            _headerNotNullFields.Add("cstarted");
        }

        /// <summary>
        /// 表体必输字段
        /// </summary>
        protected void GetDetailNotNullFields()
        {
            // Detail rows must carry a phase code and a phase name.
            _detailNotNullFields = new ArrayList();
            _detailNotNullFields.Add("cphasecode");
            _detailNotNullFields.Add("cphasename");
        }

        /// <summary>
        /// 根据工艺路线判断是否有备料单存在
        /// </summary>
        /// <param name="processguid"></param>
        /// <returns></returns>
        public bool HasStockup(string processguid)
        {
            // Queries by the guid passed in, which need not belong to the loaded document.
            return persist.QueryHasStockup(processguid);
        }

    }
}
