// Stand-in for the ADODB COM library: field attributes.
namespace ADODB
{
    public enum FieldAttributeEnum
    {
        adFldUnspecified = -1, adFldMayDefer = 2, adFldUpdatable = 4, adFldUnknownUpdatable = 8, adFldFixed = 16,
        adFldIsNullable = 32, adFldMayBeNull = 64, adFldLong = 128
    }
}
