using System;
using System.Collections;

namespace Selsaro.U8.Framework.VMG
{
    /// <summary>The tracked tables of a bill type, in the order they were defined (their table ids).</summary>
    [Serializable]
    public class VariationBillTableCollectionBase : CollectionBase
    {
        public IVariationBillTable this[int index]
        {
            get { return (IVariationBillTable)List[index]; }
        }

        public int Add(IVariationBillTable table)
        {
            return List.Add(table);
        }
    }
}
