/*
 * Business entity over the first Resource row of a ResourceDs. The UserDefinedItem child and the
 * ResQtys collection are created on first read through the framework's Prepare methods. A ResCode
 * change is checked against existing resources, and Delete removes the quantity and exception rows
 * along with the resource row.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.SF.BE {
    using System;
    using System.Data;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BE.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.WELNOREN.BE;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.BAS.BE;

    /// <summary>
    /// A resource (table Resource of ResourceDs) with its quantities per work centre (ResQtys) and
    /// their capacity exceptions. A resource code is taken only once.
    /// </summary>
    public class Resource : BusinessEntity {
        private ResourceDs __dataSet;
        private ResourceDs.ResourceRow __dataSource;

        public Resource(ResourceDs doObj)
            : base("Resource", doObj) {
            __dataSet = doObj;
            // The entity always works on row 0 of the Resource table.
            __dataSource = doObj.Resource[0];
            _Init(__dataSource);
        }

        public int ResId {
            get { return __dataSource.ResId; }
        }

        public string ResCode {
            get { return __dataSource.ResCode; }
            set { _SetProperty("ResCode", value); }
        }

        public string Description {
            get { return __dataSource.Description; }
            set { _SetProperty("Description", value); }
        }

        public EnumResType ResType {
            get { return (EnumResType)__dataSource.ResType; }
            set { _SetProperty("ResType", value); }
        }

        public EnumBaseType BaseType {
            get { return (EnumBaseType)__dataSource.BaseType; }
            set { _SetProperty("BaseType", value); }
        }

        public EnumFeeType FeeType {
            get { return (EnumFeeType)__dataSource.FeeType; }
            set { _SetProperty("FeeType", value); }
        }

        public int VTid {
            get { return __dataSource.VTid; }
            set { _SetProperty("VTid", value); }
        }

        public UserDefinedItems UserDefinedItem {
            get {
                UserDefinedItems item = (UserDefinedItems)_GetDirectDataItem("UserDefinedItem");
                // Created on first access, then reused through _GetDirectDataItem.
                if (item == null) item = (UserDefinedItems)_CreateDirectDataItem("UserDefinedItem");
                return item;
            }
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols) {
            objName = "UserDefinedItem";
            // A null column list is passed to the framework as it stands.
            cols = null;
        }

        public ResQtyCollection ResQtys {
            get {
                ResQtyCollection item = (ResQtyCollection)_GetInnerDataItem("ResQtys");
                if (item == null) item = (ResQtyCollection)_CreateInnerDataItem("ResQtys");
                return item;
            }
        }

        private void __PrepareInnerItemDataSource_ResQtys(out object objName, out DataView dv, out object[] param) {
            // The view holds only the current rows of ResQty whose ResId is this resource's. With
            // ResId 12, for example, the filter is "ResId = 12".
            dv = new DataView(__dataSet.ResQty, "ResId = " + ResId.ToString(), "", DataViewRowState.CurrentRows);
            objName = "ResQtys";
            // ResId is passed as the parameter for the ResQtys collection.
            param = new object[] { ResId };
        }

        private ItemChangeEventArgs __CheckPropertyResCode(object oldVal, object newVal) {
            // A null code needs no lookup.
            if (IsPropertyNull("ResCode")) {
                return null;
            }
            // the code of another resource may not be taken
            if (BASBEValidater.IsValidResouce(ResourceRef.Instance[ResCode])) {
                throw new CheckException(-1019901, this, CResource.CreateResource("U8.BAS.1019901"));
            }
            return null;
        }

        /// <summary>Marks the resource deleted with its quantities and their exceptions.</summary>
        public override void Delete() {
            // With no resource row there is nothing to delete.
            if (__dataSet.Resource.Rows.Count < 1) {
                return;
            }
            // Every row of the ResException and ResQty tables in the data set is deleted,
            // exceptions first. The loops run backward because deleting a newly added row removes
            // it from Rows, which would shift the indexes of a forward loop.
            for (int i = __dataSet.ResException.Rows.Count - 1; i >= 0; i--) {
                __dataSet.ResException.Rows[i].Delete();
            }
            for (int i = __dataSet.ResQty.Rows.Count - 1; i >= 0; i--) {
                __dataSet.ResQty.Rows[i].Delete();
            }
            // The resource row is deleted last, after its dependent rows.
            __dataSource.Delete();
        }
    }
}
#pragma warning restore 1591
