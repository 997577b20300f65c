/*
 * Finds standard operations by id or by code. Both indexers go to _GetItem, and the _LoadItem
 * override calls the BAS facade that matches the key's type and wraps the row from RefRows.First
 * in an OperationRefItem.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The standard operations by id or code.</summary>
    public partial class OperationRef
    {
        public OperationRefItem this[int operationId]
        {
            get { return (OperationRefItem)_GetItem(operationId); }
        }

        public OperationRefItem this[string opCode]
        {
            get { return (OperationRefItem)_GetItem(opCode); }
        }

        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            // A key that is neither int nor string calls no facade, leaves row null and returns
            // null instead of throwing.
            if (key is int)
                row = RefRows.First(BASExecutor.BFBas_LoadOperationById((int)key, this));
            else if (key is string)
                row = RefRows.First(BASExecutor.BFBas_LoadOperationByCode((string)key, this));
            // The item is built only when a row came back; otherwise the result is null.
            return row == null ? null : new OperationRefItem(row);
        }
    }

    /// <summary>A standard operation: its id, code and description.</summary>
    public partial class OperationRefItem
    {
        public int OperationId
        {
            get { return RefRows.Int(DataRow, "OperationId"); }
        }

        public string OpCode
        {
            get { return RefRows.Text(DataRow, "OpCode"); }
        }

        public string Description
        {
            get { return RefRows.Text(DataRow, "Description"); }
        }
    }
}
