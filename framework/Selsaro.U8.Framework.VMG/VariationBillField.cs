using System;

namespace Selsaro.U8.Framework.VMG
{
    /// <summary>
    /// A field of a tracked table (a row of variationbillfield): the key that matches the rows of two
    /// versions, or a field whose change is compared and shown under its caption (a resource id).
    /// </summary>
    [Serializable]
    public class VariationBillField
    {
        public string FieldName;
        public bool IsKey;
        public bool Comparable;
        public string Caption;
    }
}
