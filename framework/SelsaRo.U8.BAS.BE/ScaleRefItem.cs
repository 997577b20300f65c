using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The decimals of one kind of figure (column Scale).</summary>
    [Serializable]
    public partial class ScaleRefItem : BusinessRowItem
    {
        public ScaleRefItem(DataRow data)
            : base("ScaleRefItem", data)
        {
        }

        public int Scale
        {
            get { return Convert.ToInt32(DataRow["Scale"]); }
        }
    }
}
