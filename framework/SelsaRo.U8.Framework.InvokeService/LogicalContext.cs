using System;
using System.Runtime.Remoting.Messaging;

namespace SelsaRo.U8.Framework.InvokeService
{
    /// <summary>
    /// The user context a client puts in the call context ("UserContext") so that it travels with a remoting
    /// call to the application server and back.
    /// </summary>
    [Serializable]
    public class LogicalContext : ILogicalThreadAffinative
    {
        public SelsaRo.U8.Framework.BizBase.Context UserContext;
    }
}
