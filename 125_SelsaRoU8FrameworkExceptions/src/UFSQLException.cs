/*
 * Raised when a SQL query fails, as a UFRunTimeException that keeps a localizable CResource. Its
 * Message override ignores the base description and formats the stored resource with
 * ResourceFormatter on every read. The resource joins the base fields in serialization under its
 * own ConstDef key.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Exceptions
{
    /// <summary>
    /// SQL查询执行出错的时候，抛出SQL异常类
    /// </summary>
    [Serializable()]
    public class UFSQLException : UFRunTimeException
    {
        private readonly CResource __messageResource;

        #region ctor
        /// <summary>
        /// The error number goes to UFRunTimeException(int), so RuntimeMessage stays empty here.
        /// </summary>
        public UFSQLException(CResource message)
            : base(UFException.ErrorNo_UFSQLException)
        {
            this.__messageResource = message;
        }
        /// <summary>
        /// Passing "" as the base description does not affect Message, which this class overrides.
        /// </summary>
        public UFSQLException(CResource message,Exception innerException)
            : base(UFException.ErrorNo_UFSQLException, "", innerException)
        {
            this.__messageResource = message;
        }
        #endregion

        public override string Message
        {
            get
            {
                return ResourceFormatter.Format(this.__messageResource);
            }
        }

        /// <summary>
        /// SQL异常消息
        /// </summary>
        public CResource MessageResource
        {
            get { return __messageResource; }
        }

        /// <summary>
        /// 序列化UFSQLException类，写入__messageResource字段
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //调用父清的方法
            base.GetObjectData(info, context);
            //增加自定义类的的对象
            info.AddValue(ConstDef.Serialize_UFSQLException_MessageResource, this.__messageResource);
        }

        /// <summary>
        /// 反序列化UFSQLException类，读取__messageResource
        /// </summary>
        protected UFSQLException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //要反序化的类中的字段必须和要序列化的字段一致
            //序列化和反序化的时候一定要写对类型不然会报错
            this.__messageResource = (CResource)info.GetValue(ConstDef.Serialize_UFSQLException_MessageResource, typeof(CResource));
        }
    }
}
