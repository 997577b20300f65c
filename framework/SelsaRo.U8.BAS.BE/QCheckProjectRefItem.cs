/*
 * Wraps one data row as a BusinessRowItem under the type name QCheckProjectRefItem.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    [Serializable]
    public partial class QCheckProjectRefItem : BusinessRowItem
    {
        public QCheckProjectRefItem(DataRow data)
            : base("QCheckProjectRefItem", data)
        {
        }
    }
}
