/*
 * Declares what a refresh routine reads from its host: pushing message details under resource
 * captions, one detail row's values as a Hashtable by row index, the read-only editing mode and
 * current order, and the detail row count.
 */
using System.Collections;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.MO.UIP
{
    internal interface IRefreshSfcDataProvider
    {
        void PushMessInfos(object[] messDetails, params CResource[] captions);

        Hashtable GetRowData(int row);

        EnumBillEditingMode CurrentEditMode
        {
            get;
        }

    
        IOrder CurrentOrder
        {
            get;
        }

        int DetailCount { get; }
    }
}
