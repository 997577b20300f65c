namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// How quantities move on from an inspected operation (column OpTransType): 1 without waiting for
    /// the inspection (the screens' default), 2 only what passed inspection, which an operation
    /// inspected on receipt forces and which needs an inspection method.
    /// </summary>
    public enum EnumOpTranslateType
    {
        NotInspected = 1,
        NOTINSP = NotInspected,
        QTD = NotInspected,
        UP_ARROW = NotInspected,
        Per = NotInspected,
        Number = NotInspected,
        AfterPass = 2,
        NeedAfterPass = AfterPass,
        Receipt = AfterPass,
        OpPass = AfterPass,
        // the n-th type, as the routing change screen names them
        value0 = NotInspected, value1 = AfterPass,
    }
}
