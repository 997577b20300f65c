namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>
    /// The class of a production order line (column MoClass): 1 a normal order, 2 an outsourced
    /// order, 3 a rework order, 4 an operation plan order standing in for an independent order.
    /// </summary>
    public enum EnumMoClass
    {
        EnumNormal = 1,
        ProductOrder = EnumNormal,
        Normal = EnumNormal,
        VT_MoMain = EnumNormal,
        OutsizeMo = 2,
        VT_OutMo = OutsizeMo,
        Remanufacture = 3,
        RepairMO = Remanufacture,
        EnumAdjust = Remanufacture,
        WorkPointOrder = 4,
    }
}
