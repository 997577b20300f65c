namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>The state of a production order line (column Status); 1 is a new, unchecked order.</summary>
    public enum EnumStatus
    {
        Opening = 1,
        Uncheck = Opening,
        // production order lines: 1 new, 2 locked, 3 audited (released to production), 4 closed; a
        // BOM or routing state (EnumNA, EnumEff, EnumDis) has the same numbers
        NA = Opening,
        New = NA,
        EnumNA = NA,
        RLS = 2,
        Disable = RLS,
        Transacting = RLS,
        STA = 3,
        Approved = STA,
        audited = STA,
        Started = STA,
        EnumEff = STA,
        CLS = 4,
        Closed = CLS,
        // an engineering change application: new (not yet released)
        ecnaNew = Opening,
        ENUM_NoIssue = Opening,
        closed = CLS,
        EnumDis = CLS,
        // a demand of the ATP query: issued or not yet
        Issued = 5,
        UnIssue = 6,
        // a planned order of MPS/MRP (mps_netdemand): 0 as the plan run made it, 1 firmed by the planner
        None = 0,
        Running = None,
        Fixed = Opening,
        Firmed = Fixed,
    }
}
