using System;
using System.Collections;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// A client cache of one basic archive: items by key, loaded on first use (_LoadItem) and kept
    /// until cleared. Every cache is known to ClearAll, which a user change or a refresh calls.
    /// </summary>
    public abstract class BASReferenceObject : IContextContainer
    {
        private static readonly ArrayList __all = ArrayList.Synchronized(new ArrayList());
        [ThreadStatic]
        private static bool __keep;
        private readonly Hashtable __items = Hashtable.Synchronized(new Hashtable());

        protected BASReferenceObject()
        {
            __all.Add(this);
        }

        /// <summary>The context of the loads: the signed-in user's.</summary>
        public Context context
        {
            get { return UserContextGetter.UserContext; }
            set { }
        }

        /// <summary>The item of the key, loaded when not cached; null when the archive has none.</summary>
        protected object _GetItem(object key)
        {
            object item = __items[key];
            if (item == null)
            {
                item = _LoadItem(key);
                if (item != null) __items[key] = item;
                if (item is BASReferenceItem) ((BASReferenceItem)item).Reference = this;
            }
            return item;
        }

        /// <summary>Keeps an item loaded with others (a load of many keys) under its key.</summary>
        protected void _AddItem(object key, object item)
        {
            if (item != null) __items[key] = item;
        }

        /// <summary>Loads one item from the archive; null when there is none.</summary>
        protected virtual object _LoadItem(object key)
        {
            return null;
        }

        public int Count
        {
            get { return __items.Count; }
        }

        public void Clear()
        {
            __items.Clear();
        }

        public void Remove(params object[] itemKeys)
        {
            foreach (object key in itemKeys) __items.Remove(key);
        }

        /// <summary>Whether an item of this cache is no longer the one it holds (cleared, removed or reloaded since).</summary>
        public bool IsInvalidRefItem(BASReferenceItem item)
        {
            return item == null || !__items.ContainsValue(item);
        }

        /// <summary>While set (a batch of saves), ClearAll keeps the caches, so each save reuses what the others loaded.</summary>
        public static void SetKeepBufferBoxFlag(bool keep)
        {
            __keep = keep;
        }

        public static void ClearAll()
        {
            if (__keep) return;
            foreach (BASReferenceObject reference in __all.ToArray()) reference.Clear();
        }
    }
}
