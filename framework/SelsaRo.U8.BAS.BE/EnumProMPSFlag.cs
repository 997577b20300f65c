namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Whether an inventory is planned by the MPS (the inventory's MpsFlag).</summary>
    public enum EnumProMPSFlag
    {
        EnumProFlagNone = 0,
        EnumMpsFlag = 1,
    }
}
