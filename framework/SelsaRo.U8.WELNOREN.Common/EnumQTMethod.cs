namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// When an operation is inspected (column QtMethod). 1 is no inspection (the routing commands
    /// count inspected operations as QtMethod &lt;&gt; 1); 2 inspects every piece, so no sampling is
    /// set; 3 inspects on receipt into the operation. The screens name the same values differently.
    /// </summary>
    public enum EnumQTMethod
    {
        None = 1,
        NONE = None,
        N = None,
        NoCheck = None,
        Nooperating = None,
        免检 = None,
        AllCheck = 2,
        A = AllCheck,
        SelfInspection = AllCheck,
        CHECK_PROCESS_CARD = AllCheck,
        IQ = 3,
        ByOperation = IQ,
        // the n-th method, as the routing change screen names them
        value0 = None, value1 = AllCheck, value2 = IQ,
    }
}
