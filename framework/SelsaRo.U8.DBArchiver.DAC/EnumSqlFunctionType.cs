namespace SelsaRo.U8.DBArchiver.DAC
{
    /// <summary>What a command does: writes rows, or calls a stored procedure.</summary>
    public enum EnumSqlFunctionType
    {
        E_WriteFunction,
        SP
    }
}
