using System;
using System.Runtime.Serialization;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>
    /// A sign-in error for the client: the message, the id of its resource text (ResourceID) and the arguments
    /// of that text (ResourceArg, comma separated), so that the client can show it in its own language.
    /// </summary>
    [Serializable]
    public class CustomError : ApplicationException
    {
        private readonly string resourceId;
        private readonly string resourceArg;

        public CustomError(string message)
            : this(message, string.Empty, string.Empty)
        {
        }

        public CustomError(string message, string resourceId)
            : this(message, resourceId, string.Empty)
        {
        }

        public CustomError(string message, string resourceId, object[] args)
            : this(message, resourceId, args == null ? string.Empty : string.Join(",", Array.ConvertAll(args, Convert.ToString)))
        {
        }

        public CustomError(string message, string resourceId, string resourceArg)
            : base(message)
        {
            this.resourceId = resourceId ?? string.Empty;
            this.resourceArg = resourceArg ?? string.Empty;
        }

        protected CustomError(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            resourceId = info.GetString("ResourceID");
            resourceArg = info.GetString("ResourceArg");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ResourceID", resourceId);
            info.AddValue("ResourceArg", resourceArg);
        }

        public string ResourceID
        {
            get { return resourceId; }
        }

        public string ResourceArg
        {
            get { return resourceArg; }
        }
    }
}
