using System;
using System.Data;

using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Server.BusinessObject.Interface
{
    /// <summary>
    /// 回填业务对象接口
    /// 
    /// 名称：IBackFillBO
    /// 创建时间：2008-12-17
    /// 简要说明：
    /// 
    /// 该类主要是回填的接口部分，具体参见实现类中方法。
    /// 
    /// </summary>
    public interface IBackFillBO
    {
        /// <summary>
        /// 做回填 
        /// </summary>
        void DoBackFill();

        /// <summary>
        /// 生成实体对象集
        /// </summary>
        /// <param name="objectid"></param>
        /// <param name="head"></param>
        /// <param name="detail"></param>
        void GenerateEntityCollection(String objectid,DataTable head,DataTable detail);
    }
}
