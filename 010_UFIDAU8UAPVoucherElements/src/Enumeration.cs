using System;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    #region 枚举类型
   
    /// <summary>
    /// 异常类型
    /// </summary>
    [Serializable]
    public enum ExceptionTypeEnum
    {
        /// <summary>
        /// 数据库异常
        /// </summary>
        DataBase = 0,
        /// <summary>
        /// Xml异常
        /// </summary>
        Xml = 1,
        /// <summary>
        /// 对象异常
        /// </summary>
        Object = 2,
        /// <summary>
        /// 值改变异常
        /// </summary>
        Cancluate = 4,
        /// <summary>
        /// 未知异常
        /// </summary>
        UnKonwn = 8,
        /// <summary>
        /// 错误
        /// </summary>
        Error = 16,
        /// <summary>
        /// 警告
        /// </summary>
        Warnning = 17
    }

    /// <summary>
    /// 业务数据存取模式
    /// </summary>
    [Serializable]
    public enum EnumSaveType
    {
        /// <summary>
        /// 增加数据
        /// </summary>
        Add,
        /// <summary>
        /// 修改数据
        /// </summary>
        Modify,
        /// <summary>
        /// 删除数据
        /// </summary>
        Delete,
        /// <summary>
        /// 审核
        /// </summary>
        Auth=4,
        /// <summary>
        /// 弃审
        /// </summary>
        UnAuth=8,
        /// <summary>
        /// 未知
        /// </summary>
        UnKown=16
    }

    /// <summary>
    /// 功能类型
    /// </summary>
    [Serializable]
    public enum EnumFunctionType
    {
        /// <summary>
        /// 已实现的OLD功能
        /// </summary>
        TOOLD,
        /// <summary>
        /// 单据保存
        /// </summary>
        SAVE,
        /// <summary>
        /// 发布消息
        /// </summary>
        PUBLISHEVENT
    }

    /// <summary>
    /// 表访问模式
    /// </summary>
    [Serializable]
    public enum AccessModeEnum
    {
        /// <summary>
        /// 读
        /// </summary>
        Read,
        /// <summary>
        /// 写
        /// </summary>
        Write,
        /// <summary>
        /// 读写都可
        /// </summary>
        ReadWrite,
        /// <summary>
        /// 空
        /// </summary>
        None
    }

    /// <summary>
    /// 表类型
    /// </summary>
    [Serializable]
    public enum TableTypeEnum
    {
        /// <summary>
        /// 单据头表
        /// </summary>
        Head,
        /// <summary>
        /// 单据体表
        /// </summary>
        Body,
        /// <summary>
        /// 单据体表的子表
        /// </summary>
        SubTable,
        /// <summary>
        /// 未知
        /// </summary>
        Unkown = 4
    }

    /// <summary>
    /// 表创建模式
    /// </summary>
    [Serializable]
    public enum TableSourceTypeEnum
    {
        /// <summary>
        /// 创建
        /// </summary>
        Created,
        /// <summary>
        /// 已存在
        /// </summary>
        Exist,
        /// <summary>
        /// None is returned by no code here; Init falls back to Created instead.
        /// </summary>
        None
    }

    /// <summary>
    /// 表物理引擎创建模式
    /// </summary>
    [Serializable]
    public enum EngineerSourceTypeEnum
    {
        /// <summary>
        /// 开发平台创建、管理 
        /// </summary>
        Created,
        /// <summary>
        /// 已存在
        /// </summary>
        Exist,
        /// <summary>
        /// Init never assigns None; a missing or unreadable value leaves or sets Created.
        /// </summary>
        None
    }

    /// <summary>
    /// 唯一类型
    /// </summary>
    [Serializable]
    public enum UniqueType
    {
        /// <summary>
        /// No uniqueness constraint.
        /// </summary>
        None,
        /// <summary>
        /// 在一张表中唯一
        /// </summary>
        UniqueInTable,
        /// <summary>
        /// Unique across the whole voucher, including all of its tables.
        /// </summary>
        UniqueInVoucher
    }
    #endregion
}
