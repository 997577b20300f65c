/*
 * Looks up work shifts by int id or string code through the shop-floor executor. Both indexers go
 * through the base class's _GetItem. _LoadItem picks the executor call by the key's runtime type
 * and wraps the row that RefRows.First returns. The item reads the id, code and description
 * through RefRows.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The work shifts by id or code, loaded through the shop-floor facade.</summary>
    public partial class WorkShiftRef
    {
        public WorkShiftRefItem this[int workShiftId]
        {
            get { return (WorkShiftRefItem)_GetItem(workShiftId); }
        }

        public WorkShiftRefItem this[string code]
        {
            get { return (WorkShiftRefItem)_GetItem(code); }
        }

        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            // A key that is neither int nor string leaves row null and gives null instead of
            // throwing.
            if (key is int)
                row = RefRows.First(SFExecutor.BFWorkShift_LoadById((int)key, this));
            else if (key is string)
                row = RefRows.First(SFExecutor.BFWorkShift_LoadByCode((string)key, this));
            return row == null ? null : new WorkShiftRefItem(row);
        }
    }

    /// <summary>A work shift: the columns of sfc_workshift.</summary>
    public partial class WorkShiftRefItem
    {
        public int WorkShiftId
        {
            get { return RefRows.Int(DataRow, "WorkShiftId"); }
        }

        public string Code
        {
            get { return RefRows.Text(DataRow, "Code"); }
        }

        public string Description
        {
            get { return RefRows.Text(DataRow, "Description"); }
        }
    }
}
