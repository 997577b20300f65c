/*
 * A serializable row wrapper for one employee. Its properties are defined in partial parts.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    [Serializable]
    public partial class EmployeeRefItem : BusinessRowItem
    {
        public EmployeeRefItem(DataRow data)
            : base("EmployeeRefItem", data)
        {
        }
    }
}
