using System;
using System.Runtime.Serialization;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.Framework.BE.Exceptions
{
    /// <summary>The key of a cached reference item that no longer fits what a document needs of it.</summary>
    [Serializable]
    public class ReferenceChangedItem
    {
        private readonly object __key;

        public ReferenceChangedItem(object key)
        {
            __key = key;
        }

        public object Key
        {
            get { return __key; }
        }
    }

    /// <summary>A reference item changed since it was cached: the screen clears that item (Item) of the cache (ReferenceType).</summary>
    [Serializable]
    public class ReferenceChangedException : ReferenceException
    {
        private readonly ReferenceChangedItem __item;

        public ReferenceChangedException(int errNo, Type referenceType, ReferenceChangedItem item, CResource message)
            : base(errNo, referenceType, message)
        {
            __item = item;
        }

        protected ReferenceChangedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            __item = (ReferenceChangedItem)info.GetValue("Item", typeof(ReferenceChangedItem));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Item", __item);
        }

        public ReferenceChangedItem Item
        {
            get { return __item; }
        }
    }
}
