using System;


namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 数据导入接口
    /// </summary>
    internal interface IDataImporter
    {
        /// <summary>
        /// OK:Import the doc 
        /// ErrorMsg：Error reason
        /// </summary>
        /// <param name="data">Xml String</param>
        bool Import(string data);


        /// <summary>
        /// 数据导入出现的错误信息
        /// </summary>
        string GetErrors();
    }

}
