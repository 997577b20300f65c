/*
 * Serves the client's voucher window on the server. Each public call builds a fresh business
 * object through NewBO and loads the voucher dataset the client sent into it, when there is one.
 * It then runs one step and, for most editing steps, assigns the object's dataset back to the ref
 * argument so the client gets the server's changes. Optional kinds of step cast the object to that
 * kind's interface (IVoucherBO, IAuditableBO, ICloseableBO and so on), so a business object
 * lacking the interface fails with an InvalidCastException at call time. The class holds no state
 * of its own between calls; only Cancel goes through the persistence from NewPersist.
 */
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade
{
    /// <summary>
    /// The editing facade of a voucher type. Each call runs a new business object of the type for the
    /// user of the facade's context on the voucher the client passes (by ref: the server's changes
    /// come back). A voucher type's facade declares the facade interfaces its business object
    /// supports (auditable, closeable, ...); the steps here serve them.
    /// </summary>
    public abstract class VoucherBF<TBO> : BusinessFacadeBase where TBO : BOBase, IBO
    {
        /// <summary>
        /// Called afresh on every facade call, and its result is never stored, so each step works
        /// on its own business object bound to the context's login.
        /// </summary>
        protected abstract TBO NewBO(LoginService login);

        /// <summary>The voucher type's persistence, which Cancel reads the saved voucher back from.</summary>
        protected abstract VoucherPersist NewPersist(LoginService login);

        /// <summary>A business object on the voucher (none: on nothing yet).</summary>
        protected TBO BO(UFDataSet data)
        {
            TBO bo = NewBO(login);
            // A null dataset leaves the business object's own data as it is. The audit, close,
            // lock and batch steps pass null and hand the object only their argument records.
            if (data != null)
            {
                bo.data = data;
            }
            return bo;
        }

        #region IBF
        /// <summary>A new voucher (the business object's defaults).</summary>
        public UFDataSet Create()
        {
            return NewBO(login).Create();
        }

        /// <summary>Opens the voucher for editing (the business object's checks that it may be changed).</summary>
        public void Modify(ref UFDataSet data)
        {
            TBO bo = BO(data);
            bo.Modify();
            // Assigning back carries the business object's changes, or a dataset it replaced, to
            // the client through the ref parameter. Without it the client keeps its own copy.
            data = bo.data;
        }

        /// <summary>
        /// The overloads below differ only in what they pass on to the business object's Save: an
        /// accessory string, a UFBizException errState, or both.
        /// </summary>
        public void Save(ref UFDataSet data)
        {
            TBO bo = BO(data);
            bo.Save();
            data = bo.data;
        }

        public void Save(ref UFDataSet data, string accessory)
        {
            TBO bo = BO(data);
            bo.Save(accessory);
            data = bo.data;
        }

        /// <summary>
        /// errState goes to the business object as given and is not ref, so the facade returns only
        /// the dataset.
        /// </summary>
        public void Save(ref UFDataSet data, UFBizException errState)
        {
            TBO bo = BO(data);
            bo.Save(errState);
            data = bo.data;
        }

        public void Save(ref UFDataSet data, UFBizException errState, string accessory)
        {
            TBO bo = BO(data);
            bo.Save(errState, accessory);
            data = bo.data;
        }

        public void Delete(ref UFDataSet data)
        {
            TBO bo = BO(data);
            bo.Delete();
            // Delete also assigns back, so the client receives whatever dataset the business
            // object holds after deleting.
            data = bo.data;
        }

        /// <summary>Drops the edits: the voucher as it was saved (a new voucher: the empty one).</summary>
        public void Cancel(ref UFDataSet data)
        {
            // The first table is taken as the header, and the id is read from its first row only.
            DataTable header = ((DataSet)data.InnerDataSet).Tables[0];
            int id = -1;
            // With no rows or no id column, id stays -1, and that is the id the read at the end
            // asks for.
            if (header.Rows.Count > 0 && header.Columns.Contains("id"))
            {
                // A row added on the client has no saved id, so it yields null. A deleted row's
                // Current version cannot be read in ADO.NET, so its Original version is used.
                // Example: a saved voucher with id 57 whose header was edited is Modified; its
                // Current id is 57, and GetData(57) reads the saved copy without the edits.
                object key = header.Rows[0].RowState == DataRowState.Added ? null : header.Rows[0]["id", header.Rows[0].RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
                // Both null and DBNull map to -1. Any other value goes through Convert.ToInt32.
                id = key == null || key == System.DBNull.Value ? -1 : System.Convert.ToInt32(key);
            }
            // The ref argument is overwritten with the freshly read dataset, and the client's
            // edited one is dropped.
            data = NewPersist(login).GetData(id);
        }

        /// <summary>The facade keeps nothing between calls, so leaving the window releases nothing.</summary>
        public void Exit()
        {
        }
        #endregion

        #region lines
        /// <summary>
        /// Returns the business object's own result for the new line after the dataset is copied
        /// back. CopyLine and the mark and profit Add methods follow the same shape.
        /// </summary>
        public int AddDetail(ref UFDataSet data)
        {
            TBO bo = BO(data);
            int row = ((IVoucherBO)bo).AddDetail();
            data = bo.data;
            return row;
        }

        /// <summary>
        /// The row number goes to the business object as received; the facade checks no range.
        /// </summary>
        public void RemoveDetail(ref UFDataSet data, int row)
        {
            TBO bo = BO(data);
            ((IVoucherBO)bo).RemoveDetail(row);
            data = bo.data;
        }

        public int CopyLine(ref UFDataSet data, int row)
        {
            TBO bo = BO(data);
            int copy = ((IVoucherBO)bo).CopyLine(row);
            data = bo.data;
            return copy;
        }

        /// <summary>After the voucher's lines were taken from a source voucher.</summary>
        public void AfterRefer(ref UFDataSet data, string sourceObjectId, string destObjectId, int sourceId)
        {
            // Casts to IVoucherReferBO, an interface apart from IVoucherBO, so referral is a
            // separate capability of the business object.
            TBO bo = BO(data);
            ((IVoucherReferBO)bo).AfterRefer(sourceObjectId, destObjectId, sourceId);
            data = bo.data;
        }
        #endregion

        #region audit
        /// <summary>
        /// The ref argument is passed on and not reassigned here, and the business object is built
        /// without a voucher dataset.
        /// </summary>
        public void Audit(ref AuditArgs arg)
        {
            ((IAuditableBO)BO(null)).Audit(arg);
        }

        public void UnAudit(ref AuditArgs arg)
        {
            ((IAuditableBO)BO(null)).UnAudit(arg);
        }

        /// <summary>
        /// The whole array goes to the business object in one call; the facade does not loop over
        /// it.
        /// </summary>
        public void BatchAudit(ref AuditArgs[] args)
        {
            ((IAuditableBO)BO(null)).BatchAudit(args);
        }

        public void BatchUnAudit(ref AuditArgs[] args)
        {
            ((IAuditableBO)BO(null)).BatchUnAudit(args);
        }

        /// <summary>Audits the voucher the window shows.</summary>
        public void AuditVoucher(ref AuditArgs arg, UFDataSet data)
        {
            ((IAuditableBO)BO(data)).AuditVoucher(arg);
        }

        /// <summary>
        /// Unlike UnAudit, the window's voucher is loaded first. The dataset is not ref, so nothing
        /// comes back through it.
        /// </summary>
        public void UnAuditVoucher(ref AuditArgs arg, UFDataSet data)
        {
            ((IAuditableBO)BO(data)).UnAuditVoucher(arg);
        }
        #endregion

        #region close
        /// <summary>
        /// All six close and open steps build the object without data. The BatchMulti variants go
        /// to their own business object methods, and the facade does not tell them apart.
        /// </summary>
        public void Close(ref CloseArgs arg)
        {
            ((ICloseableBO)BO(null)).Close(arg);
        }

        public void Open(ref CloseArgs arg)
        {
            ((ICloseableBO)BO(null)).Open(arg);
        }

        public void BatchClose(ref CloseArgs[] args)
        {
            ((ICloseableBO)BO(null)).BatchClose(args);
        }

        public void BatchOpen(ref CloseArgs[] args)
        {
            ((ICloseableBO)BO(null)).BatchOpen(args);
        }

        public void BatchMultiClose(ref CloseArgs[] args)
        {
            ((ICloseableBO)BO(null)).BatchMultiClose(args);
        }

        public void BatchMultiOpen(ref CloseArgs[] args)
        {
            ((ICloseableBO)BO(null)).BatchMultiOpen(args);
        }
        #endregion

        #region lock
        public void Lock(ref LockArgs arg)
        {
            ((ILockableBO)BO(null)).Lock(arg);
        }

        public void UnLock(ref LockArgs arg)
        {
            ((ILockableBO)BO(null)).UnLock(arg);
        }

        public void BatchLock(ref LockArgs[] args)
        {
            ((ILockableBO)BO(null)).BatchLock(args);
        }

        public void BatchUnLock(ref LockArgs[] args)
        {
            ((ILockableBO)BO(null)).BatchUnLock(args);
        }

        /// <summary>Locks the voucher the window shows.</summary>
        public void LockVoucher(ref LockArgs arg, UFDataSet data)
        {
            ((ILockableBO)BO(data)).Lock(arg);
        }

        /// <summary>
        /// Calls the same UnLock as UnLock does; the only difference is that the window's voucher
        /// is loaded first.
        /// </summary>
        public void UnLockVoucher(ref LockArgs arg, UFDataSet data)
        {
            ((ILockableBO)BO(data)).UnLock(arg);
        }
        #endregion

        #region change
        /// <summary>
        /// Returns whatever dataset the business object produces for the id; no dataset is loaded
        /// beforehand.
        /// </summary>
        public UFDataSet Change(int id)
        {
            return ((IChangeableBO)BO(null)).Change(id);
        }

        public void ChangeModify(ref UFDataSet data)
        {
            TBO bo = BO(data);
            ((IChangeableBO)bo).ChangeModify();
            data = bo.data;
        }

        /// <summary>
        /// The altered voucher is saved through IChangeableBO rather than the plain Save path, and
        /// the dataset is copied back as in Save.
        /// </summary>
        public void SaveChangedVoucher(ref UFDataSet data, string accessory)
        {
            TBO bo = BO(data);
            ((IChangeableBO)bo).SaveChangedVoucher(accessory);
            data = bo.data;
        }

        public void SaveChangedVoucher(ref UFDataSet data, UFBizException errState, string accessory)
        {
            TBO bo = BO(data);
            ((IChangeableBO)bo).SaveChangedVoucher(errState, accessory);
            data = bo.data;
        }

        /// <summary>
        /// data is not ref, so changes the business object makes to it are not handed back.
        /// </summary>
        public void DeleteChangeVoucher(UFDataSet data)
        {
            ((IChangeableBO)BO(data)).DeleteChangeVoucher();
        }

        public void ChangeAuditOne(ref AuditArgs arg)
        {
            ((IChangeableBO)BO(null)).ChangeAuditOne(arg);
        }

        public void ChangeAudit(ref AuditArgs[] args)
        {
            ((IChangeableBO)BO(null)).ChangeAudit(args);
        }

        /// <summary>
        /// Forwards to the business object's ChangedUnAudit.
        /// </summary>
        public void ChangeUnAudit(ref AuditArgs[] args)
        {
            ((IChangeableBO)BO(null)).ChangedUnAudit(args);
        }

        public void ChangeAuditVoucher(ref AuditArgs arg, UFDataSet data)
        {
            ((IChangeableBO)BO(data)).ChangeAuditVoucher(arg);
        }

        public void ChangeUnAuditVoucher(ref AuditArgs arg, UFDataSet data)
        {
            ((IChangeableBO)BO(data)).ChangeUnAuditVoucher(arg);
        }
        #endregion

        /// <summary>
        /// Requires IDraftableBO; the result comes back through the ref dataset.
        /// </summary>
        public void SaveAsDraft(ref UFDataSet data, string accessory)
        {
            TBO bo = BO(data);
            ((IDraftableBO)bo).SaveAsDraft(accessory);
            data = bo.data;
        }

        #region marks and profit
        /// <summary>
        /// Face marks and side marks are separate line sets, each with its own add and remove step.
        /// </summary>
        public int AddFaceMarkDetail(ref UFDataSet data)
        {
            TBO bo = BO(data);
            int row = ((IMarkableBO)bo).AddFaceMarkDetail();
            data = bo.data;
            return row;
        }

        public int AddSideMarkDetail(ref UFDataSet data)
        {
            TBO bo = BO(data);
            int row = ((IMarkableBO)bo).AddSideMarkDetail();
            data = bo.data;
            return row;
        }

        public void RemoveFaceMarkDetail(ref UFDataSet data, int row)
        {
            TBO bo = BO(data);
            ((IMarkableBO)bo).RemoveFaceMarkDetail(row);
            data = bo.data;
        }

        public void RemoveSideMarkDetail(ref UFDataSet data, int row)
        {
            TBO bo = BO(data);
            ((IMarkableBO)bo).RemoveSideMarkDetail(row);
            data = bo.data;
        }

        public int AddForeignProfitDetail(ref UFDataSet data)
        {
            TBO bo = BO(data);
            int row = ((IProfitBO)bo).AddForeignProfitDetail();
            data = bo.data;
            return row;
        }

        public int AddLocalProfitDetail(ref UFDataSet data)
        {
            TBO bo = BO(data);
            int row = ((IProfitBO)bo).AddLocalProfitDetail();
            data = bo.data;
            return row;
        }

        /// <summary>
        /// The facade's RemoveForeignProfitLine maps to the business object's
        /// RemoveForeignProfitDetail, as RemoveLocalProfitLine maps to RemoveLocalProfitDetail.
        /// </summary>
        public void RemoveForeignProfitLine(ref UFDataSet data, int row)
        {
            TBO bo = BO(data);
            ((IProfitBO)bo).RemoveForeignProfitDetail(row);
            data = bo.data;
        }

        public void RemoveLocalProfitLine(ref UFDataSet data, int row)
        {
            TBO bo = BO(data);
            ((IProfitBO)bo).RemoveLocalProfitDetail(row);
            data = bo.data;
        }

        /// <summary>
        /// Returns the business object's integer result from Charge after copying the dataset back.
        /// </summary>
        public int Charge(ref UFDataSet data)
        {
            TBO bo = BO(data);
            int lines = ((IProfitBO)bo).Charge();
            data = bo.data;
            return lines;
        }
        #endregion
    }
}
