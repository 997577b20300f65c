namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// How an inspected operation is sampled (column DtMethod): 1 by rate (keeps DtRate), 2 by a
    /// fixed number (keeps DtNum), 3 by AQL (keeps DtStyle, QtLevel, AqlVal), 4 by a custom rule
    /// (keeps CruleCode). The screens name the same values differently.
    /// </summary>
    public enum EnumDtMethod
    {
        ByRatio = 1,
        BY_BATCH_TEST = ByRatio,
        N = ByRatio,
        Full = ByRatio,
        Complete = ByRatio,
        Percent = ByRatio,
        ByNumber = 2,
        FIXED_RATE_SAMPLING = ByNumber,
        All = ByNumber,
        RateCheck = ByNumber,
        Num = ByNumber,
        NumInsp = ByNumber,
        Aql = 3,
        AQL_SAMPLING = Aql,
        ByRate = Aql,
        AqlCheck = Aql,
        Percentage = Aql,
        ConfByAQL = Aql,
        CustomRule = 4,
        CUSTOMER_SAMPLING = CustomRule,
        CUSTOM = CustomRule,
        FourWeekCheck = CustomRule,
        Nodt = CustomRule,
        OftenTest = CustomRule,
        CountByFormula = CustomRule,
        Crule = CustomRule,
        // the n-th method, as the routing change screen names them
        value0 = ByRatio, value1 = ByNumber, value2 = Aql, value3 = CustomRule,
    }
}
