/*
 * Splits the arrival-family facade calls into two abstract bases: one with the writing calls
 * (save, delete, open, close, detail rows, batch open and close) and one with the reading and
 * checking calls. Six concrete classes then pick the business object of a kind: ArrivalBO,
 * UnArrivalBO or RejectBO. Each call reads the BO property, which builds a new business object
 * from the login of the context set at that moment, so the context must be set before any call.
 * The ref DataSet and array parameters are handed on without ref, so the caller keeps its own
 * object and sees only the changes made to it.
 */
using System.Data;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Server.BusinessObject;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;

namespace SelsaRo.U8.IM.Server.BusinessFacade
{
    /// <summary>The writing calls of an arrival kind: each runs the kind's business object for the user of the context.</summary>
    public abstract class TransArrivalBF : BFBase, ITransArrivalBF
    {
        /// <summary>
        /// Each subclass returns a new business object of its kind, typed as ArrivalBO, on every
        /// read. Each method below reads it once, so each call gets its own instance.
        /// </summary>
        protected abstract ArrivalBO BO { get; }

        /// <summary>
        /// errState is handed to the business object as given; the facade itself neither fills nor
        /// throws it.
        /// </summary>
        public void Save(ref DataSet ds, UFBizException errState) { BO.Save(ds, errState); }
        public void Delete(DataSet ds, UFBizException errState) { BO.Delete(ds, errState); }
        public void Open(ref DataSet ds, UFBizException errState) { BO.Open(ds, errState); }
        public void Close(ref DataSet ds, UFBizException errState) { BO.Close(ds, errState); }
        public void AddDetail(ref DataSet ds) { BO.AddDetail(ds); }
        /// <summary>
        /// Forwards to the business object's RomoveDetail, spelled as it is there; row is passed on
        /// with no range check here.
        /// </summary>
        public void RemoveDetail(ref DataSet ds, int row) { BO.RomoveDetail(ds, row); }
        /// <summary>
        /// The args array is the caller's own array, so any change to its elements made by the
        /// business object is what the caller sees.
        /// </summary>
        public void BatchOpen(ref CloseArgs[] args) { BO.BatchOpen(args); }
        public void BatchClose(ref CloseArgs[] args) { BO.BatchClose(args); }
    }

    /// <summary>The reading and checking calls of an arrival kind.</summary>
    public abstract class NoTransArrivalBFBase : BFBase, INoTransArrivalBF
    {
        /// <summary>
        /// The same per-call construction as in TransArrivalBF, here serving only the reading and
        /// checking calls.
        /// </summary>
        protected abstract ArrivalBO BO { get; }

        public DataSet Create() { return BO.Create(); }
        /// <summary>
        /// Modify runs the business object's CanModify check; it does not save anything itself.
        /// </summary>
        public void Modify(ref DataSet ds) { BO.CanModify(ds); }
        public DataSet GetData(int id) { return BO.GetData(id); }
        /// <summary>
        /// The navigation calls cast BO to IQueryBO, so a kind's business object must implement
        /// that interface, or the cast throws InvalidCastException.
        /// </summary>
        public DataSet GetFirst(string filter, OperationType operation) { return ((IQueryBO)BO).GetFirst(filter, operation); }
        public DataSet GetLast(string filter, OperationType operation) { return ((IQueryBO)BO).GetLast(filter, operation); }
        public DataSet GetNext(int id, string filter, OperationType operation) { return ((IQueryBO)BO).GetNext(id, filter, operation); }
        public DataSet GetPrevious(int id, string filter, OperationType operation) { return ((IQueryBO)BO).GetPrevious(id, filter, operation); }
        public void CloseCheck(ref DataSet ds) { BO.CloseCheck(ds); }
        public void CloseCheck(ref CloseArgs[] args, bool showSumType) { BO.CloseCheck(args, showSumType); }
        public DataSet GetReferSourceData(string mckey, string filterString, bool showAll) { return BO.GetReferSourceData(mckey, filterString, showAll); }
        public void BatchOpenVoucher(ref CloseArgs[] args) { BO.BatchOpenVoucher(args); }
        public void BatchCloseVoucher(ref CloseArgs[] args) { BO.BatchCloseVoucher(args); }
    }

    /// <summary>The arrival (IM25).</summary>
    public class ArrivalBF : TransArrivalBF
    {
        protected override ArrivalBO BO { get { return new ArrivalBO(login); } }
    }

    /// <summary>The unarrival, a return of arrived goods (IM26).</summary>
    public class UnArrivalBF : TransArrivalBF
    {
        protected override ArrivalBO BO { get { return new UnArrivalBO(login); } }
    }

    /// <summary>The reject of arrived goods (IM27).</summary>
    public class RejectBF : TransArrivalBF
    {
        protected override ArrivalBO BO { get { return new RejectBO(login); } }
    }

    /// <summary>
    /// The NoTrans classes pair with the writing classes above, kind by kind, each using the same
    /// business object type.
    /// </summary>
    public class NoTransArrivalBF : NoTransArrivalBFBase
    {
        protected override ArrivalBO BO { get { return new ArrivalBO(login); } }
    }

    public class NoTransUnArrivalBF : NoTransArrivalBFBase
    {
        protected override ArrivalBO BO { get { return new UnArrivalBO(login); } }
    }

    public class NoTransRejectBF : NoTransArrivalBFBase
    {
        protected override ArrivalBO BO { get { return new RejectBO(login); } }
    }
}
