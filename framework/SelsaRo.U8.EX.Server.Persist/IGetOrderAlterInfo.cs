using System.Data;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The order lines a change or a close of an order touches (isosid: the order line), for the manufacturing orders made from them.</summary>
    public interface IGetOrderAlterInfo
    {
        DataSet GetOrderChangItemAtChangeAudit(int id, string autoids);

        DataSet GetOrderChangItemAtChangeAuditDelete(int id);

        DataSet GetOrderCloseItem(int id, string autoids);
    }
}
