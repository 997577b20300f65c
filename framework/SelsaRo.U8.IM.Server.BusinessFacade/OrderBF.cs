/*
 * Exposes the import order through two facades over OrderBO. OrderBF carries the calls that change
 * the order, such as save, audit, open and close, lock, and the batch forms. NoTransOrderBF
 * carries creation, checks, copy, navigation, reference data and the price lookup. Both build a
 * new OrderBO from the login of the context current at each call, so the context must be set
 * before calling, and neither facade keeps a business object between calls.
 */
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;

namespace SelsaRo.U8.IM.Server.BusinessFacade
{
    /// <summary>The writing calls of the import order (IM23): each runs OrderBO for the user of the context.</summary>
    public class OrderBF : BFBase
    {
        /// <summary>
        /// A new OrderBO on every read; each method reads it once.
        /// </summary>
        private OrderBO BO
        {
            get { return new OrderBO(login); }
        }

        public void Save(ref DataSet ds) { BO.Save(ds); }
        public void Delete(DataSet ds) { BO.Delete(ds); }
        public void Audit(ref DataSet ds) { BO.Audit(ds); }
        public void UnAudit(ref DataSet ds) { BO.UnAudit(ds); }
        public void Open(ref DataSet ds) { BO.Open(ds); }
        public void Close(ref DataSet ds) { BO.Close(ds); }
        /// <summary>
        /// Change only runs the business object's CanChange check, while Lock and UnLock go to its
        /// own Lock and UnLock on the single order.
        /// </summary>
        public void Change(ref DataSet ds) { BO.CanChange(ds); }
        public void Lock(ref DataSet ds) { BO.Lock(ds); }
        public void UnLock(ref DataSet ds) { BO.UnLock(ds); }
        public void AddDetail(ref DataSet ds) { BO.AddDetail(ds); }
        /// <summary>
        /// Forwards to the business object's RomoveDetail, spelled as it is there; row gets no
        /// check here.
        /// </summary>
        public void RemoveDetail(ref DataSet ds, int row) { BO.RomoveDetail(ds, row); }
        /// <summary>
        /// ufe is passed on by value, so only changes made to the caller's own exception object
        /// reach the caller.
        /// </summary>
        public void BatchAudit(ref ImAuditArgs[] args, ref UFBizException ufe) { BO.BatchAudit(args, ufe); }
        public void BatchUnAudit(ref ImAuditArgs[] args, ref UFBizException ufe) { BO.BatchUnAudit(args, ufe); }
        public void BatchAuditVoucher(ref ImAuditArgs[] args, ref UFBizException ufe) { BO.BatchAuditVoucher(args, ufe); }
        public void BatchUnAuditVoucher(ref ImAuditArgs[] args, ref UFBizException ufe) { BO.BatchUnAuditVoucher(args, ufe); }
        public void BatchLock(ref ImLockArgs[] args, ref UFBizException ufe) { BO.BatchLock(args, ufe); }
        public void BatchUnLock(ref ImLockArgs[] args, ref UFBizException ufe) { BO.BatchUnLock(args, ufe); }
        public void BatchLockVoucher(ref ImLockArgs[] args, ref UFBizException ufe) { BO.BatchLockVoucher(args, ufe); }
        public void BatchUnLockVoucher(ref ImLockArgs[] args, ref UFBizException ufe) { BO.BatchUnLockVoucher(args, ufe); }
        public void BatchClose(ref CloseArgs[] args) { BO.BatchClose(args); }
        public void BatchOpen(ref CloseArgs[] args) { BO.BatchOpen(args); }
    }

    /// <summary>The reading and checking calls of the import order (IM23).</summary>
    public class NoTransOrderBF : BFBase
    {
        /// <summary>
        /// The reading facade builds its own OrderBO per call, separate from OrderBF's.
        /// </summary>
        private OrderBO BO
        {
            get { return new OrderBO(login); }
        }

        public DataSet Create() { return BO.Create(); }
        public void Modify(ref DataSet ds) { BO.CanModify(ds); }
        /// <summary>
        /// Copy returns whatever DataSet OrderBO gives back, not the one passed in.
        /// </summary>
        public DataSet Copy(DataSet ds) { return BO.Copy(ds); }
        public void CloseCheck(ref DataSet ds) { BO.CloseCheck(ds); }
        /// <summary>
        /// The array overload checks many orders at once; showSumType is passed through as given.
        /// </summary>
        public void CloseCheck(ref CloseArgs[] args, bool showSumType) { BO.CloseCheck(args, showSumType); }
        public void BatchCloseVoucher(ref CloseArgs[] args) { BO.BatchCloseVoucher(args); }
        public void BatchOpenVoucher(ref CloseArgs[] args) { BO.BatchOpenVoucher(args); }
        public DataSet GetData(int id) { return BO.GetData(id); }
        /// <summary>
        /// Navigation relies on OrderBO implementing IQueryBO; otherwise the cast throws.
        /// </summary>
        public DataSet GetFirst(string filter, OperationType operation) { return ((IQueryBO)BO).GetFirst(filter, operation); }
        public DataSet GetLast(string filter, OperationType operation) { return ((IQueryBO)BO).GetLast(filter, operation); }
        public DataSet GetNext(int id, string filter, OperationType operation) { return ((IQueryBO)BO).GetNext(id, filter, operation); }
        public DataSet GetPrevious(int id, string filter, OperationType operation) { return ((IQueryBO)BO).GetPrevious(id, filter, operation); }
        public DataSet GetReferSourceData(string mckey, string filterString, bool showAll) { return BO.GetReferSourceData(mckey, filterString, showAll); }
        /// <summary>
        /// QueryVendoryInventoryPrice, spelled as it stands, forwards the condition table to
        /// QueryVendorInventoryPrice and returns its decimal unchanged.
        /// </summary>
        public decimal QueryVendoryInventoryPrice(Hashtable condition) { return BO.QueryVendorInventoryPrice(condition); }
    }
}
