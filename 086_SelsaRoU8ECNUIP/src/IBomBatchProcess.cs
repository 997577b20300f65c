/*
 * The contract batch screens meet: ProcessInfo holds the selected rows, which EcnBomBatchProcess
 * requires to be non-empty, and PushProcessResult receives each result.
 */
using System.Data;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.ECN.UIP
{
    interface IBomBatchProcess
    {
        DataTable ProcessInfo
        {
            get;
        }

        void PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc);

        void PrepareOutPutResult(BatchProcessResult aResult);
    }
}
