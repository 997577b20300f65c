/*
 * Carries a business error's number and message on to UFException, together with the item that
 * raised it and whether the user context ran at the server. Serialization writes the item's type
 * and the server flag under named keys but not the item itself, so after a round trip SourceObject
 * is null while SourceObjectType and IsCreateAtServer remain.
 */
using System;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>
    /// An error of a business entity: its number, the item it comes from (SourceObject, not
    /// serialized; SourceObjectType stays) and whether it was raised on the server.
    /// </summary>
    [Serializable]
    public class BEException : UFException
    {
        /// <summary>
        /// Not written by GetObjectData; only its type survives serialization.
        /// </summary>
        [NonSerialized]
        private BusinessItem sourceObject;
        private readonly Type sourceObjectType;
        private readonly bool isCreateAtServer;

        public BEException(int errNo, BusinessItem source, CResource message)
            : this(errNo, source, message, null)
        {
        }

        public BEException(int errNo, BusinessItem source, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {
            sourceObject = source;
            // A null source leaves the stored type null as well.
            sourceObjectType = source == null ? null : source.GetType();
            // Read once, at construction, from the user context, not where the exception is later
            // caught.
            isCreateAtServer = ContextSrv.UserContextGetter.IsRunAtServer;
        }

        /// <summary>
        /// Same as the public constructor but with a ready string message, as
        /// DataIntegrityException passes.
        /// </summary>
        protected BEException(int errNo, BusinessItem source, string message, Exception innerException)
            : base(errNo, message, innerException)
        {
            sourceObject = source;
            sourceObjectType = source == null ? null : source.GetType();
            isCreateAtServer = ContextSrv.UserContextGetter.IsRunAtServer;
        }

        protected BEException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // These keys must match the ones GetObjectData writes; sourceObject stays at its
            // default null here.
            sourceObjectType = (Type)info.GetValue("SourceObjectType", typeof(Type));
            isCreateAtServer = info.GetBoolean("IsCreateAtServer");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("SourceObjectType", sourceObjectType);
            info.AddValue("IsCreateAtServer", isCreateAtServer);
        }

        public BusinessItem SourceObject { get { return sourceObject; } }

        public Type SourceObjectType { get { return sourceObjectType; } }

        public bool IsCreateAtServer { get { return isCreateAtServer; } }
    }
}
