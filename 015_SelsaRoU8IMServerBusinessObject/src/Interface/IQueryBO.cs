/*
 * Declares queries that load one record by ID, a list by filter, and the first, last, next or
 * previous record relative to a current ID.
 */
using System.Data;
using SelsaRo.U8.IM.Common;
using System.Collections;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 该类主要是查询的接口部分，参见实现类的方法用。
    /// </summary>
    public interface IQueryBO
    {
        DataSet GetData(int ID);
        DataSet GetListData(string filter, OperationType operation);
        DataSet GetNext(int curID, string filter, OperationType operation);
        DataSet GetPrevious(int curID, string filter, OperationType operation);
        DataSet GetFirst(string filter, OperationType operation);
        DataSet GetLast(string filter, OperationType operation);
        Hashtable GetVoucherAllVtid(string ObjectId);
    }
}
