using SelsaRo.U8.EX.Common;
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
        protected override QuotationBO NewBO(LoginService login) { return new QuotationBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new QuotationPersist(login); }
    }

    public class QuotationQueryBF : VoucherQueryBF<QuotationBO>, IQueryBF
    {
        protected override QuotationBO NewBO(LoginService login) { return new QuotationBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new QuotationPersist(login); }
        protected override string ObjectId { get { return "EX22"; } }
    }

    public class OrderBF : VoucherBF<OrderBO>, IBF, ICommonVoucherBF, IAuditableBF, ICloseableBF, ILockableBF, IChangeableBF, IDraftableBF, IMarkBF, IProfitBF
    {
        protected override OrderBO NewBO(LoginService login) { return new OrderBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new OrderPersist(login); }
    }

    public class OrderQueryBF : VoucherQueryBF<OrderBO>, IQueryBF, IProfitQueryBF
    {
        protected override OrderBO NewBO(LoginService login) { return new OrderBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new OrderPersist(login); }
        protected override string ObjectId { get { return "EX23"; } }
    }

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

    public class InvoiceBF : VoucherBF<InvoiceBO>, IBF, ICommonVoucherBF, IAuditableBF, IMarkBF
    {
        protected override InvoiceBO NewBO(LoginService login) { return new InvoiceBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new InvoicePersist(login); }
    }

    public class InvoiceQueryBF : VoucherQueryBF<InvoiceBO>, IQueryBF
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

    public class CreditBF : VoucherBF<CreditBO>, IBF, ICommonVoucherBF, IAuditableBF, ICloseableBF, IChangeableBF, IDraftableBF
    {
        protected override CreditBO NewBO(LoginService login) { return new CreditBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new CreditPersist(login); }
    }

    public class CreditQueryBF : VoucherQueryBF<CreditBO>, IQueryBF
    {
        protected override CreditBO NewBO(LoginService login) { return new CreditBO(login); }
        protected override VoucherPersist NewPersist(LoginService login) { return new CreditPersist(login); }
        protected override string ObjectId { get { return "EX28"; } }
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

    /// <summary>The executions of the process plans: those of an order's phase, and those a quotation's order carried out.</summary>
    public class ExecutionBF : BFBase, IPlanExecutionBF
    {
        public UFDataSet QueryPlanExecution(string ordercode, string processguid, int iexecutetime, string objectid)
        {
            return new ExecutionBO(login).QueryPlanExecution(ordercode, processguid, iexecutetime, objectid);
        }

        public UFDataSet GetExecuteionByQuotation(string quotationcode, string processguid)
        {
            return new ExecutionBO(login).GetExecuteionByQuotation(quotationcode, processguid);
        }
    }
}
