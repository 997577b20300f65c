using System;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP
{
    /// <summary>
    /// 标准库分类
    /// </summary>
    public enum StandardLibraryType
    {
        /// <summary>
        /// 全部标准函数
        /// </summary>
        All = 0,
        /// <summary>
        /// 数学函数
        /// </summary>
        Math = 1,
        /// <summary>
        /// 三角函数
        /// </summary>
        Trigonometry = 2,
        /// <summary>
        /// 自定义算法
        /// </summary>
        ShuangQu = 3,
        /// <summary>
        /// 集合
        /// </summary>
        Collect = 4,
        /// <summary>
        /// 控制
        /// </summary>
        Control = 5,
        /// <summary>
        /// 日期
        /// </summary>
        Date = 6,
        /// <summary>
        /// 数据类型转换
        /// </summary>
        Convert=7
    }
}
