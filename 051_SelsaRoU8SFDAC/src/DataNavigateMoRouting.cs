#region 备注
/********************************************************************
 * 
 * 功能描述(Descriptor)：  用于数据导航的工序跟单DAC类
 * 
 *******************************************************************/
#endregion

using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Serves the navigation interface by passing EnumMoOrder.Process to the GetFirstId and
    /// GetLastId inherited from DACMoRouting. Previous and next always answer -1.
    /// </summary>
    public class DataNavigateMoRouting : DACMoRouting, IDataNavigateDAC
    {
        #region IDataNavigateDAC 成员

        /// <summary>
        /// This is implemented explicitly, so it can be reached only through an IDataNavigateDAC
        /// reference. The int returned by the base call is boxed into object.
        /// </summary>
        object IDataNavigateDAC.GetFirstId()
        {
            return base.GetFirstId(EnumMoOrder.Process, true);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return base.GetLastId(EnumMoOrder.Process, true);
        }
        /// <summary>
        /// 暂时不具备自动跳转功能
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        object IDataNavigateDAC.GetNextId(object id)
        {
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
