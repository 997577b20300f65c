/*
 * Wraps one data row as a BusinessRowItem under the type name OperationRefItem.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    [Serializable]
    public partial class OperationRefItem : BusinessRowItem
    {
        public OperationRefItem(DataRow data)
            : base("OperationRefItem", data)
        {
        }
    }
}
