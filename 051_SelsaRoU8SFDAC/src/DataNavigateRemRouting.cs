#region 备注
/********************************************************************
 * 
 * 功能描述(Descriptor)：  数据导航插件工序跟单
 * 
 *******************************************************************/
#endregion


using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Has the same navigation shape as DataNavigateMoRouting, but passes EnumMoOrder.GCRep to
    /// DACMoRouting for the first and last ids. Previous and next always return -1.
    /// </summary>
    public class DataNavigateRemRouting : DACMoRouting, IDataNavigateDAC
    {
        #region IDataNavigateDAC 成员

        object IDataNavigateDAC.GetFirstId()
        {
            return base.GetFirstId(EnumMoOrder.GCRep, true);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return base.GetLastId(EnumMoOrder.GCRep, true);
        }
        /// <summary>
        /// 暂时不具备自动跳转功能
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        object IDataNavigateDAC.GetNextId(object id)
        {
            // The id argument is ignored and a boxed -1 is returned on every call, so no step from
            // a given record is possible through this class.
            return -1;
        }
        /// <summary>
        /// 暂时不具备自动跳转功能
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        object IDataNavigateDAC.GetPrevId(object id)
        {
            return -1;
        }

        #endregion

    }
}
