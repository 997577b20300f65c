using System;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>
    /// Marks an item (or its collection) that carries a sort sequence: the column that holds it, the
    /// collection the numbers run in, the first number and the step between two rows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class WELNORENSortSeqAttribute : Attribute
    {
        private readonly string _seqName;
        private readonly string _collectionName;
        private readonly int _start;
        private readonly int _step;

        public WELNORENSortSeqAttribute()
            : this("SortSeq")
        {
        }

        public WELNORENSortSeqAttribute(string seqName)
            : this(seqName, (string)null, 1, 1)
        {
        }

        public WELNORENSortSeqAttribute(string seqName, int start, int step)
            : this(seqName, (string)null, start, step)
        {
        }

        public WELNORENSortSeqAttribute(string seqName, string collectionName, int start, int step)
        {
            _seqName = seqName;
            _collectionName = collectionName;
            _start = start;
            _step = step;
        }

        public WELNORENSortSeqAttribute(string seqName, Type collectionType, int start, int step)
            : this(seqName, collectionType.FullName, start, step)
        {
        }

        public string SeqName { get { return _seqName; } }

        public string CollectionName { get { return _collectionName; } }

        public int Start { get { return _start; } }

        public int Step { get { return _step; } }
    }
}
