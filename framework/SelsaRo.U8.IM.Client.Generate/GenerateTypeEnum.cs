namespace SelsaRo.U8.IM.Client.Generate
{
    /// <summary>What a voucher is generated from: the source voucher and the voucher it becomes.</summary>
    public enum GenerateTypeEnum
    {
        OrderToArrival,
        ArrivalToUnArrival,
        ArrivalToReject,
        ImOrder_To_ImCredit,
        FillTargetDataType,
        WareouseBill,
        MRP,
        OEOrder,
        invoice,
        InvoiceGenerateUnInvoice
    }
}
