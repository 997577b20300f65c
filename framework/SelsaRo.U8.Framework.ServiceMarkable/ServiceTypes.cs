namespace SelsaRo.U8.Framework.ServiceMarkable
{
    /// <summary>The kind of a visible service.</summary>
    public enum ServiceTypes
    {
        Common,
    }
}
