using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>
    /// An item of a basic archive's reference cache. Its Owner is the cache it was loaded into
    /// (BASReferenceObject), which tells whether the item is still the one it holds.
    /// </summary>
    [Serializable]
    public class BASReferenceItem : BusinessRowItem
    {
        [NonSerialized]
        private BASReferenceObject __reference;

        public BASReferenceItem(string name, DataRow data)
            : base(name, data)
        {
        }

        /// <summary>The cache the item was loaded into; null for an item loaded apart from a cache.</summary>
        public new object Owner
        {
            get { return __reference; }
        }

        internal BASReferenceObject Reference
        {
            set { __reference = value; }
        }
    }
}
