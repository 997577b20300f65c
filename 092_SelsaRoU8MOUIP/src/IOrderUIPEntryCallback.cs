/*
 * Declares what an order entry screen offers helpers: undo or direct save returning the order, the
 * editable bill editing mode, loading allocations for one detail, and the current data object and
 * order.
 */
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.DP;


namespace SelsaRo.U8.MO.UIP
{
    internal interface IOrderUIPEntryCallback
    {
        void UndoByEntry(IOrderDs ds, int orderDetailID, out SelsaRo.U8.MO.BE.IOrder orderEntity);

        void DirectSaveByEntry(out IOrder orderEntity);

        EnumBillEditingMode BillEditingMode
        {
            get;
            set;
        }

        void LoadMoAllocates(int moDId, bool reload);

        IOrderDs CurrentDataObject
        {
            get;
        }

        IOrder CurrentOrderBE
        {
            get;
        }

    
        void UpdatedCopyedData();
    }
}
