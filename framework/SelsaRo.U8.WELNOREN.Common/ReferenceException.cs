using System;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// An entity refers to a reference item (inventory, part, ...) that is no longer there:
    /// ReferenceType is the cached reference, which the screen then clears.
    /// </summary>
    [Serializable]
    public class ReferenceException : BEException
    {
        private readonly Type __referenceType;

        public ReferenceException(int errNo, Type referenceType, CResource message)
            : base(errNo, null, message)
        {
            __referenceType = referenceType;
        }

        protected ReferenceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            __referenceType = (Type)info.GetValue("ReferenceType", typeof(Type));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ReferenceType", __referenceType);
        }

        public Type ReferenceType
        {
            get { return __referenceType; }
        }
    }
}
