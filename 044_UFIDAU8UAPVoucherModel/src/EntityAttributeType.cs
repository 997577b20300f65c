using System;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 实体属性的数据类型。
    /// </summary>
    public enum EntityAttributeType
    {
        /// <summary>
        /// 自动编码
        /// </summary>
        CardNumber = 0,
        /// <summary>
        /// 名称,描述
        /// </summary>
        CardName = 1,
        /// <summary>
        /// 任意负数和正数，0
        /// </summary>
        Int = 2,
        /// <summary>
        /// 正数，0
        /// </summary>
        PositiveInt = 3,
        /// <summary>
        /// 任意浮点数
        /// </summary>
        Double = 4,
        /// <summary>
        /// 零、正浮点数
        /// </summary>
        PositiveDouble = 5,
        /// <summary>
        /// 字符串
        /// </summary>
        String = 6,
        /// <summary>
        /// YYYY-MM-DD
        /// </summary>
        DateTime = 7,
        /// <summary>
        /// YYYY-MM-DD HH:MM:SS
        /// </summary>
        LongDateTime = 8,
        /// <summary>
        /// 下拉框
        /// </summary>
        Enum = 9,
        /// <summary>
        /// 基础信息
        /// </summary>
        BaseInfo = 10,
        /// <summary>
        /// 基础信息科目的辅助项
        /// </summary>
        BaseInfoProperty = 11,
        /// <summary>
        /// 制单人
        /// </summary>
        Maker = 12,
        /// <summary>
        /// 审核人
        /// </summary>
        Auditor = 13,
        /// <summary>
        /// 审核日期
        /// </summary>
        AuditDate = 14,
        /// <summary>
        /// 显示数字
        /// </summary>
        Count = 15,
        /// <summary>
        /// 单价
        /// </summary>
        Price = 16,
        /// <summary>
        /// 金额
        /// </summary>
        Money = 17,
        /// <summary>
        /// 复选
        /// </summary>
        Chose = 22,
        /// <summary>
        /// 制单日期
        /// </summary>
        MakeDate = 23,
        /// <summary>
        /// 修改日期
        /// </summary>
        ModifyDate = 24,
        /// <summary>
        /// 附件
        /// </summary>
        Accessories = 25,
        /// <summary>
        /// 长文本
        /// </summary>
        LongText,
    }
}
