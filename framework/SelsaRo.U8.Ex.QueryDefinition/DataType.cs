namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>The type of a data item's values; the short names are the dictionary's names of the same types.</summary>
    public enum DataType
    {
        TypeString, TypeInt, TypeDecimal, TypeSingle, TypeDateTime, TypeBool, TypeGuid, TypeEnum, TypeImage,
        String = TypeString, Int = TypeInt, Decimal = TypeDecimal, Money = TypeDecimal, Float = TypeSingle,
        Date = TypeDateTime, Bool = TypeBool, Guid = TypeGuid, Image = TypeImage,
        UInt
    }
}
