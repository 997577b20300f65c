using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 数据导出
    /// </summary>
    [Guid("2978613B-922A-4117-81E5-82B2E60F1503")]
    public interface IExport
    {
        /// <summary>
        /// 获取所有的待导出数据，以U8定义的XML格式返回
        /// </summary>
        /// <param name="DocType">指定单据类型</param>
        /// <param name="filterCondition">当要导出的表头记录很多时，可以根据常用的过滤条件过滤数据</param>
        /// <returns>No Body is Ok;Error：ErrorMsg;Ok:XmlData</returns>
        string Export(EnumDocType DocType, string filterCondition);

        /// <summary>
        /// 导出操作过程出现的错误
        /// </summary>
        string GetErrors();
    }
}
