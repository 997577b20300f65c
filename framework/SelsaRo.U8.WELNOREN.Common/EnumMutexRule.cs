namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// How the optional components of an option class exclude one another (column MutexRule): one
    /// of all, or none excludes another (a component that is not optional, and every component of a
    /// standard BOM).
    /// </summary>
    public enum EnumMutexRule : byte
    {
        All = 1,
        None = 2,
    }
}
