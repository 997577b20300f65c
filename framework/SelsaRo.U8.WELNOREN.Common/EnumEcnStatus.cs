namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The state of an engineering change application (column Status): 1 open, 3 audited (released to the BOMs and routings), 4 closed.</summary>
    public enum EnumEcnStatus
    {
        Open = 1,
        Audited = 3,
        Released = Audited,
        Closed = 4,
    }
}
