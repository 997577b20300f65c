namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Whether a resource takes part in capacity planning (column PlanFlag); 1, planned, is the screens' default.</summary>
    public enum EnumPlanFlag
    {
        Plan = 1,
        PLAN = Plan,
        FNearPlan = Plan,
        EachHeel = Plan,
        FastPlanning = Plan,
        // the flag the routing change screen sets by default
        Leave = Plan,
    }
}
