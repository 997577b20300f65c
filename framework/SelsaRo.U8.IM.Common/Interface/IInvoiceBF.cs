using System.Data;

namespace SelsaRo.U8.IM.Common.Interface
{
    /// <summary>The calls of an invoice kind's facade (invoice, uninvoice, fee invoice, fee uninvoice).</summary>
    public interface IInvoiceBF
    {
        DataSet Create(int invoiceType);

        void Modify(ref DataSet ds);

        void Save(ref DataSet ds);

        void Delete(DataSet ds);

        void Audit(ref DataSet ds);

        void UnAudit(ref DataSet ds);

        void AddDetail(ref DataSet ds);

        void RemoveDetail(ref DataSet ds, int row);

        DataSet GetData(int id);

        DataSet GetFirst(string filter, OperationType operation);

        DataSet GetLast(string filter, OperationType operation);

        DataSet GetNext(int id, string filter, OperationType operation);

        DataSet GetPrevious(int id, string filter, OperationType operation);

        DataSet GetReferSourceData(string mckey, string filterString, bool showAll);

        /// <summary>Whether a generated invoice starts from a line of its own (prices are worked out from the tax-included price).</summary>
        bool IS_BRUSH_PRICE_BY_TAX();
    }
}
