/*
 * Holds the substitute rows of one allocation over a DataView. Each new row gets a fresh GUID
 * string id and the allocation id given at construction. Typed indexers, Insert and the nested
 * enumerator cast the base container's items to MoallocateSub. The enumerator drives both the
 * duplicate-part check and the coherence pass over every row. ATP quantities are filled from a
 * dataset returned by MOMExecutor and matched to each row by part id and by the owning
 * allocation's end demand date.
 */
namespace SelsaRo.U8.MO.BE
{
    using System;
    using System.Collections;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.MO.BE;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.BR;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.MO;

    public class MoAllocateSubCollection : BusinessRowCollection
    {
        private int __AllocateId;

        public MoAllocateSubCollection(object name, DataView data, int AllocateId)
            : base(name, data)
        {
            this.__AllocateId = AllocateId;
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            base._SetDefaultValue(newRow);
            // The row id is the string form of a new GUID, so every inserted row gets a distinct
            // key.
            newRow["MoallocateSubId"] = Guid.NewGuid().ToString();
            // Ties each new row to the allocation this collection was created for.
            newRow["AllocateId"] = this.__AllocateId;
        }

        public MoallocateSub this[int index]
        {
            get
            {
                IBusinessRowItemContainer container1 = this;
                return (MoallocateSub)container1[index];
            }
        }

        public MoallocateSub this[Guid id]
        {
            get
            {
                IBusinessRowItemContainer container1 = this;
                return (MoallocateSub)container1[id];
            }
        }

        public MoallocateSub Insert(int index)
        {
            IBusinessRowItemContainer container1 = this;
            return (MoallocateSub)container1.Insert(index);
        }

        public MoAllocateSubCollection.MoallocateSubEnumerator GetEnumerator()
        {
            return new MoAllocateSubCollection.MoallocateSubEnumerator(this);
        }

        /// <summary>
        /// Rejects a part that another row in this collection already holds. The row being changed
        /// is skipped, so it never trips the check against itself.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_MoallocateSubPart(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // The returned args carry the changed row and both the old and new PartId copied from
            // the incoming args.
            ItemChangeEventArgs args2 = new ItemChangeEventArgs("MoallocateSubPart");
            MoallocateSub sub = (MoallocateSub)item;
            args2.NewData["MoallocateSubObject"] = sub;
            args2.NewData["PartId"] = args.NewData["PartId"];
            args2.OldData["PartId"] = args.OldData["PartId"];
            // The part compared is the one the row currently reports through its PartId property.
            int partId = sub.PartId;
            int allocateId = sub.AllocateId;
            using (MoAllocateSubCollection.MoallocateSubEnumerator enumerator = this.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    MoallocateSub current = enumerator.Current;
                    // Rows with a null PartId are ignored, and the reference check stops the
                    // changed row from matching itself. For example, with rows holding parts 10
                    // and 12, a third row reporting part 10 throws.
                    if ((!current.IsPropertyNull("PartId") && (current.PartId == partId)) && !object.ReferenceEquals(current, sub))
                    {
                        throw new CheckException(-1014040, this, CResource.CreateResource("U8.BOM.1011809"));
                    }
                }
            }
            return args2;
        }

        protected ItemChangeEventArgs __CheckElement_Factor_ReplaceFlag(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // A replace-flag change runs no check and returns fresh args.
            return new ItemChangeEventArgs("MoallocateSubReplaceFlag");
        }

        protected override void _CheckCoherence()
        {
            using (MoAllocateSubCollection.MoallocateSubEnumerator enumerator = this.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    MoallocateSub current = enumerator.Current;
                    // Each row runs its own coherence check; the first failure stops the pass.
                    current.CheckCoherence();
                }
            }
        }

        public void ComponentSubATPProcess(string guid, int allocateid)
        {
            int partid;
            bool atpcheck;
            DateTime enddata;
            DataRow[] rows;
            string expression;
            DataSet ds = null;
            if (ds == null)
            {
                // The ATP data is fetched from MOMExecutor with the given guid and allocation id.
                ds = MOMExecutor.BFMomProcess_ComponentSubATPProcess(guid, allocateid, this);
            }


            if (ds != null)
            {

                for (int i = 0; i < base.Count; i++)
                {
                    atpcheck = false;
                    // Only rows with a valid part whose inventory is marked ATP-checkable are
                    // updated; every other row keeps its current ATPQty.
                    if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(this[i].Part))
                    {
                        atpcheck = this[i].Part.Inventory.ATPCheck.Checkable;
                    }
                    if (atpcheck)
                    {
                        if (!this[i].IsPropertyNull("PartId"))
                        {
                            partid = this[i].PartId;
                            // The date comes from the owner, so the owner must be a Moallocate or
                            // this cast throws.
                            enddata = ((Moallocate)this.Owner).EndDemDate;

                            // The filter joins the part id with the end demand date formatted as
                            // yyyy-MM-dd; for part 42 it reads PartId = 42 and date = followed by
                            // that quoted date.
                            expression = "PartId = " + partid + " and date = '" + enddata.ToString("yyyy-MM-dd") + "'";
                            rows = ds.Tables[0].Select(expression);
                            // Only the first matching row is used, and a null qty leaves the row's
                            // ATPQty as it was.
                            if ((rows.Length > 0) && rows[0]["qty"] != DBNull.Value)
                            {
                               this[i].ATPQty = DataConvertor.ToDecimal(rows[0]["qty"]);
                            }
                        }
                    }
                }
            }

        }

        public void SetATPQtyToZero()
        {
            for (int i = 0; i < base.Count; i++)
            {
                // Sets ATPQty to 0 on every row, whatever its part or ATP setting.
                this[i].ATPQty = 0;
            }
        }

        public class MoallocateSubEnumerator : BusinessRowCollectionEnumerator, IEnumerator
        {
            public MoallocateSubEnumerator(MoAllocateSubCollection coll)
                : base(coll)
            {
            }

            public MoallocateSub Current
            {
                get
                {
                    MoAllocateSubCollection _coll = (MoAllocateSubCollection)base._coll;
                    // Reads the row at the base enumerator's current index through the typed int
                    // indexer.
                    return _coll[base._nIndex];
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    // The non-generic IEnumerator path returns the same typed row.
                    return this.Current;
                }
            }
        }
    }
}
