/*
 * Static conversions between the model's enumerations and their integer codes, database type codes
 * and Chinese display texts. Each method is a standalone switch or if-chain that keeps no state,
 * and out-of-range or unknown input falls back to a default value instead of throwing. Several
 * methods form pairs that read back each other's output: AttributeTypeToString and
 * StringToAttributeType, GridViewModelToString and StringToGridViewModel, the uniqueness texts,
 * and the primary-key texts. The texts in each pair must be changed together, or a stored text
 * will silently convert to the default.
 */
using System;
using System.Collections.Generic;

namespace UFIDA.U8.UAP.Voucher.Model
{
    /// <summary>
    /// 枚举值转换类
    /// </summary>
    public class EnumConvert
    {

        /// <summary>
        /// 将整型转换为枚举实体属性类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static EntityAttributeType IntToAttributeType(int value)
        {
            // Codes 0 to 17 and 22 to 25 have their own cases. Codes 18 to 21, negative codes and
            // codes above 25 all fall to String. For example, 11 gives BaseInfoProperty and 19
            // gives String. LongText has no code here, so no integer reads back as LongText.
            switch (value)
            {
                case 0:
                    return EntityAttributeType.CardNumber;
                case 1:
                    return EntityAttributeType.CardName;
                case 2:
                    return EntityAttributeType.Int;
                case 3:
                    return EntityAttributeType.PositiveInt;
                case 4:
                    return EntityAttributeType.Double;
                case 5:
                    return EntityAttributeType.PositiveDouble;
                case 6:
                    return EntityAttributeType.String;
                case 7:
                    return EntityAttributeType.DateTime;
                case 8:
                    return EntityAttributeType.LongDateTime;
                case 9:
                    return EntityAttributeType.Enum;
                case 10:
                    return EntityAttributeType.BaseInfo;
                case 11:
                    return EntityAttributeType.BaseInfoProperty;
                case 12:
                    return EntityAttributeType.Maker;
                case 13:
                    return EntityAttributeType.Auditor;
                case 14:
                    return EntityAttributeType.AuditDate;
                case 15:
                    return EntityAttributeType.Count;
                case 16:
                    return EntityAttributeType.Price;
                case 17:
                    return EntityAttributeType.Money;
                case 22:
                    return EntityAttributeType.Chose;
                case 23:
                    return EntityAttributeType.MakeDate;
                case 24:
                    return EntityAttributeType.ModifyDate;
                case 25:
                    return EntityAttributeType.Accessories;
                default:
                    return EntityAttributeType.String;
            }
        }

        /// <summary>
        /// 将属性类型为Sql数据库的类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int AttributeTypeToSqlDataType(EntityAttributeType type)
        {
            // Groups attribute types into the codes 0 to 5. Chose gives 0. CardNumber, CardName,
            // String, Enum, BaseInfo, BaseInfoProperty, Maker and Auditor give 1. Int and
            // PositiveInt give 2. LongText gives 3. Double, PositiveDouble, Count, Price and Money
            // give 4. DateTime, LongDateTime, AuditDate, MakeDate and ModifyDate give 5.
            // Accessories has no case and gets 1 from the default.
            switch (type)
            {
                case EntityAttributeType.Chose:
                    return 0;
                case EntityAttributeType.CardNumber:
                    return 1;
                case EntityAttributeType.Int:
                    return 2;
                case EntityAttributeType.PositiveInt:
                    return 2;
                case EntityAttributeType.LongText:
                    return 3;
                case EntityAttributeType.Double:
                    return 4;
                case EntityAttributeType.PositiveDouble:
                    return 4;
                case EntityAttributeType.String:
                    return 1;
                case EntityAttributeType.DateTime:
                    return 5;
                case EntityAttributeType.LongDateTime:
                    return 5;
                case EntityAttributeType.Enum:
                    return 1;
                case EntityAttributeType.BaseInfo:
                    return 1;
                case EntityAttributeType.BaseInfoProperty:
                    return 1;
                case EntityAttributeType.Maker:
                    return 1;
                case EntityAttributeType.Auditor:
                    return 1;
                case EntityAttributeType.AuditDate:
                    return 5;
                case EntityAttributeType.CardName:
                    return 1;
                case EntityAttributeType.Count:
                    return 4;
                case EntityAttributeType.Price:
                    return 4;
                case EntityAttributeType.Money:
                    return 4;
                case EntityAttributeType.MakeDate:
                    return 5;
                case EntityAttributeType.ModifyDate:
                    return 5;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// 实体属性类型转换为字符串
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string AttributeTypeToString(EntityAttributeType type)
        {
            // Each text here is exactly what StringToAttributeType matches, so the two switches
            // stay inverse for every listed type. LongText has no case and yields "文本", which
            // reads back as String. The default branch also covers an integer cast to the enum
            // that is not a named member.
            switch (type)
            {
                case EntityAttributeType.CardNumber:
                    return "表单编号";
                case EntityAttributeType.CardName:
                    return "表单名称";
                case EntityAttributeType.Int:
                    return "整数";
                case EntityAttributeType.PositiveInt:
                    return "正整数";
                case EntityAttributeType.Double:
                    return "小数";
                case EntityAttributeType.PositiveDouble:
                    return "正小数";
                case EntityAttributeType.String:
                    return "文本";
                case EntityAttributeType.DateTime:
                    return "日期";
                case EntityAttributeType.LongDateTime:
                    return "日期时间";
                case EntityAttributeType.Enum:
                    return "枚举";
                case EntityAttributeType.BaseInfo:
                    return "基础资料";
                case EntityAttributeType.BaseInfoProperty:
                    return "基础资料属性";
                case EntityAttributeType.Maker:
                    return "制单人";
                case EntityAttributeType.Auditor:
                    return "审核人";
                case EntityAttributeType.AuditDate:
                    return "审核日期";
                case EntityAttributeType.Count:
                    return "数量";
                case EntityAttributeType.Price:
                    return "价格";
                case EntityAttributeType.Money:
                    return "金额";
                case EntityAttributeType.Chose:
                    return "复选框";
                case EntityAttributeType.MakeDate:
                    return "制单日期";
                case EntityAttributeType.ModifyDate:
                    return "修改日期";
                case EntityAttributeType.Accessories:
                    return "附件";
                default:
                    return "文本";
            }
        }

        /// <summary>
        /// 实体属性字符串转换为枚举
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static EntityAttributeType StringToAttributeType(string value)
        {
            // The match is exact and case-sensitive. Any text not listed, including null, which a
            // string switch sends to default, returns String. A misspelled display text therefore
            // turns the attribute into a plain text attribute without any error.
            switch (value)
            {
                case "表单编号":
                    return EntityAttributeType.CardNumber;
                case "表单名称":
                    return EntityAttributeType.CardName;
                case "整数":
                    return EntityAttributeType.Int;
                case "正整数":
                    return EntityAttributeType.PositiveInt;
                case "小数":
                    return EntityAttributeType.Double;
                case "正小数":
                    return EntityAttributeType.PositiveDouble;
                case "文本":
                    return EntityAttributeType.String;
                case "日期":
                    return EntityAttributeType.DateTime;
                case "日期时间":
                    return EntityAttributeType.LongDateTime;
                case "枚举":
                    return EntityAttributeType.Enum;
                case "基础资料":
                    return EntityAttributeType.BaseInfo;
                case "基础资料属性":
                    return EntityAttributeType.BaseInfoProperty;
                case "制单人":
                    return EntityAttributeType.Maker;
                case "审核人":
                    return EntityAttributeType.Auditor;
                case "审核日期":
                    return EntityAttributeType.AuditDate;
                case "数量":
                    return EntityAttributeType.Count;
                case "价格":
                    return EntityAttributeType.Price;
                case "金额":
                    return EntityAttributeType.Money;
                case "复选框":
                    return EntityAttributeType.Chose;
                case "制单日期":
                    return EntityAttributeType.MakeDate;
                case "修改日期":
                    return EntityAttributeType.ModifyDate;
                case "附件":
                    return EntityAttributeType.Accessories;
                default:
                    return EntityAttributeType.String;
            }
        }

        /// <summary>
        /// 属性状态
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static AttributeState IntToAttributeState(int value)
        {
            // 0 gives Enabled and 1 gives ReadOnly. Every other value, including negatives and 2,
            // gives Disable.
            if (value == 0)
            {
                return AttributeState.Enabled;
            }
            else if (value == 1)
            {
                return AttributeState.ReadOnly;
            }
            else
            {
                return AttributeState.Disable;
            }
        }

        /// <summary>
        /// 功能状态
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static FunctionState IntToFunctionState(int value)
        {
            // 0 gives Enabled and 1 gives Disabled. Any other code gives Hidden, so an unexpected
            // stored value hides the function rather than enabling it.
            if (value == 0)
            {
                return FunctionState.Enabled;
            }
            else if (value == 1)
            {
                return FunctionState.Disabled;
            }
            else
            {
                return FunctionState.Hidden;
            }
        }

        /// <summary>
        /// 物理表模式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static TableModel IntToTableModel(int value)
        {
            // 0 gives Auto and 1 gives Existed. Any other code, such as 2 or -1, gives None.
            if (value == 0)
            {
                return TableModel.Auto;
            }
            else if (value == 1)
            {
                return TableModel.Existed;
            }
            else
            {
                return TableModel.None;
            }
        }

        /// <summary>
        /// 数据库引擎模式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DbEngineModel IntToDbEngineModel(int value)
        {
            // Uses the same code layout as IntToTableModel: 0 gives Auto, 1 gives Existed and
            // anything else gives None.
            if (value == 0)
            {
                return DbEngineModel.Auto;
            }
            else if (value == 1)
            {
                return DbEngineModel.Existed;
            }
            else
            {
                return DbEngineModel.None;
            }
        }

        /// <summary>
        /// 实体属性的选择类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static BaseInfoSelectType IntToBaseInfoSelectType(int value)
        {
            // 0 gives Refer and 1 gives SingleSelect. Any other value, such as 2, 7 or -1, gives
            // MultiSelect.
            if (value == 0)
            {
                return BaseInfoSelectType.Refer;
            }
            else if (value == 1)
            {
                return BaseInfoSelectType.SingleSelect;
            }
            else
            {
                return BaseInfoSelectType.MultiSelect;
            }
        }
        /// <summary>
        /// 实体属性类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static EntityType IntToEntityType(int value)
        {
            // Codes 0 to 3 map in order to List, TreeNavigation, TreeEditAble and Query. Any other
            // code also gives List, so the result cannot tell a stored 0 from an invalid code.
            if (value == 0)
            {
                return EntityType.List;
            }
            else if (value == 1)
            {
                return EntityType.TreeNavigation;
            }
            else if (value == 2)
            {
                return EntityType.TreeEditAble;
            }
            else if (value == 3)
            {
                return EntityType.Query;
            }
            else
            {
                return EntityType.List;
            }
        }

        /// <summary>
        /// 表单类型 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static VoucherType IntToVoucherType(int value)
        {
            // Codes 0 to 5 map in order to Voucher, Archive, ListArchive, TreeEditArchive,
            // TreeNavigationArchive and InterfaceModel. Other codes fall back to Voucher, the same
            // result as 0. VoucherTypeToString has a case for each of these six values.
            if (value == 0)
            {
                return VoucherType.Voucher;
            }
            else if (value == 1)
            {
                return VoucherType.Archive;
            }
            else if (value == 2)
            {
                return VoucherType.ListArchive;
            }
            else if (value == 3)
            {
                return VoucherType.TreeEditArchive;
            }
            else if (value == 4)
            {
                return VoucherType.TreeNavigationArchive;
            }
            else if (value == 5)
            {
                return VoucherType.InterfaceModel;
            }
            else
            {
                return VoucherType.Voucher;
            }
        }

        /// <summary>
        /// 视图模式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static GridViewModel IntToGridViewModel(int value)
        {
            // 0 gives Table and 1 gives Card. Any other code gives MultilineCard.
            if (value == 0)
            {
                return GridViewModel.Table;
            }
            else if (value == 1)
            {
                return GridViewModel.Card;
            }
            else
            {
                return GridViewModel.MultilineCard;
            }
        }


        /// <summary>
        /// 视图枚举转换为字符串
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string GridViewModelToString(GridViewModel model)
        {
            // Any value other than Table and Card, including a value cast from an unnamed integer,
            // is shown as "多行卡片".
            if (model == GridViewModel.Table)
            {
                return "表格";
            }
            else if (model == GridViewModel.Card)
            {
                return "卡片";
            }
            else
            {
                return "多行卡片";
            }
        }

        /// <summary>
        /// 视图字符串转换为枚举
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static GridViewModel StringToGridViewModel(string str)
        {
            // Reverses GridViewModelToString. Any text that is not exactly "表格" or "卡片", including
            // null or an empty string, reads as MultilineCard.
            if (str == "表格")
            {
                return GridViewModel.Table;
            }
            else if (str == "卡片")
            {
                return GridViewModel.Card;
            }
            else
            {
                return GridViewModel.MultilineCard;
            }
        }

        /// <summary>
        /// 唯一性约束对象类型转字符串
        /// </summary>
        /// <param name="isHeader"></param>
        /// <returns>列表显示字符串
        /// </returns>
        public static string[] UniqueTypeToList(bool isHeader)
        {
            // The header list leaves out "表单内约束", so a header attribute offers only None and
            // WholeTable, and only non-header attributes can reach InVoucher through this list.
            // Every entry converts back through StringToUniqueType.
            if (!isHeader)
            {
                return new string[]{"无约束",
                "物理表内约束",
                "表单内约束"};
            }
            else
            {
                return new string[]{"无约束",
                "物理表内约束"};
            }
        }

        /// <summary>
        /// 唯一性约束字符串转换为枚举
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static AttributeUniqueType StringToUniqueType(string value)
        {
            // Matches the texts produced by UniqueTypeToList and UniqueTypeToString. Any other
            // text, including null, gives None.
            if (value == "无约束")
            {
                return AttributeUniqueType.None;
            }
            else if (value == "表单内约束")
            {
                return AttributeUniqueType.InVoucher;
            }
            else if (value == "物理表内约束")
            {
                return AttributeUniqueType.WholeTable;
            }
            else
            {
                return AttributeUniqueType.None;
            }
        }

        /// <summary>
        /// 唯一性约束类型转换为字符串
        /// </summary>
        /// <param name="uniqueType"></param>
        /// <returns></returns>
        public static string UniqueTypeToString(AttributeUniqueType uniqueType)
        {
            // Produces the texts StringToUniqueType matches, so each named value survives a round
            // trip. A value outside the three named members shows as "无约束".
            if (uniqueType == AttributeUniqueType.None)
            {
                return "无约束";
            }
            else if (uniqueType == AttributeUniqueType.InVoucher)
            {
                return "表单内约束";
            }
            else if (uniqueType == AttributeUniqueType.WholeTable)
            {
                return "物理表内约束";
            }
            else
            {
                return "无约束";
            }
        }


        /// <summary>
        /// 表单类型转中文描述
        /// </summary>
        public static string VoucherTypeToString(VoucherType type)
        {
            // Gives one text for each of the six named members. The default text "自定义表单" is
            // reached only by a value that is not a named member, such as an integer cast to
            // VoucherType.
            switch (type)
            {
                case VoucherType.Archive:
                    return "复杂档案";
                case VoucherType.InterfaceModel:
                    return "界面模型";
                case VoucherType.ListArchive:
                    return "列表档案";
                case VoucherType.TreeEditArchive:
                    return "树形编辑档案";
                case VoucherType.TreeNavigationArchive:
                    return "树形导航档案";
                case VoucherType.Voucher:
                    return "单据";
                default:
                    return "自定义表单";
            }
        }
        #region 主键的转换
        /// <summary>
        /// 获取主键类型列表
        /// </summary>
        /// <returns></returns>
        public static string[] PrimaryKeyTypeToStringList()
        {
            // The entry order matches the codes of IntToPrimaryKeyType, so list index 0, 1 and 2
            // converts to Integer, GUID and String.
            return new string[3] { "整数", "GUID", "字符串" };
        }
        /// <summary>
        /// 转换为枚举
        /// </summary>       
        public static PrimaryKeyType IntToPrimaryKeyType(int value)
        {
            // 0 gives Integer and 1 gives GUID. Any other code gives String.
            if (value == 0)
            {
                return PrimaryKeyType.Integer;
            }
            else if (value == 1)
            {
                return PrimaryKeyType.GUID;
            }
            else
            {
                return PrimaryKeyType.String;
            }
        }
        /// <summary>
        /// 转换为枚举
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static PrimaryKeyType StringToPrimaryKeyType(string value)
        {
            // The value is lower-cased first, so "INT", "Int" and "GUID" all match, and the
            // Chinese "整数" is unaffected by lower-casing. The display text "字符串", "string" and any
            // other text fall through to String. The value must not be null, because ToLower is
            // called on it.
            switch (value.ToLower())
            {
                case "int":
                case "整数":
                    return PrimaryKeyType.Integer;
                case "guid":
                    return PrimaryKeyType.GUID;
            }
            return PrimaryKeyType.String;
        }

        /// <summary>
        /// 获取中文描述
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string PrimaryKeyTypeToDisplayText(PrimaryKeyType type)
        {
            // Produces the same texts as PrimaryKeyTypeToStringList. "GUID" reads back through
            // StringToPrimaryKeyType only because that method lower-cases its input.
            if (type == PrimaryKeyType.Integer)
            {
                return "整数";
            }
            else if (type == PrimaryKeyType.GUID)
            {
                return "GUID";
            }
            else
            {
                return "字符串";
            }
        }

        /// <summary>
        /// 获取字符串格式描述
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string PrimaryKeyTypeToString(PrimaryKeyType type)
        {
            // Produces lower-case codes. StringToPrimaryKeyType matches "int" and "guid" directly;
            // "string" has no case there but still reads back as String through its fallback.
            if (type == PrimaryKeyType.Integer)
            {
                return "int";
            }
            else if (type == PrimaryKeyType.GUID)
            {
                return "guid";
            }
            else
            {
                return "string";
            }
        }
        #endregion
    }
}
