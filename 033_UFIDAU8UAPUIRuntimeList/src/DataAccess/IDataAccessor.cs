using System;
using System.Collections;
using System.Collections.Generic;
using UFIDA.U8.Portal.Framework.Applications;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.DataAccess
{
    /// <summary>
    /// 数据访问的接口
    /// </summary>
    public interface IDataAccessor : IDisposable
    {
        /// <summary>
        /// 是否支持分页
        /// </summary>
        bool SupportPaginate { get; }

        /// <summary>
        /// 是否为即时性质的查询
        /// </summary>
        bool BeERQuery { get; }

        /// <summary>
        /// 是否需要传入参数
        /// </summary>
        bool NeedQueryParameter { get; }

        /// <summary>
        /// 一个UFIDA.U8.Portal.Framework.Applications.ILogin的基础实现。
        /// </summary>
        SelsaRo.U8.Framework.Login.UI.clsLogin Login { get; set; }

        /// <summary>
        /// DataAccessor元数据信息
        /// </summary>
        DataAccessMeta MetaInfo { get; set; }

        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }

        /// <summary>
        /// 初始化对象
        /// </summary>
        void Initialize();

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="dynQuerySetting"></param>
        /// <param name="extendInfos"></param>
        /// <returns></returns>
        QueryResult Query(QuerySetting dynQuerySetting, Hashtable extendInfos);

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="dynQuerySetting"></param>
        /// <param name="extendInfos"></param>
        /// <returns></returns>
        QueryResult StatisticQuery(QuerySetting dynQuerySetting, Hashtable extendInfos);
    }
  
}
