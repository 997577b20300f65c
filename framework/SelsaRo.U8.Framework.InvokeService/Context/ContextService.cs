using System.Runtime.Remoting.Messaging;

namespace SelsaRo.U8.Framework.InvokeService.Context
{
    /// <summary>
    /// The service context of the application server's own services: a service enters it (Login) before it
    /// works on the server's stores and leaves it (Logout) afterwards; it lives in the thread's call context.
    /// </summary>
    public class ContextService
    {
        private const string SlotName = "ContextService";

        public void SetService(ContextServiceOption option)
        {
            if (option == ContextServiceOption.Login)
            {
                CallContext.SetData(SlotName, option);
            }
            else
            {
                CallContext.FreeNamedDataSlot(SlotName);
            }
        }
    }
}
