namespace SelsaRo.U8.Framework.Common
{
    /// <summary>The parameters of a query call: named values only.</summary>
    public interface IQueryParameterBase : IParameterBase
    {
    }
}
