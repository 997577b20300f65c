using System;

namespace SelsaRo.U8.Framework.Common
{
    [Serializable]
    public class ClientActionBase : IClientActionBase
    {
        private readonly string actionName;

        /// <summary>The action is serviceName, followed by ".lastDimention" when that is given.</summary>
        public ClientActionBase(string serviceName, string lastDimention)
        {
            actionName = lastDimention == null ? serviceName : serviceName + "." + lastDimention;
        }

        public string ActionName
        {
            get { return actionName; }
        }
    }
}
