namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The transfer directions a batch work-hour query takes (condition Type); the screen shows it by value.</summary>
    public enum EnumTransformTypeSelection
    {
    }
}
