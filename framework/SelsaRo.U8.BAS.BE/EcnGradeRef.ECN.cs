/*
 * Engineering change grades and reasons looked up by id. Each has a loader that reads through the
 * ECN facade and wraps the first row it gets back. The file also gives EmployeeRefItem a DeptCode
 * that is read only when the row's table has that column.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The engineering change grades by id.</summary>
    public partial class EcnGradeRef
    {
        /// <summary>
        /// The grade id is the key. Its int type picks the int path in _LoadItem.
        /// </summary>
        public EcnGradeRefItem this[int gradeId]
        {
            get { return (EcnGradeRefItem)_GetItem(gradeId); }
        }

        protected override object _LoadItem(object key)
        {
            // The key is cast to int, so a key of any other type throws InvalidCastException. An
            // empty result gives a null item, not an exception.
            DataRow row = RefRows.First(ECNExecutor.BFEcnGrade_LoadById((int)key, this));
            return row == null ? null : new EcnGradeRefItem(row);
        }
    }

    /// <summary>An engineering change grade: code, grade and description.</summary>
    [Serializable]
    public class EcnGradeRefItem : BusinessRowItem
    {
        public EcnGradeRefItem(DataRow data)
            : base("EcnGradeRefItem", data)
        {
        }

        public int GradeId
        {
            // A DBNull id reads as 0.
            get { return DataRow.IsNull("GradeId") ? 0 : Convert.ToInt32(DataRow["GradeId"]); }
        }

        public string Code
        {
            get { return RefRows.Text(DataRow, "Code"); }
        }

        public int Grade
        {
            // The grade is a number. A null grade reads as 0, the same as a stored 0.
            get { return DataRow.IsNull("Grade") ? 0 : Convert.ToInt32(DataRow["Grade"]); }
        }

        public string Description
        {
            get { return RefRows.Text(DataRow, "Description"); }
        }
    }

    /// <summary>The engineering change reasons by id.</summary>
    public partial class EcnReasonRef
    {
        /// <summary>
        /// The reason id is the key. It uses the same int-only loader pattern as grades.
        /// </summary>
        public EcnReasonRefItem this[int reasonId]
        {
            get { return (EcnReasonRefItem)_GetItem(reasonId); }
        }

        protected override object _LoadItem(object key)
        {
            // As with grades, a key that is not an int throws here, and a missing row gives null.
            DataRow row = RefRows.First(ECNExecutor.BFEcnReason_LoadById((int)key, this));
            return row == null ? null : new EcnReasonRefItem(row);
        }
    }

    /// <summary>An engineering change reason: code and description.</summary>
    [Serializable]
    public class EcnReasonRefItem : BusinessRowItem
    {
        public EcnReasonRefItem(DataRow data)
            : base("EcnReasonRefItem", data)
        {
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

    public partial class EmployeeRefItem
    {
        /// <summary>The department of the employee.</summary>
        public string DeptCode
        {
            // Without the Contains check, asking a DataRow for a column its table lacks throws
            // ArgumentException. Here such rows give null.
            get { return DataRow.Table.Columns.Contains("DeptCode") ? RefRows.Text(DataRow, "DeptCode") : null; }
        }
    }
}
