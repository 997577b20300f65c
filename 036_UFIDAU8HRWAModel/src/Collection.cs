/*
 * Hashtable keyed by lowercased strings that also remembers the order of adds, so items can be
 * read by case-insensitive key or by position. _sortlist maps positions 0..Count-1 to keys. Remove
 * renumbers it and Clear empties it. Enumeration via MyEnumerator follows the hashtable's own
 * order, not these positions.
 */
using System;
using System.Collections.Generic;

namespace UFIDA.U8.HR.WA.Model
{
    /// <summary>
    /// 这是对哈希表就行的修改，我们要能够按哈希表进行索引， 
    /// 。还要可以按对象在集合中的存在顺序进行索引。
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Collection : System.Collections.Hashtable
    {
        /// <summary>
        /// Maps a position to a lowercased key. It stays dense from 0 so that this[int] can index
        /// it.
        /// </summary>
        private System.Collections.Hashtable _sortlist = new System.Collections.Hashtable();

        #region override
        public override void Add(object key, object value)
        {
            // Keys are stored as lowercased text, so "Code" and "CODE" collide. A duplicate makes
            // base.Add throw ArgumentException before a position is recorded, which keeps both
            // tables in step.
            base.Add(key.ToString().ToLower(), value);
            _sortlist.Add(_sortlist.Count, key.ToString().ToLower());
        }
        public override void Remove(object key)
        {
            base.Remove(key.ToString().ToLower());
            AdjustSort();
        }
        #endregion

        #region 重叠
        public void Add(ICollectionEle value)
        {
            base.Add(value.CollectionKey.ToLower(), value);
            _sortlist.Add(_sortlist.Count, value.CollectionKey.ToLower());
        }
        public void Remove(ICollectionEle value)
        {
            base.Remove(value.CollectionKey.ToLower());
            AdjustSort();
        }
        #endregion
        /// <summary>
        /// 删除后调整排序
        /// </summary>
        private void AdjustSort()
        {
            // Keeps, in their old order, only the keys still in the table and renumbers them from
            // 0. For example, a, b, c at 0, 1, 2 with b removed become a at 0 and c at 1.
            System.Collections.Hashtable newlist = new System.Collections.Hashtable();
            for (int i = 0; i < _sortlist.Count; i++)
            {
                object key = _sortlist[i];
                if (key != null && base.ContainsKey(key))
                    newlist.Add(newlist.Count, key);
            }
            _sortlist = newlist;
        }
       
        public override void Clear()
        {
            base.Clear();
            _sortlist.Clear();
        }
        /// <summary>
        /// 按照键取出该项
        /// </summary>
        public override object this[object key]
        {
            get
            {
                return base[key.ToString().ToLower()];
            }
            set
            {
                // A key not already present is stored without a position, so this[int] cannot
                // reach it.
                base[key.ToString().ToLower()] = value;
            }
        }
        /// <summary>
        /// 按照顺序取出该项
        /// </summary>
        public object this[int index]
        {
            get
            {
                // _sortlist supplies the key, which then goes through the object indexer. An index
                // outside 0..Count-1 yields a null key, and the ToString call there throws
                // NullReferenceException.
                return this[_sortlist[index]];
            }
        }
        public MyEnumerator GetMyEnumerator()
        {
            return new MyEnumerator(this);
        }
    }
}
