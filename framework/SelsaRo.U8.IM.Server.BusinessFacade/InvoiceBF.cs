using System.Data;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Server.BusinessObject;

namespace SelsaRo.U8.IM.Server.BusinessFacade
{
    /// <summary>The calls of an invoice kind: each runs the kind's business object for the user of the context.</summary>
    public abstract class InvoiceBFBase : BFBase, IInvoiceBF
    {
        protected abstract InvoiceBaseBO BO { get; }

        public DataSet Create(int invoiceType) { return BO.Create(invoiceType); }
        public void Modify(ref DataSet ds) { BO.CanModify(ds); }
        public void Save(ref DataSet ds) { BO.Save(ds); }
        public void Delete(DataSet ds) { BO.Delete(ds); }
        public void Audit(ref DataSet ds) { BO.Audit(ds); }
        public void UnAudit(ref DataSet ds) { BO.UnAudit(ds); }
        public void AddDetail(ref DataSet ds) { BO.AddDetail(ds); }
        public void RemoveDetail(ref DataSet ds, int row) { BO.RomoveDetail(ds, row); }
        public DataSet GetData(int id) { return BO.GetData(id); }
        public DataSet GetFirst(string filter, OperationType operation) { return BO.GetFirst(filter, operation); }
        public DataSet GetLast(string filter, OperationType operation) { return BO.GetLast(filter, operation); }
        public DataSet GetNext(int id, string filter, OperationType operation) { return BO.GetNext(id, filter, operation); }
        public DataSet GetPrevious(int id, string filter, OperationType operation) { return BO.GetPrevious(id, filter, operation); }
        public DataSet GetReferSourceData(string mckey, string filterString, bool showAll) { return BO.GetReferSourceData(mckey, filterString, showAll); }

        /// <summary>The IM option IS_BRUSH_PRICE_BY_TAX (on unless the account turns it off).</summary>
        public bool IS_BRUSH_PRICE_BY_TAX()
        {
            return OptionRepManager.Option(context.calledContext).GetBool("IS_BRUSH_PRICE_BY_TAX", true);
        }
    }

    /// <summary>The import invoice (IM90).</summary>
    public class InvoiceBF : InvoiceBFBase
    {
        protected override InvoiceBaseBO BO { get { return new InvoiceBO(login); } }

        /// <summary>Settles the invoice against its receipts; the settlement sheet's code ("" when nothing was settled).</summary>
        public string InvoiceAutoSettle(int invoiceID) { return new InvoiceBO(login).InvoiceAutoSettle(invoiceID); }
    }

    /// <summary>The red import invoice (IM91).</summary>
    public class UnInvoiceBF : InvoiceBFBase
    {
        protected override InvoiceBaseBO BO { get { return new UnInvoiceBO(login); } }
    }

    /// <summary>The fee invoice (IM92).</summary>
    public class FeeInvoiceBF : InvoiceBFBase
    {
        protected override InvoiceBaseBO BO { get { return new FeeInvoiceBO(login); } }
    }

    /// <summary>The red fee invoice (IM93).</summary>
    public class UnFeeInvoiceBF : InvoiceBFBase
    {
        protected override InvoiceBaseBO BO { get { return new UnFeeInvoiceBO(login); } }
    }
}
