using System;
using System.Collections.Generic;

namespace UFIDA.U8.UAP.UI.Runtime.List.Prints
{
    /// <summary>
    /// 打印服务
    /// </summary>
    public partial interface IPrintService : IDisposable
    {
        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }
    }
}
