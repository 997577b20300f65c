/*
 * Serves import settlement through two business objects, each built anew from the context's login
 * on each call. SettlementBO finds the vouchers open for settlement, matches them and runs
 * settlement, and CalcBO deletes and browses the settlement sheets that result. The context must
 * be set before any call.
 */
using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Server.BusinessObject;

namespace SelsaRo.U8.IM.Server.BusinessFacade
{
    /// <summary>
    /// The import settlement: the vouchers open for settlement and their matching (SettlementBO), and the
    /// settlement sheets (IM29, CalcBO) for the user of the context.
    /// </summary>
    public class SettlementBF : BFBase
    {
        private SettlementBO BO
        {
            get { return new SettlementBO(login); }
        }

        private CalcBO Calc
        {
            get { return new CalcBO(login); }
        }

        /// <summary>
        /// Each out DataSet starts as a new empty DataSet, so SettlementBO gets an object to fill
        /// rather than null. Because it is passed on by ref, SettlementBO may also replace it.
        /// </summary>
        public void GetColData(out DataSet ds, string sFrom, string sFilter, string sOrder, string sViewName, bool bSelect) { ds = new DataSet(); BO.GetColData(ref ds, sFrom, sFilter, sOrder, sViewName, bSelect); }
        public void GetIMInData(out DataSet ds, string sFilter) { ds = new DataSet(); BO.GetIMInData(ref ds, sFilter); }
        public void GetAllIMInData(out DataSet ds, string sFilter) { ds = new DataSet(); BO.GetAllIMInData(ref ds, sFilter); }
        public void GetIMSettleMatchAll(out DataSet ds, string sImINAutoID, string sImBillAutoID, string sImFeeAutoID) { ds = new DataSet(); BO.GetIMSettleMatchAll(ref ds, sImINAutoID, sImBillAutoID, sImFeeAutoID); }
        public void GetIMSettleMatch(out DataSet ds, string sImINAutoID, string sImFeeAutoID, string sIsInvoice) { ds = new DataSet(); BO.GetIMSettleMatch(ref ds, sImINAutoID, sImFeeAutoID, sIsInvoice); }
        public bool IsSettleAccounted(int psvid) { return BO.IsSettleAccounted(psvid); }
        /// <summary>
        /// The id lists are passed on as strings, and iType unchanged; their format is set by
        /// SettlementBO.
        /// </summary>
        public void Settlement(string sSettlelist, string sImInlist, string sImBilllist, string sImFeelist, int iType) { BO.Settlement(sSettlelist, sImInlist, sImBilllist, sImFeelist, iType); }
        public void EXSettlement(string sImInlist, string sImFeelist) { BO.EXSettlement(sImInlist, sImFeelist); }
        public DataSet BackToSettle(string rdAutoid, string invoiceAutoid) { return BO.BackToSettle(rdAutoid, invoiceAutoid); }
        /// <summary>
        /// From here on, the calls go to CalcBO, the settlement sheets, not to SettlementBO.
        /// </summary>
        public void Delete(DataSet ds) { Calc.Delete(ds); }
        public DataSet GetData(int id) { return Calc.GetData(id); }
        /// <summary>
        /// CalcBO offers navigation directly, so no IQueryBO cast is needed here.
        /// </summary>
        public DataSet GetFirst(string filter, OperationType operation) { return Calc.GetFirst(filter, operation); }
        public DataSet GetLast(string filter, OperationType operation) { return Calc.GetLast(filter, operation); }
        public DataSet GetNext(int id, string filter, OperationType operation) { return Calc.GetNext(id, filter, operation); }
        public DataSet GetPrevious(int id, string filter, OperationType operation) { return Calc.GetPrevious(id, filter, operation); }
    }
}
