using System;

namespace SelsaRo.U8.CRM.Common
{
    /// <summary>One business message: a resource key and the arguments that fill its placeholders.</summary>
    [Serializable]
    public class MessageError
    {
        private readonly string message;
        private readonly object[] args;

        public MessageError(string message, params object[] args)
        {
            this.message = message;
            this.args = args;
        }

        /// <summary>The resource key of the message.</summary>
        public string Message
        {
            get { return message; }
        }

        public object[] Args
        {
            get { return args; }
        }

        public override string ToString()
        {
            return args == null || args.Length == 0 ? message : message + " (" + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a))) + ")";
        }
    }
}
