using System;
using SelsaRo.U8.Framework.Resource;
using BE = SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BO.UIP
{

    /// <summary>
    /// PURPOSE: 订单委外BO对象
    /// </summary>	 		
    [Serializable()]
    internal class BO02012 : BO02001
    {
        #region Algorithms
        #endregion
    }
}
