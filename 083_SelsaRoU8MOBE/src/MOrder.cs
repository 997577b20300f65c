/*
 * Wraps the single order row of an MOrderDs dataset as a business entity. Getters read the typed
 * row directly, while setters go through the base class's _SetProperty. The detail lines and the
 * user-defined items are created on first access and are built from the same dataset. Changing the
 * order code checks, through MOMExecutor, that the code does not already belong to a different
 * order. The coherence check loads reference data into the dataset and then checks the detail
 * collection.
 */
namespace SelsaRo.U8.MO.BE
{
    using System;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.MO.BE;
    using SelsaRo.U8.WELNOREN.BE;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.DOSchema.MO;

    public class MOrder : BusinessEntity, IOrder
    {
        private MOrderDs __dataSet;
        private MOrderDs.OrderRow __dataSource;

        public MOrder(MOrderDs doObj) : base("MOrder", doObj)
        {
            this.__dataSet = doObj;
            // Only the first row of the Order table is wrapped, so the dataset must hold at least
            // one order row or this indexing fails.
            this.__dataSource = doObj.Order[0];
            base._Init(this.__dataSource);
        }

        public int MoId
        {
            get
            {
                return this.__dataSource.MoId;
            }
            set
            {
                base._SetProperty("MoId", value);
            }
        }

        public string MoCode
        {
            get
            {
                return this.__dataSource.MoCode;
            }
            set
            {
                base._SetProperty("MoCode", value);
            }
        }

        public DocMasterUserDefinedItems UserDefinedItem
        {
            get
            {
                // Built on first read and returned from the base's store afterwards, so repeated
                // reads give the same object.
                DocMasterUserDefinedItems items = (DocMasterUserDefinedItems)base._GetDirectDataItem("UserDefinedItem");
                if (object.Equals(items, null))
                {
                    items = (DocMasterUserDefinedItems)base._CreateDirectDataItem("UserDefinedItem");
                }
                return items;
            }
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            objName = "UserDefinedItem";
            // A null column list is passed back along with the item name.
            cols = null;
        }

        public int VTid
        {
            get
            {
                return this.__dataSource.VTid;
            }
            set
            {
                base._SetProperty("VTid", value);
            }
        }

        public MOrderDetailCollection MOrderDetails
        {
            get
            {
                MOrderDetailCollection items = (MOrderDetailCollection)base._GetInnerDataItem("MOrderDetails");
                if (items == null)
                {
                    items = (MOrderDetailCollection)base._CreateInnerDataItem("MOrderDetails");
                }
                return items;
            }
        }

        private void __PrepareInnerItemDataSource_MOrderDetails(out object objName, out DataView data, out object[] param)
        {
            // With no MoId there is nothing to link detail rows to, so all three outputs are null.
            if (base.IsPropertyNull("MoId"))
            {
                data = null;
                objName = null;
                param = null;
            }
            else
            {
                // The detail table is taken from the same DataSet as this order's row, so details
                // and header stay in one dataset.
                DataTable t = base._DataSource.Table.DataSet.Tables["MOrderDetails"];
                // The empty filter keeps every current row of the table, ordered by SortSeq
                // ascending; the MoId is passed as the parameter for the collection.
                data = new DataView(t, "", "SortSeq ASC", DataViewRowState.CurrentRows);
                objName = "MOrderDetails";
                param = new object[] { this.MoId };
            }
        }

        private ItemChangeEventArgs __CheckPropertyMoCode(object oldVal, object newVal)
        {
            // Only orders that already exist are checked; a newly added order skips the code
            // lookup.
            if (base.ItemState != DataRowState.Added)
            {
                this.__CheckMoCode();
            }
            return null;
        }

        private void __CheckMoCode()
        {
            int somecode = MOMExecutor.BFMom_GetMoIdByCode(this.MoCode, this);
		    // A result of zero or less means no order uses the code. For example, if the lookup
		    // returns 7 and this order's MoId is 7, the check passes; if it returns 9, it throws.
		    if (somecode > 0 && somecode != this.MoId)
		    {
                throw new CheckException(-1019900, this, CResource.CreateResource("U8.BAS.1019900"));
            }
        }

        protected override void _CheckCoherence()
        {
            // Reference data is loaded before the details are checked, so their checks can use it.
            MomBEReferenceDataUtils.LoadMOrderReferenceData(this.__dataSet);
            this.MOrderDetails.CheckCoherence();
        }

        public override void Delete()
        {
            // Marks the order row as deleted in the dataset rather than removing it.
            this.__dataSet.Order.Rows[0].Delete();
        }

        public IOrderDetailCollection OrderDetails
        {
            get
            {
                // Returns the same lazily created collection through the IOrder interface type.
                return this.MOrderDetails;
            }
        }
    }
}
