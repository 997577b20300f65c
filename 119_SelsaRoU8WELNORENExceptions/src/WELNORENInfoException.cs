/*
 * Extends the resource-id exception with a CResource whose formatted text replaces Message when
 * present, and carries that resource through serialization. The CResource constructor uses the
 * resource's Id as the base message and keeps HResult at -1010000. The errNo overloads set HResult
 * to the caller's number; only the two-argument one creates a resource from the id, so with an
 * inner exception Message falls back to the plain resource id.
 */
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelsaRo.U8.WELNOREN.Exceptions
{
    [Serializable]
    public class WELNORENInfoException : WELNORENException
    {
        private CResource m_Resouce;
        /// <summary>
        /// The resource is read in the base call, so a null argument throws NullReferenceException
        /// before the body runs.
        /// </summary>
        public WELNORENInfoException(CResource resource) : base(resource.Id)
        {
            this.m_Resouce = resource;
        }

        public WELNORENInfoException(int errNo, String resourceId) : base(resourceId)
        {
            if (errNo < -1010000)
            {
                String message = "errNo must greater than 1010000 when create a " + 
                    this.GetType().FullName + " instance!";
            }
            this.HResult = errNo;
            this.m_Resouce = CResource.CreateResource(resourceId);
        }
        public WELNORENInfoException(int errNo, String resourceId, ApplicationException innerException)
            : base(resourceId, innerException)
        {
            if (errNo < -1010000)
            {
                String message = "errNo must greater than 1010000 when create a " +
                    this.GetType().FullName + " instance!";
            }
            // No resource is created here, so Message returns the raw resource id.
            this.HResult = errNo;
        }
        protected void _Log(object obj)
        {
           
        }

        public override string Message
        {
            get
            {
                // When a resource is present its formatted text is returned in place of the stored
                // id.
                if (this.m_Resouce != null)
                {
                    return ResourceFormatter.Format(this.m_Resouce);
                }
                return base.Message;
            }
        }

        public CResource Resource { get { return this.m_Resouce; } }
        protected WELNORENInfoException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the one written in GetObjectData, or the resource cannot be read
            // back.
            this.m_Resouce=(CResource)info.GetValue("InfoExceptionResource",typeof(CResource));
        }
        [SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Calling base first writes the standard exception data; the resource is then stored
            // under the key read by the serialization constructor.
            info.AddValue("InfoExceptionResource", this.m_Resouce);
        }
    }
}
