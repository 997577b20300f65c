using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.Filter
{
    /// <summary>
    /// 确定显示哪些数据的过虑服务。
    /// </summary>
    public interface IFilterService : IDisposable
    {
        object VBLogin
        {
            get;
            set;
        }
        /// <summary>
        /// 一个UFIDA.U8.Portal.Framework.Applications.ILogin的基础实现。
        /// </summary>
        SelsaRo.U8.Framework.Login.UI.clsLogin Login { get; set; }

        /// <summary>
        /// FilterService元数据信息
        /// </summary>
        FilterMeta MetaInfo { get; set; }

        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }

        /// <summary>
        /// 初始化对象
        /// </summary>
        void Initialize();

        /// <summary>
        /// 构造过虑条件字符串，条件不包括从主任务传过来的初始条件
        /// FilterInfo的RowFilter。
        /// </summary>
        /// <returns></returns>
        string ChangeFilterInfo();

        /// <summary>
        /// The same as ChangeFilterInfo(), with beHidden controlling whether the filter is built
        /// without showing the filter UI.
        /// </summary>
        string ChangeFilterInfo(bool beHidden);
    }
}
