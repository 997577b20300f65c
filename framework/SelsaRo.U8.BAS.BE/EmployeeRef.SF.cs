/*
 * Employees looked up by code through one shared instance. The loader fetches the employee through
 * the BAS facade and wraps the first row it gets back.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The employees by code.</summary>
    public partial class EmployeeRef : BASReferenceObject
    {
        /// <summary>
        /// This is the single shared instance. The private constructor prevents any other.
        /// </summary>
        public static readonly EmployeeRef Instance = new EmployeeRef();

        private EmployeeRef() { }

        public EmployeeRefItem this[string code]
        {
            get { return (EmployeeRefItem)_GetItem(code); }
        }

        /// <summary>
        /// Only string keys reach the facade. Other key types give null without calling it.
        /// </summary>
        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            if (key is string)
                row = RefRows.First(BASExecutor.BFEmployee_LoadByCode((string)key, this));
            return row == null ? null : new EmployeeRefItem(row);
        }
    }

    /// <summary>An employee: code and name.</summary>
    public partial class EmployeeRefItem
    {
        public string EmplCode
        {
            get { return RefRows.Text(DataRow, "EmplCode"); }
        }

        public string EmplName
        {
            get { return RefRows.Text(DataRow, "EmplName"); }
        }
    }
}
