namespace SelsaRo.U8.Framework.Common
{
    /// <summary>The parameters of a save call: named values and the data object to save.</summary>
    public interface IPersistParameterBase : IParameterBase
    {
        object DataObject { get; set; }
    }
}
