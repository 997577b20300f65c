/*
 * Reports data-access failures as a UFRunTimeException that keeps its localizable CResource in its
 * own field rather than in the message text. Every constructor passes an empty description, or
 * none, to the base, so Message returns an empty string and the text has to come from
 * MessageResource. GetObjectData and the deserialization constructor extend the base pair with one
 * extra key, so a round trip restores both the runtime descriptions and the resource.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Exceptions.DAC
{
    /// <summary>
    /// 数据访问异常类
    /// </summary>
    [Serializable()]
    public class DACException : UFRunTimeException
    {
        private readonly CResource __messageResource;

        public CResource MessageResource
        {
            get
            {
                return this.__messageResource;
            }
        }
        #region ctor
        /// <summary>
        /// The errNo argument goes to UFRunTimeException(int), which leaves both descriptions at
        /// their empty defaults.
        /// </summary>
        public DACException(CResource rs)
            : base(UFException.ErrorNo_DACException)
        {
            __messageResource = rs;
        }

        /// <summary>
        /// Passes an empty message, so the inner exception is kept but none of its text reaches
        /// Message.
        /// </summary>
        public DACException(CResource rs, Exception innerException)
            : base(UFException.ErrorNo_DACException, "", innerException)
        {
            __messageResource = rs;
        }

        protected DACException(int errNo, CResource message)
            : base(errNo)
        {
            __messageResource = message;
        }

        protected DACException(int errNo, CResource message, Exception innerException)
            : base(errNo, "", innerException)
        {
            __messageResource = message;
        }
        #endregion

        /// <summary>
        /// 序列化DACException类，写入__messageResource字段
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //调用父清的方法
            base.GetObjectData(info, context);
            //增加自定义类的的对象
            info.AddValue(ConstDef.Serialize_DACException_MessageResource, this.__messageResource);
        }
        /// <summary>
        /// 反序列化DACException类，反序列化__messageResource字段
        /// </summary>
        protected DACException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //要反序化的类中的字段必须和要序列化的字段一致
            //序列化和反序化的时候一定要写对类型不然会报错
            __messageResource = (CResource)(info.GetValue(ConstDef.Serialize_DACException_MessageResource, typeof(CResource)));
        }
    }
}
