/*
 * An arrival kind's facade contract for making, fetching and checking vouchers. Each call hands a
 * voucher DataSet in or back, by ref where the implementation may change it. The navigation calls
 * take the current id, a list filter and the OperationType that permission checks depend on.
 */
using System.Data;
using SelsaRo.U8.EX.Common.Args;

namespace SelsaRo.U8.IM.Common.Interface
{
    /// <summary>The reading and checking calls of an arrival kind's facade.</summary>
    public interface INoTransArrivalBF
    {
        DataSet Create();

        void Modify(ref DataSet ds);

        DataSet GetData(int id);

        DataSet GetFirst(string filter, OperationType operation);

        DataSet GetLast(string filter, OperationType operation);

        DataSet GetNext(int id, string filter, OperationType operation);

        DataSet GetPrevious(int id, string filter, OperationType operation);

        void CloseCheck(ref DataSet ds);

        void CloseCheck(ref CloseArgs[] args, bool showSumType);

        DataSet GetReferSourceData(string mckey, string filterString, bool showAll);

        void BatchOpenVoucher(ref CloseArgs[] args);

        void BatchCloseVoucher(ref CloseArgs[] args);
    }
}
