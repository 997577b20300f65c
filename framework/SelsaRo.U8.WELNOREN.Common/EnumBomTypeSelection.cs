namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Which BOMs a batch selection takes by type (compared with BomType; 0 takes all).</summary>
    public enum EnumBomTypeSelection
    {
        ALL = 0,
        GeneralBom = 1,
        SubstituteBom = 2,
    }
}
