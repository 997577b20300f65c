/*
 * Binds each EX voucher type to the generic facades: an editing facade derived from VoucherBF and
 * a query facade derived from VoucherQueryBF. Each overrides the factories that create the type's
 * business object and persistence with the current login. The interfaces listed after the base
 * class are what the client may call, and VoucherBF casts the business object to the matching BO
 * interface on every call, so the list has to agree with what the business object implements. Each
 * query facade's ObjectId goes into the permission lookups of WithAuth and the template item
 * lookup. A few types add members of their own, and ExecutionBF stands apart, only reading plan
 * executions.
 */
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessFacade
{
    // The facades of the EX voucher types: each names its business object and persistence and the
    // facade interfaces the business object supports.

    public class QuotationBF : VoucherBF<QuotationBO>, IBF, ICommonVoucherBF, IAuditableBF, ICloseableBF, IMarkBF, IProfitBF
    {
        /// <summary>
        /// A new object per call matters because BO(null) keeps the object's existing data; a
        /// shared instance would carry one call's loaded dataset into the next.
        /// </summary>
        protected override QuotationBO NewBO(LoginService login) { return new QuotationBO(login); }
        /// <summary>
        /// This persistence is what VoucherBF.Cancel reads the saved voucher back from.
        /// </summary>
        protected override VoucherPersist NewPersist(LoginService login) { return new QuotationPersist(login); }
    }

    /// <summary>
    /// IPriceCheckBF is served by PriceCheck in VoucherQueryBF, which calls
    /// PriceManagementBF.CheckLowestPrices.
    /// </summary>
    public class QuotationQueryBF : VoucherQueryBF<QuotationBO>, IQueryBF, IPriceCheckBF
    {
        protected override QuotationBO NewBO(LoginService login) { return new QuotationBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new QuotationPersist(login); }
        /// <summary>
        /// ObjectId is the key handed to DataAuthManager and to the template lookup, so it must
        /// match the key the type's permissions and templates are kept under.
        /// </summary>
        protected override string ObjectId { get { return "EX22"; } }
    }

    /// <summary>
    /// The only editing facade here that declares lock, change, draft, mark and profit together.
    /// </summary>
    public class OrderBF : VoucherBF<OrderBO>, IBF, ICommonVoucherBF, IAuditableBF, ICloseableBF, ILockableBF, IChangeableBF, IDraftableBF, IMarkBF, IProfitBF
    {
        protected override OrderBO NewBO(LoginService login) { return new OrderBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new OrderPersist(login); }
    }

    /// <summary>
    /// IProfitQueryBF is declared on this query facade only.
    /// </summary>
    public class OrderQueryBF : VoucherQueryBF<OrderBO>, IQueryBF, IProfitQueryBF, IPriceCheckBF
    {
        protected override OrderBO NewBO(LoginService login) { return new OrderBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new OrderPersist(login); }
        protected override string ObjectId { get { return "EX23"; } }
    }

    /// <summary>
    /// Declares the same set as OrderBF except IProfitBF.
    /// </summary>
    public class ConsignmentBF : VoucherBF<ConsignmentBO>, IBF, ICommonVoucherBF, IAuditableBF, ICloseableBF, ILockableBF, IChangeableBF, IDraftableBF, IMarkBF
    {
        protected override ConsignmentBO NewBO(LoginService login) { return new ConsignmentBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new ConsignmentPersist(login); }
    }

    public class ConsignmentQueryBF : VoucherQueryBF<ConsignmentBO>, IQueryBF, IPriceCheckBF
    {
        protected override ConsignmentBO NewBO(LoginService login) { return new ConsignmentBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new ConsignmentPersist(login); }
        protected override string ObjectId { get { return "EX24"; } }

        /// <summary>The stock records (batches, inbound records) the client's select lists, to split the lines by.</summary>
        public UFDataSet GetBatchRecords(string sql)
        {
            // Both reads make a ConsignmentPersist directly rather than calling NewPersist. The
            // sql string goes on to the persistence unchanged.
            return new ConsignmentPersist(login).GetBatchRecords(sql);
        }

        /// <summary>The warehouses the user may use (the permission list "(...)"; all when it is empty).</summary>
        public UFDataSet GetWarehouseWithAuth(string authList)
        {
            // The authList string is passed as received; the facade does not build or check it.
            return new ConsignmentPersist(login).GetWarehouseWithAuth(authList);
        }
    }

    /// <summary>
    /// Declares the same set as ConsignmentBF except IChangeableBF.
    /// </summary>
    public class UnconsignmentBF : VoucherBF<UnconsignmentBO>, IBF, ICommonVoucherBF, IAuditableBF, ICloseableBF, ILockableBF, IDraftableBF, IMarkBF
    {
        protected override UnconsignmentBO NewBO(LoginService login) { return new UnconsignmentBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new UnconsignmentPersist(login); }
    }

    public class UnconsignmentQueryBF : VoucherQueryBF<UnconsignmentBO>, IQueryBF
    {
        protected override UnconsignmentBO NewBO(LoginService login) { return new UnconsignmentBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new UnconsignmentPersist(login); }
        protected override string ObjectId { get { return "EX25"; } }
    }

    /// <summary>
    /// Invoice declares audit and marks but no close, lock, change or draft interfaces, so the
    /// client sees only those steps.
    /// </summary>
    public class InvoiceBF : VoucherBF<InvoiceBO>, IBF, ICommonVoucherBF, IAuditableBF, IMarkBF
    {
        protected override InvoiceBO NewBO(LoginService login) { return new InvoiceBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new InvoicePersist(login); }
    }

    public class InvoiceQueryBF : VoucherQueryBF<InvoiceBO>, IQueryBF, IPriceCheckBF
    {
        protected override InvoiceBO NewBO(LoginService login) { return new InvoiceBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new InvoicePersist(login); }
        protected override string ObjectId { get { return "EX26"; } }
    }

    public class UnInvoiceBF : VoucherBF<UnInvoiceBO>, IBF, ICommonVoucherBF, IAuditableBF, IMarkBF
    {
        protected override UnInvoiceBO NewBO(LoginService login) { return new UnInvoiceBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new UnInvoicePersist(login); }
    }

    public class UnInvoiceQueryBF : VoucherQueryBF<UnInvoiceBO>, IQueryBF
    {
        protected override UnInvoiceBO NewBO(LoginService login) { return new UnInvoiceBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new UnInvoicePersist(login); }
        protected override string ObjectId { get { return "EX27"; } }
    }

    /// <summary>
    /// Credit declares close, change and draft but no mark or profit interfaces, and adds two
    /// members of its own.
    /// </summary>
    public class CreditBF : VoucherBF<CreditBO>, IBF, ICommonVoucherBF, IAuditableBF, ICloseableBF, IChangeableBF, IDraftableBF
    {
        protected override CreditBO NewBO(LoginService login) { return new CreditBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new CreditPersist(login); }

        /// <summary>The checks a letter of credit passes before it may be kept as a draft.</summary>
        public void DraftSaveCheck(UFDataSet data)
        {
            // TBO is CreditBO here, so DraftSaveCheck is called directly without an interface
            // cast. The dataset is loaded but not returned.
            BO(data).DraftSaveCheck();
        }

        /// <summary>Keeps a new value of a field's own list (pay styles, pay days) the user typed in.</summary>
        public void SaveStrToDB(string fieldname, string fieldvalue)
        {
            // A business object with no voucher loaded is enough here, and both strings go through
            // as received.
            NewBO(login).SaveStrToDB(fieldname, fieldvalue);
        }
    }

    public class CreditQueryBF : VoucherQueryBF<CreditBO>, IQueryBF
    {
        protected override CreditBO NewBO(LoginService login) { return new CreditBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new CreditPersist(login); }
        protected override string ObjectId { get { return "EX28"; } }

        /// <summary>The letters of credit that were altered (have versions), within the filter and the user's permissions.</summary>
        public UFDataSet GetChangeListData(string filter)
        {
            // Only letters with a version above 0 are listed; a null iversion counts as 0 and so
            // is excluded.
            string changed = "isnull(h.iversion, 0) > 0";
            // Example: filter "h.ccode = 'A1'" becomes "(h.ccode = 'A1') and isnull(h.iversion, 0)
            // > 0", then WithAuth adds the CreditAdjust permissions the same way. A blank filter
            // becomes the version condition alone. The final false selects the header list, as
            // GetHeaderListData does, with no ordering and page size 0.
            return NewPersist(login).GetListData(WithAuth(string.IsNullOrEmpty(filter) || filter.Trim().Length == 0 ? changed : "(" + filter + ") and " + changed, UFBizOperationTypeEnum.CreditAdjust), string.Empty, 0, false);
        }

        /// <summary>Whether the user may read any letter of credit (the read permissions leave some).</summary>
        public bool ApplyQueryAuthForOpen()
        {
            // Uses the static form of the Query permission string. The result is true whenever
            // "(null)" is absent, an empty string included.
            return DataAuthManager.GetAuthString(login, ObjectId, UFBizOperationTypeEnum.Query, AuthStringType.ausType_Static).IndexOf("(null)") < 0;
        }
    }

    public class FareBF : VoucherBF<FareBO>, IBF, ICommonVoucherBF, IAuditableBF
    {
        protected override FareBO NewBO(LoginService login) { return new FareBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new FarePersist(login); }
    }

    public class FareQueryBF : VoucherQueryBF<FareBO>, IQueryBF
    {
        protected override FareBO NewBO(LoginService login) { return new FareBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new FarePersist(login); }
        protected override string ObjectId { get { return "EX29"; } }
    }

    /// <summary>
    /// Price archives declare only IBF and ICommonVoucherBF, so no audit, close or other optional
    /// steps are offered.
    /// </summary>
    public class PriceArchiveBF : VoucherBF<PriceArchiveBO>, IBF, ICommonVoucherBF
    {
        protected override PriceArchiveBO NewBO(LoginService login) { return new PriceArchiveBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new PriceArchivePersist(login); }
    }

    public class PriceArchiveQueryBF : VoucherQueryBF<PriceArchiveBO>, IQueryBF
    {
        protected override PriceArchiveBO NewBO(LoginService login) { return new PriceArchiveBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new PriceArchivePersist(login); }
        protected override string ObjectId { get { return "EX20"; } }
    }

    /// <summary>
    /// Stockup adds only drafts to the base interfaces; PackingBF below declares the same set.
    /// </summary>
    public class StockupBF : VoucherBF<StockupBO>, IBF, ICommonVoucherBF, IDraftableBF
    {
        protected override StockupBO NewBO(LoginService login) { return new StockupBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new StockupPersist(login); }
    }

    public class StockupQueryBF : VoucherQueryBF<StockupBO>, IQueryBF
    {
        protected override StockupBO NewBO(LoginService login) { return new StockupBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new StockupPersist(login); }
        protected override string ObjectId { get { return "EX30"; } }
    }

    public class PackingBF : VoucherBF<PackingBO>, IBF, ICommonVoucherBF, IDraftableBF
    {
        protected override PackingBO NewBO(LoginService login) { return new PackingBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new PackingPersist(login); }
    }

    public class PackingQueryBF : VoucherQueryBF<PackingBO>, IQueryBF
    {
        protected override PackingBO NewBO(LoginService login) { return new PackingBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new PackingPersist(login); }
        protected override string ObjectId { get { return "EX31"; } }
    }

    /// <summary>
    /// Process definitions declare only the base interfaces, like price archives and phases.
    /// </summary>
    public class ProcessDefineBF : VoucherBF<ProcessDefineBO>, IBF, ICommonVoucherBF
    {
        protected override ProcessDefineBO NewBO(LoginService login) { return new ProcessDefineBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new ProcessDefinePersist(login); }
    }

    public class ProcessDefineQueryBF : VoucherQueryBF<ProcessDefineBO>, IQueryBF
    {
        protected override ProcessDefineBO NewBO(LoginService login) { return new ProcessDefineBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new ProcessDefinePersist(login); }
        protected override string ObjectId { get { return "EX51"; } }
    }

    public class PhaseBF : VoucherBF<PhaseBO>, IBF, ICommonVoucherBF
    {
        protected override PhaseBO NewBO(LoginService login) { return new PhaseBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new PhasePersist(login); }
    }

    /// <summary>The phases are one voucher: whichever is asked for, it is all the phases.</summary>
    public class PhaseQueryBF : VoucherQueryBF<PhaseBO>, IQueryBF
    {
        protected override PhaseBO NewBO(LoginService login) { return new PhaseBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new PhasePersist(login); }
        protected override string ObjectId { get { return "EX50"; } }

        /// <summary>
        /// The operation is ignored. GetData(0) is the plain read by id, with no WithAuth filter,
        /// so the window opens on the same voucher for every user and operation.
        /// </summary>
        public override UFDataSet GetDefault(UFBizOperationTypeEnum operation)
        {
            return GetData(0);
        }
    }

    /// <summary>
    /// Adds ICopyableBF, served by the CopyVoucher defined in this class rather than by VoucherBF.
    /// </summary>
    public class ProcessPlanBF : VoucherBF<ProcessPlanBO>, IBF, ICommonVoucherBF, ICloseableBF, ICopyableBF
    {
        protected override ProcessPlanBO NewBO(LoginService login) { return new ProcessPlanBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new ProcessPlanPersist(login); }

        public UFDataSet CopyVoucher(string sourceObjectId, string destObjectId, object[] sourceDataInfo, object[] destDataInfo, ref UFBizException errInfo)
        {
            // The business object is made without data. errInfo is passed by ref, so whatever the
            // business object assigns to it reaches the caller.
            return NewBO(login).CopyVoucher(sourceObjectId, destObjectId, sourceDataInfo, destDataInfo, ref errInfo);
        }
    }

    public class ProcessPlanQueryBF : VoucherQueryBF<ProcessPlanBO>, IQueryBF
    {
        protected override ProcessPlanBO NewBO(LoginService login) { return new ProcessPlanBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new ProcessPlanPersist(login); }
        protected override string ObjectId { get { return "EX52"; } }
    }

    /// <summary>The executions of the process plans: those of an order's phase, and those a quotation's order carried out.</summary>
    public class ExecutionBF : BusinessFacadeBase, IPlanExecutionBF
    {
        /// <summary>
        /// ExecutionBF derives from BusinessFacadeBase only, so none of the voucher editing steps
        /// apply. Each call creates an ExecutionBO with the login and returns its result.
        /// </summary>
        public UFDataSet QueryPlanExecution(string ordercode, string processguid, int iexecutetime, string objectid)
        {
            return new ExecutionBO(login).QueryPlanExecution(ordercode, processguid, iexecutetime, objectid);
        }

        /// <summary>
        /// Like QueryPlanExecution, this passes its arguments unchanged to a new ExecutionBO.
        /// </summary>
        public UFDataSet GetExecuteionByQuotation(string quotationcode, string processguid)
        {
            return new ExecutionBO(login).GetExecuteionByQuotation(quotationcode, processguid);
        }
    }
}
