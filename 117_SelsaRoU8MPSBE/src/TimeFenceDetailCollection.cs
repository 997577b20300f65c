/*
 * Presents a DataView of time fence detail rows as a typed collection tied to one header id. The
 * default-value step for new rows applies the base defaults and then writes that id into the TfId
 * column. The indexers and Insert cast the base container's items to TimeFenceDetail. Enumeration
 * uses a matching enumerator that reads items back through the typed indexer. The structure check
 * accepts only one to three rows.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using System.Data;
namespace SelsaRo.U8.MPS.BE
{
#region TimeFenceDetail
    /// <summary>
    /// 时栏表体对象集合
    /// </summary>
    [WELNORENSortSeq("SortSeq", 1, 1)]
    public class TimeFenceDetailCollection : BusinessRowCollection
    {
        /// <summary>
        /// Header id given at construction and copied into TfId of each row passed to
        /// _SetDefaultValue.
        /// </summary>
        private int __TfId;
        public TimeFenceDetailCollection(object name, System.Data.DataView data, int TfId)
            : base(name, data)
        {
            __TfId = TfId;
        }
        protected override void _SetDefaultValue(System.Data.DataRow newRow)
        {

            base._SetDefaultValue(newRow); //WELNOREN System Default Value
            // Set after the base defaults so that it overrides any TfId value they put in.
            newRow["TfId"] = __TfId;

        }

        public new TimeFenceDetail this[int index]
        {
            get
            {
                return (TimeFenceDetail)((IBusinessRowItemContainer)this)[index];
            }
        }

        public new TimeFenceDetail this[Guid id]
        {
            get
            {
                return (TimeFenceDetail)((IBusinessRowItemContainer)this)[id];
            }
        }

        public new TimeFenceDetail Insert(int index)
        {
            return (TimeFenceDetail)((IBusinessRowItemContainer)this).Insert(index);
        }

        public override void CheckStructureIntegrity()
        {
            base.CheckStructureIntegrity();
            // Checked after the base check: 0 rows or 4 rows throw, while 1 to 3 rows pass.
            if (base.Count < 1 || base.Count > 3 )
            {
                throw new CollectionStructureIntegrityException(this, null);
            }
            
        }

        public override System.Collections.IEnumerator GetEnumerator()
        {
            return new TimeFenceDetailEnumerator(this);
        }
       
    }
    public class TimeFenceDetailEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
    {

        #region Constructors

        public TimeFenceDetailEnumerator(TimeFenceDetailCollection coll)
            : base(coll)
        { }
        #endregion

        #region Methods and Properties

        public new TimeFenceDetail Current
        {
            get
            {
                TimeFenceDetailCollection coll = (TimeFenceDetailCollection)_coll;
                // Uses the base enumerator's current position with the typed indexer.
                return coll[_nIndex];
            }
        }

        /// <summary>
        /// This explicit non-generic member returns the same typed item.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
        #endregion
    }

#endregion
}
