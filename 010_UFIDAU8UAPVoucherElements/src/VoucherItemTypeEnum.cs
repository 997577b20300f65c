using System;

namespace UFIDA.U8.UAP.Voucher.Elements
{
    /// <summary>
    /// 单据项目类型识别码
    /// </summary>
    [Serializable]
    public enum VoucherItemTypeEnum
    {
        /// <summary>
        /// 单据号（自动取号）
        /// </summary>
        VoucherNo = 0,
        /// <summary>
        /// 档案引用（原先的手工编码已纳入档案管理）
        /// </summary>
        ArchiveName = 1,
        /// <summary>
        /// 整型
        /// </summary>
        Int = 2,
        /// <summary>
        /// 正整型
        /// </summary>
        PositiveInt = 3,
        /// <summary>
        /// 浮点型
        /// </summary>
        Float = 4,
        /// <summary>
        /// 正浮点型
        /// </summary>
        PositiveFloat = 5,
        /// <summary>
        /// 字符型
        /// </summary>
        String = 6,
        /// <summary>
        /// 日期型
        /// </summary>
        DateTime = 7,
        /// <summary>
        /// 带时分秒的日期型
        /// </summary>
        LongDateTime = 8,
        /// <summary>
        /// 枚举类型
        /// </summary>
        EnumType = 9,
        /// <summary>
        /// 可基础属性引用
        /// </summary>
        BasicProperty = 10,
        /// <summary>
        /// 可引用属性
        /// </summary>
        RefProperty = 11,
        /// <summary>
        /// 单据制单人
        /// </summary>
        VoucherMaker = 12,
        /// <summary>
        /// 单据审核人
        /// </summary>
        ApproveMan = 13,
        /// <summary>
        /// 单据审核日期
        /// </summary>
        ApproveDate = 14,
        /// <summary>
        /// 数字(只能输入数字)
        /// </summary>
        Numbers = 15,
        /// <summary>
        /// 价格
        /// </summary>
        Price = 16,
        /// <summary>
        /// 金额
        /// </summary>
        Money = 17,
        /// <summary>
        /// 二进制显示无编辑框的单据项
        /// </summary>
        Bianary = 18,
        /// <summary>
        /// 老版(7.0之前)的可引用属性,为数据迁移提供
        /// </summary>
        OldRefProperty=19,
        /// <summary>
        /// 富文本框
        /// </summary>
        RichText=20,
        /// <summary>
        /// UFGuidControl类型
        /// </summary>
        Guid = 21,
        /// <summary>
        /// UFCheckBoxCellTypeInfo（带checkbox的单元格）
        /// </summary>
        CheckBox = 22,
        /// <summary>
        /// 制单日期
        /// </summary>
        MakeDate = 23,
        /// <summary>
        /// 修改日期
        /// </summary>
        ModifyDate = 24,
        /// <summary>
        /// Item type with no summary of its own. Every member carries an explicit value, and those
        /// values are the stored identifiers of item types, so a new member must take an unused
        /// number rather than renumber existing ones, or saved item definitions will read back as a
        /// different type. Bianary is spelled that way in the member name itself, and renaming it
        /// changes the text form of the value wherever it is saved by name. OldRefProperty (19) is
        /// kept for migrating old reference properties and must stay.
        /// </summary>
        Accessories = 25,
    }
}
