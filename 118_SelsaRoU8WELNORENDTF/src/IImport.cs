using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 数据导入
    /// </summary>
    [Guid("E02A6739-A3B5-438d-AE6B-314F49017327")]
    public interface IImport
    {
        /// <summary>
        /// 导入指定单据类型的XML数据
        /// </summary>
        /// <param name="data">Xml String</param>
        /// <param name="DocType">指定单据类型</param>
        /// <param name="opType">导入时的操作类型</param>
        bool Import(string data, EnumDocType DocType, EnumDocOpType opType);

        /// <summary>
        /// 数据导入出现的错误信息
        /// </summary>
        string GetErrors();
    }
}
