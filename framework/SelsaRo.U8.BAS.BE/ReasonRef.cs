/*
 * Finds reasons by code: the single ReasonRef hands the code to _GetItem, and its _LoadItem
 * override builds a ReasonRefItem from the first row of the first table that
 * BFBAS870_LoadReasonRef returns. A null result, no table or an empty first table gives null, and
 * the item's properties give null for an empty column.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The reasons (of rework, ...) by code.</summary>
    public partial class ReasonRef : BASReferenceObject
    {
        public static readonly ReasonRef Instance = new ReasonRef();

        private ReasonRef() { }

        public ReasonRefItem this[string reasonCode]
        {
            get { return (ReasonRefItem)_GetItem(reasonCode); }
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFBAS870_LoadReasonRef((string)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new ReasonRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class ReasonRefItem
    {
        public string ReasonCode
        {
            get { return DataRow.IsNull("ReasonCode") ? null : (string)DataRow["ReasonCode"]; }
        }

        public string ReasonName
        {
            get { return DataRow.IsNull("ReasonName") ? null : (string)DataRow["ReasonName"]; }
        }
    }
}
