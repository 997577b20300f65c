namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>An object a PropertyEditor edits through the UITypeEditor its type names.</summary>
    public partial interface ICustomObject
    {
    }
}
