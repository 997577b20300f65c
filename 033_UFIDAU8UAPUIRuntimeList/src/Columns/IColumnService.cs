using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.Columns
{
    /// <summary>
    /// 对Column（列）进行处理的接口
    /// </summary>
    public interface IColumnService : IDisposable
    {
        /// <summary>
        /// 一个UFIDA.U8.Portal.Framework.Applications.ILogin的基础实现。
        /// </summary>
        SelsaRo.U8.Framework.Login.UI.clsLogin Login { get; set; }

        /// <summary>
        /// IColumnService元数据信息
        /// </summary>
        ColumnMeta MetaInfo { get; set; }

        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }

        /// <summary>
        /// 设置需要操作的列表或表格，目前支持类型
        /// UltraActiveListView.ActiveListView和Infragistics.Win.UltraWinGrid.UltraGrid
        /// </summary>
        /// <param name="grid"></param>
        void SetListGrid(Object grid);

        /// <summary>
        /// 初始化对象
        /// </summary>
        void Initialize();
        
        /// <summary>
        /// 取得Grid表格的列信息
        /// </summary>
        /// <returns></returns>
        List<GridColumnInfo> GetGridColumns();

        /// <summary>
        /// 设置列的信息，并生成列信息描述的Action对象
        /// </summary>
        /// <returns></returns>
        List<GridColumnInfo> ChangeColumns();

        /// <summary>
        /// Re-applies the current column settings to the grid set through SetListGrid.
        /// </summary>
        void RefreshGridColumns();

    }
}
