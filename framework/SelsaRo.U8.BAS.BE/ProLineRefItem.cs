/*
 * Wraps one data row as a BusinessRowItem under the type name ProLineRefItem.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    [Serializable]
    public partial class ProLineRefItem : BusinessRowItem
    {
        public ProLineRefItem(DataRow data)
            : base("ProLineRefItem", data)
        {
        }
    }
}
