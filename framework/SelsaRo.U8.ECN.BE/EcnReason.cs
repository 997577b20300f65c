/*
 * Holds the engineering change reasons as one editable list. EcnReason wraps an EcnReasonDs and
 * builds an EcnReasonItems collection on first use, over a view of its EcnReason table. The rows
 * of that view appear as EcnReasonItem objects, each with a read-only id and an editable code and
 * description.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;

namespace SelsaRo.U8.ECN.BE
{
    /// <summary>The engineering change reasons, edited as one list (EcnReasonItems).</summary>
    public class EcnReason : BusinessEntity
    {
        public EcnReason(EcnReasonDs ds)
            : base("EcnReason", ds)
        {
        }

        public EcnReasonItems EcnReasonItems
        {
            get
            {
                EcnReasonItems items = (EcnReasonItems)_GetInnerDataItem("EcnReasonItems");
                // Reuses the collection already made for the entity, creating it only on first
                // access.
                return items ?? (EcnReasonItems)_CreateInnerDataItem("EcnReasonItems");
            }
        }

        private void __PrepareInnerItemDataSource_EcnReasonItems(out object objName, out DataView dv, out object[] param)
        {
            objName = "EcnReasonItems";
            // No filter or sort, current rows only: deleted reasons leave the list and added ones
            // show.
            dv = new DataView(((EcnReasonDs)DataObject).EcnReason, "", "", DataViewRowState.CurrentRows);
            param = null;
        }
    }

    /// <summary>The reasons of the list; a new one gets a temporary id, replaced when it is saved.</summary>
    public class EcnReasonItems : BusinessRowCollection
    {
        public EcnReasonItems(object name, DataView data)
            : base(name, data)
        {
        }

        public new EcnReasonItem this[int index]
        {
            get { return (EcnReasonItem)base[index]; }
        }

        public new EcnReasonItem Insert(int index)
        {
            return (EcnReasonItem)base.Insert(index);
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            // The new key sits below every current key and is at most -1, so keys 2 and -3 give
            // -4, and it never matches a positive id.
            newRow["ReasonId"] = EcnRows.TemporaryId(newRow.Table, "ReasonId");
        }
    }

    /// <summary>A reason: its code and description.</summary>
    public class EcnReasonItem : BusinessRowItem
    {
        public static class Fields
        {
            public const string ReasonId = "ReasonId";
            public const string Code = "Code";
            public const string Description = "Description";
        }

        public EcnReasonItem(DataRow data)
            : base(data)
        {
        }

        public int ReasonId
        {
            // Read-only here; the key of a new row is set by the collection when the row is added.
            get { return Convert.ToInt32(_GetPropertyValue(Fields.ReasonId)); }
        }

        public string Code
        {
            get { return (string)_GetPropertyValue(Fields.Code); }
            set { _SetProperty(Fields.Code, value); }
        }

        public string Description
        {
            get { return (string)_GetPropertyValue(Fields.Description); }
            set { _SetProperty(Fields.Description, value); }
        }
    }
}
