namespace SelsaRo.U8.EX.Common
{
    /// <summary>The kind of an inventory line (binvtype): 1 is a discount (free) item, whose money may be negative.</summary>
    public enum EXEnumInvTypeAttribute
    {
        Normal = 0,
        PropFree = 1
    }
}
