using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>
    /// 数据集基类
    /// </summary>
    [DesignerCategory("Code")]
    public class DataBase : DataSet
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DataBase()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataBase(
            SerializationInfo info,
            StreamingContext context
            )
            : base(info, context)
        { }
    }
}
