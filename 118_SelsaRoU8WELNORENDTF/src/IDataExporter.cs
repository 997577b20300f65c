namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 数据导出
    /// </summary>
    interface IDataExporter
    {
        /// <summary>
        /// 获取所有的待导出数据，以U8定义的XML格式返回
        /// </summary>
        /// <returns>No Body is Ok;Error：ErrorMsg;Ok:XmlData</returns>
        string Export(string filterCondition);

        /// <summary>
        /// 导出操作过程出现的错误
        /// </summary>
        string GetErrors();

    }

}
