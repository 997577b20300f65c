/*
 * Reports an invalid argument as a UFRunTimeException that also records the parameter name. Every
 * constructor requires an inner exception and passes ErrorNo_UFRunTimeException, and the name
 * defaults to an empty string when it is not given. The name travels through serialization under
 * its own ConstDef key, written after the base fields.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelsaRo.U8.Framework.Exceptions
{
    /// <summary>
    /// 传入系统（API、组件、类库等）的参数无效引发的异常，该异常对象包含了引发异常的参数的名称。
    /// </summary>
    [Serializable()]
    public class UFArgumentException : UFRunTimeException
    {
        private readonly string __paraName;

        #region ctor
        /// <summary>
        /// With only an inner exception the base description is empty, so Message returns "" and
        /// ParameterName returns "".
        /// </summary>
        public UFArgumentException(Exception innerException)
            : base(UFException.ErrorNo_UFRunTimeException, "", innerException)
        {
            __paraName = "";
        }

        public UFArgumentException(string argName, Exception innerException)
            : base(UFException.ErrorNo_UFRunTimeException, "", innerException)
        {
            __paraName = argName;
        }

        /// <summary>
        /// Here message becomes the text that Message returns. RuntimeMessage stays empty, because
        /// this base constructor sets only the description.
        /// </summary>
        public UFArgumentException(string message, string argName, Exception innerException)
            : base(UFException.ErrorNo_UFRunTimeException, message, innerException)
        {
            __paraName = argName;
        }
        #endregion

        /// <summary>
        /// 传入系统（API、组件、类库等）的参数的名称
        /// </summary>
        public string ParameterName
        {
            get {
                return __paraName;
            }
        }

        /// <summary>
        /// 序列化UFArgumentException类，写入__paraName字段
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //调用父清的方法
            base.GetObjectData(info, context);
            //增加自定义类的的对象
            info.AddValue(ConstDef.Serialize_UFArgumentException_ParaName, this.__paraName);
        }

        /// <summary>
        /// 反序列化UFArgumentException类，读取__paraName字段
        /// </summary>
        protected UFArgumentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //要反序化的类中的字段必须和要序列化的字段一致
            //序列化和反序化的时候一定要写对类型不然会报错
            __paraName = info.GetString(ConstDef.Serialize_UFArgumentException_ParaName);
        }
    }
}
