using System.Data;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.IM.Common.Interface
{
    /// <summary>The writing calls of an arrival kind's facade (arrival, unarrival, reject); errState collects the stock warnings.</summary>
    public interface ITransArrivalBF
    {
        void Save(ref DataSet ds, UFBizException errState);

        void Delete(DataSet ds, UFBizException errState);

        void Open(ref DataSet ds, UFBizException errState);

        void Close(ref DataSet ds, UFBizException errState);

        void AddDetail(ref DataSet ds);

        void RemoveDetail(ref DataSet ds, int row);

        void BatchOpen(ref CloseArgs[] args);

        void BatchClose(ref CloseArgs[] args);
    }
}
