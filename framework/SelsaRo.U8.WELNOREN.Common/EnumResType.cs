namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The kind of a resource (column ResType); 1 is a plain resource, the screen's default.</summary>
    public enum EnumResType
    {
        emResTypeResource = 1,
    }
}
