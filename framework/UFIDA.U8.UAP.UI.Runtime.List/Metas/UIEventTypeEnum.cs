namespace UFIDA.U8.UAP.UI.Runtime.List
{
    /// <summary>
    /// The events of a general list that its toolbar items raise and its event handlers process.
    /// </summary>
    public enum UIEventTypeEnum
    {
        /// <summary>Asks for the filter and shows the list again.</summary>
        Column,
        ColumnSet,
        Preview,
        Print,
        ExportExcel,

        /// <summary>A row opened by a double click: its voucher is opened.</summary>
        DBClick,

        /// <summary>The list panel raises a row's double click under this name.</summary>
        EditClick = DBClick,

        VoucherSum,
        Refresh,
        VoucherConvert,
        VoucherCopy,
        VoucherBatchPrint,

        /// <summary>An event only custom or plug-in handlers process.</summary>
        Custom
    }
}
