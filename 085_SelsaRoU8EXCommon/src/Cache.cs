/*
 * Keeps key/value pairs in a thread-safe cache. A linked list orders entries from most to least
 * recently touched, and a dictionary maps each key to its list node for direct lookup. Adds,
 * setter writes and reads move a node to the front, and when the count passes the volume the tail
 * node is evicted. A timer fires every resident-time milliseconds and sweeps from the tail,
 * dropping entries older than that time unless the TimeOut handler reserves them. Every operation
 * and the sweep lock on the instance, so the list and dictionary change together. OnHit can
 * rewrite a value that is read, and OffHit can supply a value for a missing key.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Timers;
using System.Threading;
namespace SelsaRo.U8.EX.Common
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class Cache<TKey, TValue>
			: IDictionary<TKey, TValue>, IDisposable
    {
        /// <summary>
        /// Largest number of entries kept; it is int.MaxValue when not given, so size-based
        /// eviction does not occur.
        /// </summary>
        int _cacheVolume;
        /// <summary>
        /// Maximum age of an entry in milliseconds, also used as the timer's due time and period.
        /// </summary>
        int _residentTime;
        /// <summary>
        /// The front holds the most recently added, set or read entry and the back holds the least;
        /// eviction and the sweep both work from the back.
        /// </summary>
        internal LinkedList<ValueSlot<TKey,TValue>> _list;
        /// <summary>
        /// Maps each key to its node in _list; the two hold the same entries and are only changed
        /// together under the lock.
        /// </summary>
        internal Dictionary<TKey, LinkedListNode<ValueSlot<TKey,TValue>>> _dictionary;
        System.Threading.Timer _timer;
        public CacheOnHit<TKey, TValue> OnHit;
        public CacheOffHit<TKey, TValue> OffHit;
        public CacheTimeOut<TKey, TValue> TimeOut;

        public Cache()
			: this(int.MaxValue, int.MaxValue)
        {

        }
        public Cache(int residentTime)
			: this(residentTime, int.MaxValue)
        {

        }
        public Cache(int residentTime, int cacheVolume)
        {
            _cacheVolume = cacheVolume;
            _residentTime = residentTime;
            _list = new LinkedList<ValueSlot<TKey,TValue>>();
            _dictionary = new Dictionary<TKey, LinkedListNode<ValueSlot<TKey,TValue>>>();
            // The first sweep runs after residentTime milliseconds and then repeats at that period
            // on a thread-pool thread.
            _timer = new System.Threading.Timer(OnTimeCallBack, null, residentTime, residentTime);
        }

        private  bool Expire(LinkedListNode<ValueSlot<TKey, TValue>> node)
        {
            // DateTime ticks are 100 ns, so milliseconds times 10000 gives ticks, and the double
            // keeps int.MaxValue times 10000 from overflowing. With residentTime 5000, an entry
            // expires once more than 50,000,000 ticks (5 s) have passed since its stamp. The stamp
            // is set on add, on setter writes and on reservation, but not on reads.
            return GetTimeTick() - node.Value.Ticks > _residentTime * 10000d;
        }
        /// <summary>
        /// Set while a sweep runs; the lock is reentrant and would let a nested call on the same
        /// thread through, so this flag makes that call return at once.
        /// </summary>
        private bool bExecuting = false;
         internal void OnTimeCallBack(object state)
        {
            lock (this)
            {
                if (bExecuting)
                    return;
                bExecuting = true;
                // Walks from the least recently touched end toward the front.
                LinkedListNode<ValueSlot<TKey, TValue>> node = _list.Last;
                LinkedListNode<ValueSlot<TKey, TValue>> previous = null;
                while (node != null)
                {
                    // Taken before any removal, because a node removed from the list no longer
                    // links to its neighbours.
                    previous = node.Previous;
                    if (Expire(node))
                    {
                        bool reserved = false;
                        if (TimeOut != null)
                        {
                            // The handler may replace the stored value through the ref argument
                            // and may set reserved to keep the entry.
                            TimeOut(this, node.Value.Key, ref node.Value.Value, ref reserved);
                        }
                        if (reserved)
                        {
                            // A reserved entry stays where it is and its age restarts from now.
                            node.Value.Ticks = GetTimeTick();
                        }
                        else
                        {
                            _dictionary.Remove(node.Value.Key);
                            _list.Remove(node);
                        }
                    }
                    node = previous;
                }
                bExecuting = false;
            }
        }

        static long GetTimeTick()
        {
            return DateTime.Now.Ticks;
        }
        public int CacheVolume
        {
            get
            {
                return _cacheVolume;
            }
            set
            {
                if (value == _cacheVolume)
                    return;
                lock (this)
                {
                    if (value < _cacheVolume)
                    {
                        // Trims from the back, so the least recently touched entries go first; for
                        // example, 10 entries with a new volume of 6 lose the last 4. A value of
                        // zero or below empties the cache.
                        while (_list.Count > 0 && _list.Count > value)
                        {
                            LinkedListNode<ValueSlot<TKey, TValue>> node = _list.Last;
                            _dictionary.Remove(node.Value.Key);
                            _list.RemoveLast();
                        }
                    }
                    // Raising the volume only stores the new value; nothing is evicted.
                    _cacheVolume = value;
                }

            }
        }

        public int ResidentTime
        {
            get
            {
                return _residentTime;
            }


            set
            {
                // Entries are judged against the new time at the next sweep; this setter takes no
                // lock.
                _residentTime = value;
                // Resets both the wait before the next sweep and the period after it.
                _timer.Change(value, value);
            }
        }
        #region IDictionary<TKey,TValue> Members

        public void Add(TKey key, TValue value)
        {
            KeyValuePair<TKey, TValue> item = new KeyValuePair<TKey, TValue>(key, value);
            Add(item);
        }


        public bool ContainsKey(TKey key)
        {
            bool b;
            lock (this)
            {
                b = _dictionary.ContainsKey(key);

            }
            return b;
        }
        public ICollection<TKey> Keys
        {

            get
            {
                ICollection<TKey> ic;
                lock (this)
                {
                    // This returns a copy of the keys taken under the lock, so reading it after the
                    // lock is released does not race with the sweep.
                    ic = new List<TKey>(_dictionary.Keys);
                }
                return ic;
            }
        }
        public bool Remove(TKey key)
        {
            bool b;
            lock (this)
            {
                if (_dictionary.ContainsKey(key))
                {
                    LinkedListNode<ValueSlot<TKey, TValue>> node = _dictionary[key];
                    _list.Remove(node);
                    _dictionary.Remove(key);
                    b = true;
                }
                else
                {
                    b = false;
                }
            }

            return b;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            LinkedListNode<ValueSlot<TKey, TValue>> node;
            bool b;
            lock (this)
            {

                // A missing key leaves node null, which selects the miss branch.
                _dictionary.TryGetValue(key, out node);

                if (null == node)
                {
                    value = default(TValue);
                    b = false;
                }
                else
                {
                    // Reads through the indexer, so a hit is moved to the front and OnHit may
                    // change the value returned.
                    value = this[key];
                    b = true;
                }
            }
            return b;

        }
        public ICollection<TValue> Values
        {

            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        public TValue this[TKey key]
        {
            get
            {
                TValue value;
                lock (this)
                {
                    if (_dictionary.ContainsKey(key))
                    {
                        LinkedListNode<ValueSlot<TKey, TValue>> node = _dictionary[key];
                        // Moves the hit to the front without restamping it, so reading an entry
                        // protects it from eviction by volume but not from expiry.
                        _list.Remove(node);
                        _list.AddFirst(node);
                        value = node.Value.Value;
                        if (OnHit != null)
                        {
                            // The handler may rewrite the value; if the new value differs by
                            // object.Equals, it is stored in the slot.
                            OnHit(this, key, ref value);
                            if (!object.Equals(value, node.Value.Value))
                            {
                                node.Value.Value = value;
                            }
                        }
                        return node.Value.Value;
                    }
                    else
                    {
                        // A miss does not throw; without OffHit it returns the default value.
                        value = default(TValue);
                        if (OffHit != null)
                        {
                            OffHit(this, key, ref value);
                            // Only a non-default value from OffHit is cached, as a new most recent
                            // entry that may evict the tail; the value is returned either way.
                            if (!object.Equals(value, default(TValue)))
                            {
                                Add(key, value);
                            }
                        }
                        return value;
                    }
                }
            }
            set
            {
                lock (this)
                {
                    if (_dictionary.ContainsKey(key))
                    {
                        LinkedListNode<ValueSlot<TKey, TValue>> node = _dictionary[key];
                        // Replaces the slot with a fresh time stamp, so the entry's age restarts;
                        // the count does not change, so nothing is evicted.
                        node.Value = new ValueSlot<TKey, TValue>(key, value, GetTimeTick());
                        _list.Remove(node);
                        _list.AddFirst(node);
                    }
                    else
                    {
                        // New keys go through Add, which may evict the tail.
                        Add(key, value);
                    }
                }

            }
        }


        #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            lock (this)
            {
                var vs = new ValueSlot<TKey, TValue>(item.Key, item.Value, GetTimeTick());

                var node = new LinkedListNode<ValueSlot<TKey, TValue>>(vs);

                // Dictionary.Add throws on a duplicate key before the node is put in _list,
                // keeping the two in step; callers must use the indexer setter to overwrite.
                _dictionary.Add(item.Key, node);
                _list.AddFirst(node);
                // Only one entry was added, so removing at most one tail entry restores the limit.
                // With a volume of 0, the new entry is itself the tail and is removed at once.
                if (_list.Count > _cacheVolume)
                {
                    // Remove takes the same lock again, which the reentrant lock allows.
                    Remove(_list.Last.Value.Key);
                }
            }
        }

        public void Clear()
        {
            lock (this)
            {
                _list.Clear();
                _dictionary.Clear();
            }
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            bool b;
            lock (this)
            {
                // Matches by key only; the value in item is ignored.
                b = _dictionary.ContainsKey(item.Key);
            }
            return b;
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Count
        {

            get
            {
                int i;
                lock (this)
                {
                    i = _dictionary.Count;
                }
                return i;
            }
        }
        public bool IsReadOnly
        {

            get
            {
                return false;
            }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes by key alone, whatever value item holds.
            return Remove(item.Key);
        }

        #endregion

        #region IEnumerable<KeyValuePair<TKey,TValue>> Members

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            lock (this)
            {
                // Stops only the timer; entries stay and reads and writes still work, but no more
                // sweeps run.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        #endregion

        #region Disposal
        private bool _disposed = false;

        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (!this._disposed)
                {

                    // Only an explicit Dispose stops the timer; on the finalizer path nothing is
                    // released.
                    if (disposing)
                    {
                        _timer.Dispose();
                    }

                }
                // Marked disposed on the finalizer path too, so any later call does nothing.
                this._disposed = true;
            }
        }
        ~Cache()
        {
            Dispose(false);
        }
		#endregion
    }
}
