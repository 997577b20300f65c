/*
 * Classifies boxed values by their exact runtime type and decides implicit numeric widening
 * between pairs of types. GetTypeCode walks the single-category predicates in turn and maps the
 * first match to a TypeCodeEnum value, while IsSignedType, IsIntType and IsNumericType combine
 * those same predicates. CanConvertImplicitly reads two parallel static tables, a list of source
 * types and a jagged array of the targets each source may widen to. GetConvertibleTargetType calls
 * it in both directions to pick a common type for two operands. All members are static, and the
 * shown methods only read the tables.
 */
using System;

namespace SelsaRo.U8.Framework.NEP.Types
{
    /**//// <summary>
    /// 数据类型处理工具类
    /// </summary> 
    internal class TypeToolkit
    {
        /**//// <summary>
        /// 获取数据值对应的类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>类型代码</returns>
        public static TypeCodeEnum GetTypeCode(object o)
        {
            // Checks run boolean, unsigned, signed, float, decimal, string; each predicate
            // compares exact runtime types and the categories do not overlap, so at most one can
            // match. A null argument throws here, because o.GetType() is called with no guard.
            if (IsBooleanType(o))
            {
                return TypeCodeEnum.BooleanType;
            }
            if (IsUnsignedIntType(o))
            {
                return TypeCodeEnum.UnsignedIntegerType;
            }
            if (IsSignedIntType(o))
            {
                return TypeCodeEnum.SignedIntegerType;
            }
            if (IsFloatType(o))
            {
                return TypeCodeEnum.FloatPointType;
            }
            if (IsDecimalType(o))
            {
                return TypeCodeEnum.DecimalType;
            }
            if (IsStringType(o))
            {
                return TypeCodeEnum.StringType;
            }
            // Anything unmatched ends here, including char, DateTime and boxed enums, since
            // GetType reports the enum type rather than its underlying integer; for example 'a'
            // yields ObjectType.
            return TypeCodeEnum.ObjectType;
        }
        /**//// <summary>
        /// 检测数据值是否是布尔类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsBooleanType(object o)
        {
            // Exact type equality, not assignability, so only a boxed bool matches.
            if (o.GetType() == typeof(bool))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测数据值是否是无符号整数类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsUnsignedIntType(object o)
        {
            // byte counts as unsigned here while sbyte is listed under IsSignedIntType; char is in
            // neither list, so it is never treated as an integer.
            Type t = o.GetType();
            if (t == typeof(ushort))
            {
                return true;
            }
            if (t == typeof(uint))
            {
                return true;
            }
            if (t == typeof(ulong))
            {
                return true;
            }
            if (t == typeof(byte))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测操作数是否是有符号整数类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsSignedIntType(object o)
        {
            Type t = o.GetType();
            if (t == typeof(Int16))
            {
                return true;
            }
            if (t == typeof(Int32))
            {
                return true;
            }
            if (t == typeof(Int64))
            {
                return true;
            }
            if (t == typeof(sbyte))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测操作数是否是浮点类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsFloatType(object o)
        {
            // decimal is left out of this check and answered by IsDecimalType, so GetTypeCode
            // gives it its own code.
            Type t = o.GetType();
            if (t == typeof(double))
            {
                return true;
            }
            if (t == typeof(float))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测操作数是否是十进制类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsDecimalType(object o)
        {
            // decimal also counts as signed and numeric in the composite checks below.
            if (o.GetType() == typeof(decimal))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测操作数是否是String类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsStringType(object o)
        {
            // Only an actual string instance matches; a null reference fails earlier at GetType.
            if (o.GetType() == typeof(String))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测操作数是否是有符号类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsSignedType(object o)
        {
            // Unsigned integers and bool fall through to false, so a boxed uint 7 is numeric but
            // not signed.
            if (IsSignedIntType(o))
            {
                return true;
            }
            if (IsFloatType(o))
            {
                return true;
            }
            if (IsDecimalType(o))
            {
                return true;
            }
            return false;
        }

        /**//// <summary>
        /// 检测操作数是否是整数类型
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsIntType(object o)
        {
            if (IsUnsignedIntType(o))
            {
                return true;
            }
            if (IsSignedIntType(o))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测操作数是否是数值
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsNumericType(object o)
        {
            // Same result as IsIntType or IsFloatType or IsDecimalType; bool, char and string
            // return false.
            if (IsUnsignedIntType(o))
            {
                return true;
            }
            if (IsSignedIntType(o))
            {
                return true;
            }
            if (IsFloatType(o))
            {
                return true;
            }
            if (IsDecimalType(o))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 检测操作数是否是m符合 CLS 兼容标准
        /// </summary> 
        /**//// <param name="o">数据值</param>
        /**//// <returns>true－数据值属于指定类型；false－数据值不属于指定类型</returns>
        public static bool IsCLSType(object o)
        {
            // This set differs from the numeric helpers: it accepts bool, char, string, IntPtr and
            // byte but rejects sbyte, ushort, uint and ulong, so a boxed ushort returns false here
            // while IsNumericType returns true.
            Type t = o.GetType();
            if (t == typeof(double))
            {
                return true;
            }
            if (t == typeof(short))
            {
                return true;
            }
            if (t == typeof(int))
            {
                return true;
            }
            if (t == typeof(long))
            {
                return true;
            }
            if (t == typeof(float))
            {
                return true;
            }
            if (t == typeof(bool))
            {
                return true;
            }
            if (t == typeof(decimal))
            {
                return true;
            }
            if (t == typeof(IntPtr))
            {
                return true;
            }
            if (t == typeof(string))
            {
                return true;
            }
            if (t == typeof(byte))
            {
                return true;
            }
            if (t == typeof(char))
            {
                return true;
            }
            return false;
        }
        /**//// <summary>
        /// 类型兼容表，各元素表示第一行对应类型可解释为第一列对应类型，即第一列对应类型可以作为第一行对应类型的参数
        /// 根据MSDN，只有无损转换的数据类型才可以隐式转换
        /// </summary>
        private static Type[] implicittypeconversastionfrom = new Type[]
            {typeof(sbyte),
            typeof(byte),
            typeof(short),
            typeof(ushort),
            typeof(int),
            typeof(uint),
            typeof(long),
            typeof(char),
            typeof(float),
            typeof(ulong)};

        /// <summary>
        /// Parallel to implicittypeconversastionfrom: row i lists the targets for the i-th source
        /// type, so both arrays must keep the same order and the same ten entries. No row lists its
        /// own source type; row 4 (int) holds long, float, double and decimal, and row 8 (float)
        /// holds only double, so float to decimal is refused.
        /// </summary>
        private static Type[][] implicittypeconversastionto = new Type[][] { 
            new Type[] {typeof(Int16),typeof(Int32),typeof(Int64),typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(Int16),typeof(UInt16),typeof(Int32),typeof(UInt32),typeof(Int64),typeof(UInt64),typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(Int32),typeof(Int64),typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(Int32),typeof(UInt32),typeof(Int64),typeof(UInt64),typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(Int64),typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(Int64),typeof(UInt64),typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(UInt16),typeof(Int32),typeof(UInt32),typeof(Int64),typeof(UInt64),typeof(float),typeof(double),typeof(decimal)},
            new Type[] {typeof(double)},
            new Type[] {typeof(float),typeof(double),typeof(decimal)}
        };
        /**//// <summary>
        /// 检测数据值是否符合指定类型隐式转换为指定类型的要求
        /// </summary>
        /**//// <param name="sourcetype">数据值</param>
        /**//// <param name="targettype">目标类型代码</param>
        /**//// <returns>true－符合；false－不符合</returns>
        public static bool CanConvertImplicitly(Type sourcetype, Type targettype)
        {
            // The loop leaves i at the matched index, or at the array length when sourcetype is
            // absent, as with double, decimal, bool, string and every other unlisted type.
            int i;
            //确定数据值对应类型在兼容表中的索引
            for (i = 0; i < implicittypeconversastionfrom.Length; i++)
            {
                if (sourcetype == implicittypeconversastionfrom[i])
                {
                    break;
                }
            }
            // Unlisted source types report no implicit conversion instead of indexing past the end
            // of the target table.
            if (i >= implicittypeconversastionfrom.Length)
            {
                return false;
            }
            //检测数据值要转换为的类型在兼容表中
            for (int j = 0; j < implicittypeconversastionto[i].Length; j++)
            {
                // Example: (short, double) finds short at index 2, scans Int32, Int64, float,
                // double, decimal and returns true at j = 3; (int, int) returns false because no
                // row contains its own type.
                if (targettype == implicittypeconversastionto[i][j])
                {
                    return true;
                }
            }
            return false;
        }
        /**//// <summary>
        /// 获取可以隐式转换类型
        /// </summary>
        /**//// <param name="t1">源类型</param>
        /**//// <param name="t2">目标类型</param>
        /**//// <returns>如果可以隐式转换，则返回目标类型，否则返回null</returns>
        public static Type GetConvertibleTargetType(Type t1, Type t2)
        {
            // Tries t1 to t2 first, then the reverse, so the result is whichever type the other
            // widens to: (int, long) and (long, int) both yield long.
            if (CanConvertImplicitly(t1,t2))
            {
                return t2;
            }
            if (CanConvertImplicitly(t2,t1))
            {
                return t1;
            }
            // Reached when neither direction is in the table, including identical types and pairs
            // such as (int, uint), where the int row lacks uint and the uint row lacks int.
            return null;
        }
    }
}
