/*
 * Contract for a service proxy, identified by a fixed COM interface GUID, that runs one function
 * request or a batch of requests and exposes remoting details plus a settable log writer.
 */
namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
    using System;
    using System.Runtime.InteropServices;
    using UFIDA.U8.UAP.Services.BizDAE;
    using UFIDA.U8.UAP.Services.BizDAE.CacheServices;

    [Guid("66b6b4bb-24fb-42fa-92a0-7caac8a4b58a")]
    public interface IDBServiceProxy
    {
        FunctionResponse Execute(FunctionRequest request);
        VBArrayList Execute(VBArrayList requests);

        RemotingObjectInfo RemotingDBServiceInfo { get; }

        LogWriter LogWriter { get; set; }
    }
}
