using System;
using System.Collections.Generic;

namespace UFIDA.U8.UAP.UI.Runtime.List.Prints
{
    /// <summary>
    /// 打印服务
    /// </summary>
    public interface IPrintService : IDisposable
    {
        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }

        /// <summary>
        /// 初始化类
        /// </summary>
        void Initialize();

        /// <summary>
        /// 打印
        /// </summary>
        void Print();

        /// <summary>
        /// 打印预览。
        /// </summary>
        void Preview();

        /// <summary>
        /// 导出
        /// </summary>
        void Export();
    }
}
