namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>How a custom assembly is registered with the platform.</summary>
    public enum RegisterType
    {
        SingleRegType
    }
}
