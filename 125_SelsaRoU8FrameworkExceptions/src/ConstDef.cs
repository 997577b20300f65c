/*
 * Holds the key strings under which the exception types store their extra fields in
 * SerializationInfo. Each GetObjectData writes with one of these keys, and the matching
 * deserialization constructor reads with the same key, so changing a value makes data serialized
 * under the old key unreadable.
 */
namespace SelsaRo.U8.Framework.Exceptions
{
    /// <summary>
    /// 常量定义类
    /// </summary>
    class ConstDef
    {
        /// <summary>
        /// UFException类中，序列化异常resource信息添加到SerializationInfo中的标识
        /// </summary>
        public const string Serialize_UFException_MessageResource = "UFException_MessageResource";
        /// <summary>
        /// Key for the int Level value that UFException.GetObjectData writes and its constructor
        /// reads back with GetInt32.
        /// </summary>
        public const string Serialize_UFException_ExceptionLevel = "UFException_ExceptionLevel";

        /// <summary>
        /// UFRunTimeException类中，序列化异常描述信息添加到SerializationInfo中的标识
        /// </summary>
        public const string Serialize_UFRunTimeException_Desc = "UFRunTimeException_Desc";
        public const string Serialize_UFRunTimeException_InnerDesc = "UFRunTimeException_InnerDesc";

        //UFSQLException中，序列化异常resource信息添加到SerializationInfo中的标识
        public const string Serialize_UFSQLException_MessageResource = "UFSQLException_MessageResource";
        //DACException类中，序列化异常resource信息添加到SerializationInfo中的标识
        public const string Serialize_DACException_MessageResource = "DACException_MessageResource";
        //UFArgumentException类中，序列化异常ParaName信息添加到SerializationInfo中的标识
        public const string Serialize_UFArgumentException_ParaName = "UFArgumentException_ParameterName";
        //UFApplicationException类中，序列化异常resource信息添加到SerializationInfo中的标识
        public const string Serialize_UFApplicationException_MessageResource = "UFApplicationException_MessageResource";

        /// <summary>
        /// Private constructor, so the class serves only as a holder of constants and cannot be
        /// instantiated.
        /// </summary>
        private ConstDef()
        {
        }
    }
}
