namespace SelsaRo.U8.Framework.QuickImport
{
    //数据导入接口
    public interface IDataImport
    {
        /// <summary>
        /// 导入方法
        /// </summary>
        /// <param name="type">配置类型</param>
        /// <param name="filename">文件名</param>
        /// <param name="proctype">导入类型</param>
        string[] transform(string type,string filename,string proctype);

        /// <summary>
        /// 导入日志
        /// </summary>
        /// <param name="logfilename">文件名</param>
        /// <param name="strLog">导入结果</param>
        /// <param name="rxmlstr">xml文件流</param>
        /// <param name="id">配置类型</param>
        /// <param name="procType">导入类型</param>
        void logWrite(string logfilename, string[,] strLog, string[] rxmlstr, string id,
                                    string procType);

        /// <summary>
        /// 进度条初始化 (目标档案的个数，表名)
        /// </summary>
        event InitialRows InitSetup;

        /// <summary>
        /// 进度条显示
        /// </summary>
        event SetValue ValueSet;

        /// <summary>
        /// 文件是否读取到数据
        /// true:表示读到数据
        /// false:表示没有读到数据
        /// </summary>
        bool ArchIsEmpty { get;}
    }

    /// <summary>
    /// Arguments: total row count used as the progress maximum, and the name of the document or
    /// table being imported.
    /// </summary>
    public delegate void InitialRows(int IntInitialRows, string StrDocName);
    /// <summary>
    /// Current progress value, expected to stay within the total given in InitialRows.
    /// </summary>
    public delegate void SetValue(int IntValue);
}
