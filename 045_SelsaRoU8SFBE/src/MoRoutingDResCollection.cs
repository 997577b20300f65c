/*
 * Holds the MoRoutingDRes rows that belong to one routing detail id and checks them against each
 * other. The constructor keeps the parent id, and _SetDefaultValue writes it into each new row so
 * inserted rows stay tied to that parent. The typed indexers and Insert cast what the framework
 * container returns to MoRoutingDRes, and the duplicate checks read the rows back through them. A
 * repeated ResSeq throws a CheckException, while a repeated ResId and BaseType pair only adds a
 * warning to the returned change arguments.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.SF.BE {
    using System;
    using System.Collections;
    using SelsaRo.U8.Framework.BE;
    using System.Data;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.Resource;

    
    /// <summary>
    /// MoRoutingDResCollection 
    /// </summary>
    [SelsaRo.U8.WELNOREN.BE.WELNORENSortSeq("ResSeq", "SelsaRo.U8.SF.BE.MoRoutingDResCollection", 10, 10)]
    public class MoRoutingDResCollection : BusinessRowCollection, System.Collections.IEnumerable {
        /// <summary>
        /// Parent MoRoutingDId given at construction; _SetDefaultValue copies it into every new
        /// row.
        /// </summary>
        private int __pkMoRoutingDId;

        public MoRoutingDResCollection(object name, DataView data, int MoRoutingDId)
            : base(name, data) {
            __pkMoRoutingDId = MoRoutingDId;
        }

        protected override void _SetDefaultValue(DataRow newRow) {
            base._SetDefaultValue(newRow);
            // Base defaults are applied first, so the parent id assigned after them is the value
            // that stays on the row. The cast expects the view's table to hold MoroutingResRow
            // rows.
            SelsaRo.U8.WELNOREN.DOSchema.SF.MoRoutingDs.MoroutingResRow drc = (SelsaRo.U8.WELNOREN.DOSchema.SF.MoRoutingDs.MoroutingResRow)newRow;
            drc.MoRoutingDId = __pkMoRoutingDId;
        }

        public new MoRoutingDRes this[int index] {
            get {
                IBusinessRowItemContainer ic = this;
                return (MoRoutingDRes)ic[index];
            }
        }

	    public new MoRoutingDRes this[Guid id] {
            get {
                IBusinessRowItemContainer ic = this;
                return (MoRoutingDRes)ic[id];
            }
	    }

        public new MoRoutingDRes Insert(int index)
        {
            IBusinessRowItemContainer ic = this;

            return (MoRoutingDRes)ic.Insert(index);
        }

        /// <summary>
        /// Rejects a duplicate sequence before building the result. The returned arguments carry
        /// the previous ResSeq, unboxed as an int, and the changed row under PRoutingDResObject.
        /// </summary>
        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_ResSeq(BusinessRowItem item, SelsaRo.U8.Framework.BE.ItemChangeEventArgs args) {
            MoRoutingDRes dr = (MoRoutingDRes)item;
            __CheckDupSeq(dr);
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("ResSeq");
            retArgs.OldData["ResSeq"] = (int)args.OldData["ResSeq"];
            retArgs.NewData["PRoutingDResObject"] = dr;
            return retArgs;
        }

        void __CheckDupSeq(MoRoutingDRes obj) {
            int c = base.Count;
            // A single row has nothing to clash with, and a row with no ResSeq is exempt. Rows
            // whose own ResSeq is null are skipped in the loop as well.
            if (c == 1 || obj.IsPropertyNull("ResSeq")) {
                return;
            }
            for (int i = 0; i < c; ++i) {
                MoRoutingDRes dr = this[i];
                if (dr.IsPropertyNull("ResSeq")) {
                    continue;
                }

                // The row being checked is skipped by reference. Example: with sequences 10, 20
                // and 10, checking the third row finds the first one and throws -1019902.
                if (dr != obj && dr.ResSeq == obj.ResSeq) {
                    throw new CheckException(-1019902, this, CResource.CreateResource("U8.BAS.1019902"));
                }
            }
        }

        /// <summary>
        /// Unlike the sequence check, a repeated resource only adds a warning and the row is kept.
        /// </summary>
        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_ResId(BusinessRowItem item, SelsaRo.U8.Framework.BE.ItemChangeEventArgs args) {
            MoRoutingDRes dr = (MoRoutingDRes)item;
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("BaseType");
            if( __CheckDupResId(dr) ) {
                retArgs.Warnings.Add(CResource.CreateResource("U8.SFC.1014058"));
            }
            return retArgs;
        }
        SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckElement_Factor_BaseType(BusinessRowItem item, SelsaRo.U8.Framework.BE.ItemChangeEventArgs args) {
            MoRoutingDRes dr = (MoRoutingDRes)item;
            SelsaRo.U8.Framework.BE.ItemChangeEventArgs retArgs = new SelsaRo.U8.Framework.BE.ItemChangeEventArgs("BaseType");
            if (__CheckDupResId(dr))
            {
                retArgs.Warnings.Add(CResource.CreateResource("U8.SFC.1014058"));
            }
            return retArgs;
        }

        bool __CheckDupResId(MoRoutingDRes obj) {
            int c = base.Count;
            // A null ResId or BaseType on obj means there is no match, and a null in either field
            // on a compared row skips that row.
            if (c == 1 || obj.IsPropertyNull("ResId") || obj.IsPropertyNull("BaseType")) {
                return false;
            }
            for (int i = 0; i < c; ++i) {
                MoRoutingDRes dr = this[i];
                if (dr.IsPropertyNull("ResId") || dr.IsPropertyNull("BaseType")) {
                    continue;
                }

                // Both fields must match. Example: rows (ResId 5, BaseType 1) and (5, 2) do not
                // clash, but two rows of (5, 1) return true.
                if (dr != obj && dr.ResId == obj.ResId && dr.BaseType == obj.BaseType) {
                    return true;
                }
            }
            return false;
        }

        #region IEnumerable 成员
        /// <summary>
        /// 返回枚举子
        /// </summary>
        public new MoRoutingDResEnumerator GetEnumerator() {
            return new MoRoutingDResEnumerator(this);
        }

        #endregion
    }

    /// <summary>
    /// MoRoutingDRes 的集合枚举类
    /// </summary>
    public class MoRoutingDResEnumerator : BusinessRowCollectionEnumerator, IEnumerator {
        public MoRoutingDResEnumerator(MoRoutingDResCollection coll)
            : base(coll) {
        }

        public new MoRoutingDRes Current {
            get {
                // Casts the base enumerator's collection back to this type and reads the current
                // position through the typed indexer, so enumeration yields MoRoutingDRes items.
                MoRoutingDResCollection coll = (MoRoutingDResCollection)_coll;
                return coll[_nIndex];
            }
        }
        //实现接口
        #region IEnumerator 成员

        object IEnumerator.Current {
            // The untyped interface returns the same typed row as the public Current.
            get { return this.Current; }
        }
        #endregion
    }
}
#pragma warning restore 1591
