/*
 * Typed row collection for the resources of one routing operation. The constructor fixes the
 * operation key, and each new row receives it. The check handlers react to changes of sequence,
 * resource or base type: a duplicate sequence throws a CheckException, and a resource used twice
 * with the same base type adds a warning. A ResId change also returns change arguments that carry
 * the old and new ResId and the row itself. The enumerator hands out typed PRoutingDRes items.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.SF.BE {
    using System;
    using System.Collections;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;

    /// <summary>
    /// The resources of one product routing operation (PRoutingDetail), the rows of ProutingDRes
    /// with its PRoutingDId: sequences are unique, a resource used twice on the same base type is
    /// a warning, and a resource change is raised to the operation, which checks it against its
    /// work centre.
    /// </summary>
    [SelsaRo.U8.WELNOREN.BE.WELNORENSortSeq("ResSeq", "SelsaRo.U8.SF.BE.PRoutingDResCollection", 10, 10)]
    public class PRoutingDResCollection : BusinessRowCollection, IEnumerable {
        /// <summary>
        /// Operation key that _SetDefaultValue writes into each new row.
        /// </summary>
        private int __pkPRoutingDId;

        public PRoutingDResCollection(object name, DataView data, int pRoutingDId)
            : base(name, data) {
            __pkPRoutingDId = pRoutingDId;
        }

        protected override void _SetDefaultValue(DataRow newRow) {
            base._SetDefaultValue(newRow);
            ((PRoutingDs.ProutingDResRow)newRow).PRoutingDId = __pkPRoutingDId;
        }

        /// <summary>
        /// Hides the base indexer to return typed PRoutingDRes items; the Guid overload does the
        /// same by row id.
        /// </summary>
        public new PRoutingDRes this[int index] {
            get { return (PRoutingDRes)((IBusinessRowItemContainer)this)[index]; }
        }

        public new PRoutingDRes this[Guid id] {
            get { return (PRoutingDRes)((IBusinessRowItemContainer)this)[id]; }
        }

        public new PRoutingDRes Insert(int index) {
            return (PRoutingDRes)((IBusinessRowItemContainer)this).Insert(index);
        }

        private ItemChangeEventArgs __CheckElement_Factor_ResSeq(BusinessRowItem item, ItemChangeEventArgs args) {
            __CheckDupSeq((PRoutingDRes)item);
            // This handler only throws on a duplicate sequence and returns no change arguments.
            return null;
        }

        private ItemChangeEventArgs __CheckElement_Factor_ResId(BusinessRowItem item, ItemChangeEventArgs args) {
            PRoutingDRes obj = (PRoutingDRes)item;
            // New arguments are built rather than passing args on, holding only ResId plus the row
            // under PRoutingDResObject.
            ItemChangeEventArgs result = new ItemChangeEventArgs("ResId");
            if (__CheckDupResId(obj)) {
                result.Warnings.Add(CResource.CreateResource("U8.SFC.1014058"));
            }
            result.OldData["ResId"] = args.OldData["ResId"];
            result.NewData["ResId"] = args.NewData["ResId"];
            result.NewData["PRoutingDResObject"] = obj;
            return result;
        }

        private ItemChangeEventArgs __CheckElement_Factor_BaseType(BusinessRowItem item, ItemChangeEventArgs args) {
            // A BaseType change can only produce the duplicate warning; it carries no data.
            ItemChangeEventArgs result = new ItemChangeEventArgs("BaseType");
            if (__CheckDupResId((PRoutingDRes)item)) {
                result.Warnings.Add(CResource.CreateResource("U8.SFC.1014058"));
            }
            return result;
        }

        private bool __CheckDupResId(PRoutingDRes obj) {
            // A single row cannot clash, and a row whose ResId or BaseType is null is never a
            // duplicate.
            if (Count == 1 || obj.IsPropertyNull("ResId") || obj.IsPropertyNull("BaseType")) {
                return false;
            }
            for (int i = 0; i < Count; i++) {
                PRoutingDRes other = this[i];
                // Another row matches only when both keys are set and equal. Rows (5,1) and (5,1)
                // match, while (5,1) and (5,2) do not.
                if (other != obj && !other.IsPropertyNull("ResId") && !other.IsPropertyNull("BaseType")
                    && other.ResId == obj.ResId && other.BaseType == obj.BaseType) {
                    return true;
                }
            }
            return false;
        }

        private void __CheckDupSeq(PRoutingDRes obj) {
            // As with resources, a lone row or a null sequence is never checked.
            if (Count == 1 || obj.IsPropertyNull("ResSeq")) {
                return;
            }
            for (int i = 0; i < Count; i++) {
                PRoutingDRes other = this[i];
                if (other != obj && !other.IsPropertyNull("ResSeq") && other.ResSeq == obj.ResSeq) {
                    // Error -1019902 is raised on the first other row with the same ResSeq, which
                    // stops the change.
                    throw new CheckException(-1019902, this, CResource.CreateResource("U8.BAS.1019902"));
                }
            }
        }

        public new PRoutingDResEnumerator GetEnumerator() {
            return new PRoutingDResEnumerator(this);
        }
    }

    public class PRoutingDResEnumerator : BusinessRowCollectionEnumerator, IEnumerator {
        public PRoutingDResEnumerator(PRoutingDResCollection coll)
            : base(coll) {
        }

        public new PRoutingDRes Current {
            // Returns the typed item at the base enumerator's current index.
            get { return ((PRoutingDResCollection)_coll)[_nIndex]; }
        }

        object IEnumerator.Current {
            get { return this.Current; }
        }
    }
}
#pragma warning restore 1591
