namespace SelsaRo.U8.Framework.NEP
{
    /**//// <summary>
    /// 数据类型
    /// </summary>
    public enum TypeCodeEnum
    {
        /**//// <summary>
        /// 逻辑类型
        /// </summary>
        BooleanType = 0,
        /**//// <summary>
        /// 无符号整数类型
        /// </summary>
        UnsignedIntegerType = 1,
        /**//// <summary>
        /// 有符号整数类型
        /// </summary>
        SignedIntegerType = 2,
        /**//// <summary>
        /// 浮点数类型
        /// </summary>
        FloatPointType = 3,
        /**//// <summary>
        /// 十进制类型
        /// </summary>
        DecimalType = 4,
        /**//// <summary>
        /// 字符串类型
        /// </summary>
        StringType = 5,
        /**//// <summary>
        /// 其它对象类型
        /// </summary>
        ObjectType = 6
    }
}
