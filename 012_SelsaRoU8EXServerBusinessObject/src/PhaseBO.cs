/*
 * Manages phase records held in a Phase data set: a parent table reached through detail and a
 * child table reached through vouchs. Child rows belong to a parent row by sharing its guid. data
 * must be assigned a Phase before any other member is used, because detail and vouchs read it
 * directly. Rows are added with defaults, or removed together with their child rows after an
 * in-use check and then saved at once. Save first gathers missing-field errors, then takes the
 * store lock, checks new codes for uniqueness and removed codes for use, and finally persists the
 * whole data set. Modify marks cells read-only according to how each phase is used.
 */
using System;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 对工序档案增、删、改、查、对档案数据的验证，并对工序档案生成dataset，将其发送给客户端，由客户端传入
    /// </summary>
    public class PhaseBO : VoucherBOBase, IVoucherBO, IBO
    {
        #region 字段

        private PhasePersist _persist;
        private Phase _data;

        #endregion

        #region 属性

        /// <summary>
        /// 上半部分
        /// </summary>
        PhaseParent detail
        {
            get { return _data.phaseParent; }
        }

        /// <summary>
        /// 下半部分
        /// </summary>
        PhaseDetail vouchs
        {
            get { return _data.phaseDetail; }
        }

        /// <summary>
        /// 工序持久化
        /// </summary>
        protected PhasePersist persist 
        { 
            get 
            {
                // Created on first use with this object's login and reused afterwards.
                if (_persist  == null)
                {
                    _persist = new PhasePersist(login);
                }
                return _persist;
            } 
        }

        #endregion

        #region 构造函数

        public PhaseBO(LoginService login)
            : base(login)
        {
            
        }

        #endregion

        #region 方法

        /// <summary>
        /// 获取ObjectID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // Returns an empty string on every call.
            return string.Empty;
        }

        /// <summary>
        /// 增加明细
        /// </summary>
        /// <returns></returns>
        public int AddDetail()
        {
            int rowIndex = -1;      // 行索引
            try
            {
                PhaseParentItem item = detail.NewPhaseParentItem();
                item.guid = Guid.NewGuid().ToString();

                EnumDataBO bo = new EnumDataBO(login);
                // The started flag defaults to the ex_boolean enum entry with id 1, copying both
                // its id and its text into the row.
                EnumDataItem startItem = bo.GetEnumValueById("ex_boolean", 1);
                item.istartedid = startItem.Id;
                item.cstarted = startItem.Value; 
                item.imenuid = GetNewRowNo(detail, "imenuid");

                detail.AddPhaseParentItem(item);
                // Rows are appended, so Count - 1 is the new row's index; only
                // ApplicationException is wrapped, and other exceptions reach the caller
                // unchanged.
                rowIndex = detail.Count - 1;
                return rowIndex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PhaseDetail.AddDetailFail", ex);
            }
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        /// <param name="row"></param>
        public void RemoveDetail(int row)
        {
            try
            {
                // The usage check runs before anything is removed, so a phase in use leaves both
                // tables untouched.
                if (!persist.CheckCanDelete(this.detail[row].cphasecode))
                {
                    throw new UFBizException("", "", 
                        "SelsaRo.U8.EX.Process.PhaseInUsed", new string[] { "n1", detail[row].cphasecode }, this.detail.TableName, "vouchcode");
                }

                // Walking backwards keeps the indexes of unvisited rows valid while matching rows
                // are deleted; guids are compared case-insensitively through ToLower.
                for (int i = vouchs.Count - 1; i >= 0; i--)
                {
                    if (vouchs[i]["guid"].ToString().ToLower() == detail[row]["guid"].ToString().ToLower())
                    {
                        vouchs.DeletePhaseDetailItem(i);
                    }
                }

                // The parent row is removed only after its child rows.
                detail.DeletePhaseParentItem(row);
                
                // Removing a row persists immediately through Save, so pending rows are checked too.
                this.Save();
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
            catch (ApplicationException ex)
            {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PhaseDetail.RomoveDetailFail", ex);
            }
        }


        #region 存储过程处理

        /// <summary>
        /// 工序数据
        /// </summary>
        public override UFDataSet data
        {
            get
            {
                return _data;
            }
            set
            {
                // as yields null for anything that is not a Phase, which leaves detail and vouchs
                // without data.
                _data = value as Phase;
            }
        }

        /// <summary>
        /// 创建初始化数据
        /// </summary>
        /// <returns></returns>
        public UFDataSet Create()
        {
            // Returns null on every call.
            return null;
        }

        /// <summary>
        /// 设置工序数据 否能修改
        /// </summary>
        public void Modify()
        {
            // The returned table is looked up by each parent row's guid.
            System.Collections.Hashtable phases = this.persist.QueryUsedPhase();

            foreach (PhaseParentItem item in this.detail)
            {
                if (phases.Contains(item.guid))
                {
                    // A usage value of 1 locks cphasecode, cprocedurevouchs, vouchcode, vouchname,
                    // cstarted and imenuid; any other value locks only cphasecode.
                    if (int.Parse(phases[item.guid].ToString()) == 1)
                    {
                        item.SetCellEditState("cphasecode", CellEditState.Readonly);
                        item.SetCellEditState("cprocedurevouchs", CellEditState.Readonly);
                        item.SetCellEditState("vouchcode", CellEditState.Readonly);
                        item.SetCellEditState("vouchname", CellEditState.Readonly);
                        item.SetCellEditState("cstarted", CellEditState.Readonly); 
                        item.SetCellEditState("imenuid",CellEditState.Readonly);
                    }
                    else
                    {
                        item.SetCellEditState("cphasecode", CellEditState.Readonly);
                    }
                }

                // System rows lock code, name, started flag and voucher fields whatever their
                // usage, e.g. a system row with usage 0 ends with five read-only cells.
                if (item.bsystem)
                {
                    item.SetCellEditState("cphasecode", CellEditState.Readonly);
                    item.SetCellEditState("cphasename", CellEditState.Readonly);
                    item.SetCellEditState("cstarted", CellEditState.Readonly); 
                    item.SetCellEditState("vouchcode", CellEditState.Readonly);
                    item.SetCellEditState("vouchname", CellEditState.Readonly);
                }
            }
        }

        /// <summary>
        /// 保存数据,带版本
        /// </summary>
        /// <param name="accessory"></param>
        public override void Save(string accessory)
        {
            // The accessory argument is not used; this just runs the plain Save.
            this.Save();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void Save()
        {
            // Required fields are checked first, so those errors are thrown before the lock or any
            // store lookup.
            SaveCheck();

            persist.UpdLock();
            
            {  
                for (int i = 0; i < detail.Count; i++)
                {
                    string cphasecode = detail[i].cphasecode;
                    if (detail[i].Row.RowState == UFDataRowState.Added)
                    {
                        // Only added rows are checked for a duplicate code; the error carries
                        // table Phase, column cphasecode and row index i.
                        if (!persist.CheckUnique(cphasecode))
                        {
                            throw new UFBizException("", "", "SelsaRo.U8.EX.Process.PhaseExist",
                                                        new string[] { "n1", cphasecode }, "Phase", "cphasecode", i);
                        }
                    }
                    else if(detail[i].Row.RowState != UFDataRowState.Unchanged)
                    {
                        //删除行判断是否可删除
                        if (detail[i].Row.RowState == UFDataRowState.Deleted  && !persist.CheckCanDelete(cphasecode))
                        {
                            // Of the other changed rows, only deleted ones are checked; modified
                            // rows pass through without a store lookup.
                            throw new UFBizException("", "", "SelsaRo.U8.EX.Process.PhaseInUsed",
                                                        new string[] { "n1", cphasecode }, "Phase", "cphasecode", i);
                        }
                    }
                }
            }

            UFDataSet ds = data;
            // The whole data set, with parent and child tables, is handed to the store by ref.
            persist.Persist(ref ds);
        }

        /// <summary>
        /// Calls made through the IBO interface with an error state run this empty body, not the
        /// Save above.
        /// </summary>
        void IBO.Save(UFBizException errState)
        {
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public override void Delete()
        {

        }

        #endregion

        /// <summary>
        /// 保存检查
        /// </summary>
        private void SaveCheck()
        {
            // All missing fields are gathered into one exception, which is thrown only if at least
            // one was found; unchanged and deleted rows are not checked.
            UFBizException exceptionCol = new UFBizException();

            for (int i = 0; i < detail.Count; i++)
            {
                if (detail[i].Row.RowState == UFDataRowState.Added || detail[i].Row.RowState == UFDataRowState.Modified)
                {
                    if (detail[i]["cphasecode"] == System.DBNull.Value)
                    {
                        exceptionCol.AddException("", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                            detail.TableName, "cphasecode", i);
                    }
                    if (detail[i]["cphasename"] == System.DBNull.Value)
                    {
                        exceptionCol.AddException("", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                            detail.TableName, "cphasename", i);
                    }

                    // vouchcode is required only when istartedid is 1, e.g. a new row with
                    // istartedid 0 and no vouchcode passes.
                    if (detail[i]["vouchcode"] == System.DBNull.Value  && 
                        Int16.Parse(detail[i]["istartedid"].ToString()) == 1)
                    {
                        exceptionCol.AddException("", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                            detail.TableName, "vouchcode", i);
                    }
                }
            }

            if (exceptionCol.Errors.Count > 0)
            {
                throw exceptionCol;
            }
        }

        #endregion
    }
}
