using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>The user-defined items of a document head: Define1 to Define16 of its head row.</summary>
    [Serializable]
    public class DocMasterUserDefinedItems : UserDefinedItems
    {
        public DocMasterUserDefinedItems(DataRow data, string[] cols)
            : base(data, cols)
        {
        }
    }
}
