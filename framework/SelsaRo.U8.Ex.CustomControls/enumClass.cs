namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>As a PropertyType: the value is one of the editor's comma-separated standard values.</summary>
    public partial class enumClass
    {
    }
}
