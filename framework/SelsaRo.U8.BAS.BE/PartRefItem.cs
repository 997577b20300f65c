using System;
using System.Data;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BAS.BE
{
    [Serializable]
    public partial class PartRefItem : BusinessRowItem
    {
        public PartRefItem(DataRow data)
            : base("PartRefItem", data)
        {
        }

        /// <summary>The names of the properties the screens ask about.</summary>
        public static class Properties
        {
            public const string BasEngineerFigNo = "BasEngineerFigNo";
        }
    }
}
