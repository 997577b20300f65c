using System.Collections.Generic;
using UFIDA.U8.UAP.UI.Runtime.List;
using Infragistics.Win.UltraWinGrid;

namespace UFIDA.U8.UAP.UI.Runtime.List.Prints
{
    /// <summary>
    /// 打印服务接口
    /// </summary>
    public partial interface IPrintService
    {
        /// <summary>
        /// 初始化 服务
        /// </summary>
        void Initialize();

        /// <summary>
        /// 打印
        /// </summary>
        void Print();

        /// <summary>
        /// 打印预览
        /// </summary>
        void Preview();

        /// <summary>
        /// 导出打印文件
        /// </summary>
        void Export();


        /// <summary>
        /// Returns the visible columns of the grid's first band, sorted by header visible position;
        /// print and export columns follow this order.
        /// </summary>
        List<UltraGridColumn> GetColumnByDisplayOrder();
    }
}
