using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.BE
{
    /// <summary>The user-defined items of a document line: Define22 to Define37 of its row.</summary>
    [Serializable]
    public class DocDetailUserDefinedItems : UserDefinedItems
    {
        public DocDetailUserDefinedItems(DataRow data, string[] cols)
            : base(data, cols)
        {
        }
    }
}
