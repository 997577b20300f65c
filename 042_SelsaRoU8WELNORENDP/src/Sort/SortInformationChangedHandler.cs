/*
 * Delegate signature for handlers given a business view instance together with its collection of
 * sort information objects.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public delegate void SortInformationChangedHandler(DPObject dpInstance, SortInfoObjectCollection sortInfos);

}
