/*
 * Shared helpers for the archive import and list classes. They convert between ADODB recordsets,
 * DataTables and UFDataSets, resolve enum texts and IDs, and turn UFBizException errors into
 * localized messages. A message is built by finding the first UFException in an exception tree,
 * reading its resource string in the thread's language, and substituting named, row and column
 * placeholders. Enum lookups use a query BF bound to the thread's CalledContext. EaiLog offers a
 * debug Log with an empty body and a file logger that deletes its log file once it passes 2 MB,
 * then appends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using ADODB;
using System.Runtime.InteropServices;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.ServerInterface.CommonBF;


namespace SelsaRo.U8.Ex.EAI.BusinessLib.Common
{
    /// <summary>
    /// 通用公用方法
    /// </summary>
    public class CommonMethods
    {
        /// <summary>
        /// Old Version
        /// </summary>
        public const string EAIReturnSuccess = "EX_EAI_OK";


        #region 数据操作
        /// <summary>
        /// 产生RecordSet
        /// </summary>
        /// <param name="UFDR"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public Recordset GetRecordSet(UFDataSet UFDR, string TableName)
        {
            // Passes the dataset and table name straight to the voucher-list convertor; the name
            // selects which table of the dataset is converted.
            return SelsaRo.U8.EX.Common.UFVoucherListDisplayConvertor.GetVoucherListRecordSet(UFDR, TableName);
        }

        /// <summary>
        /// 填充数据集用于定位记录
        /// </summary>
        /// <param name="table1"></param>
        /// <param name="data"></param>
        public void FillData(DataTable table1, Recordset data)
        {
            // With a null recordset the table is left unchanged, so callers that then read Rows[0]
            // get an exception.
            if (data != null)
            {
                try
                {
                    // Fill errors are only written to the console. The table may end up empty or
                    // partly filled. The COM object is released after a successful fill, so the
                    // same recordset cannot be read again afterwards, including through
                    // InnerRecordSet.
                    // The columns are the recordset's fields and the rows are read from its
                    // current row on, through ADO's own interface.
                    foreach (ADODB.Field f in data.Fields)
                        table1.Columns.Add(f.Name, typeof(object));
                    for (; !data.EOF; data.MoveNext())
                    {
                        // Each value is copied by field name into an untyped column, so no type
                        // conversion happens here.
                        DataRow row = table1.NewRow();
                        foreach (ADODB.Field f in data.Fields)
                            row[f.Name] = f.Value;
                        table1.Rows.Add(row);
                    }
                    //释放com对象
                    Marshal.ReleaseComObject(data);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        #endregion

        #region 异常处理

        /// <summary>
        /// 获取ex.lib.datamodel.resource的资源字符串。
        /// </summary>
        /// <param name="ufe">UFBizException异常对象</param>
        /// <returns>资源字符串</returns>
        public string ReturnResourceString(UFBizException ufe)
        {
            // GetResourceString reads ex.ResID, so ufe or one of its nested exceptions must hold
            // at least one error entry.
            string strRet = string.Empty;

            //取得第一个异常
            UFException ex = GetFirstError(ufe);

            strRet = GetResourceString(ex);

            return strRet;
        }

        #region 递归取得第一个异常

        /// <summary>
        /// Search order: ufe's own Errors first, taking the first key the dictionary enumerates,
        /// then each inner exception in turn. An inner one with errors gives its first entry. One
        /// with no errors but with nested exceptions ends the search with whatever the recursion
        /// returns, even null. One with neither is skipped. For example, if inner A is empty and
        /// inner B holds key k1, the result is B's k1.
        /// </summary>
        private UFException GetFirstError(UFBizException ufe)
        {
            //优先取ufe.Errors中的异常			
            if (ufe.Errors.Count > 0)
            {
                foreach (string strKey in ufe.Errors.Errors.Keys)
                {//在获取ufe.Errors.Errors第一个键值后立即返回					
                    return ufe.Errors.Errors[strKey] as UFException;
                }
            }
            //如果ufe.Errors中没有错误信息，则遍历内嵌异常
            if (ufe.InnerUFBizExceptions.Count > 0)
            {
                foreach (Object obj in ufe.InnerUFBizExceptions)
                {//在获取第一个异常后立即返回					
                    UFBizException uufe = obj as UFBizException;
                    if (uufe.Errors.Count > 0)
                    {
                        foreach (string strKey in uufe.Errors.Errors.Keys)
                        {
                            return uufe.Errors.Errors[strKey] as UFException;
                        }
                    }
                    //如果uufe.Errors中没有错误信息，则递归调用GetFirstError取inner的异常
                    else if (uufe.InnerUFBizExceptions.Count > 0)
                    {
                        return GetFirstError(uufe);
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            return null;
        }

        #endregion
        #endregion

        #region 数据枚举
        /// <summary>
        /// 检索枚举查询接口
        /// </summary>
        /// <returns></returns>
        private IEnumDataQueryBF GetEnumQueryIBF()
        {
            // A new BF is created on each call and bound to the thread's CalledContext.
            SelsaRo.U8.EX.Framework.CommonArchives.BF.EnumDataqueryBF dbBussiness = new SelsaRo.U8.EX.Framework.CommonArchives.BF.EnumDataqueryBF();
            LoginProductContext.SetContext(dbBussiness);
            return dbBussiness;
        }
      
        #region 枚举数据流管理

        /// <summary>
        /// Built anew on every access, so each enum call below creates its own BF and EnumData;
        /// nothing is cached in this class.
        /// </summary>
        private SelsaRo.U8.EX.Framework.Rule.EnumData enumdata
        {
            get
            {
                return new SelsaRo.U8.EX.Framework.Rule.EnumData(LoginProductContext.calledContext, GetEnumQueryIBF());
            }
        }

        /// <summary>
        /// 获取指定枚举类型的所有枚举值，并返回字符串数组。
        /// </summary>
        /// <param name="enumTable">枚举类型表名</param>
        /// <example>
        /// 
        /// 当指定枚举类型中存在如下枚举值：
        /// 1	陆运
        /// 2	海运
        /// 3	空运
        /// 
        /// 函数返回：
        /// {"陆运","海运","空运"}
        /// 
        /// </example>
        /// <returns>枚举类型的所有枚举值</returns>
        public string[] GetEnumDataArray(string enumTable)
        {
            return enumdata.GetEnumDataArray(enumTable);
        }

        /// <summary>
        /// 根据枚举ID返回指定枚举类型表中的枚举值。
        /// </summary>
        /// <param name="enumTable">枚举类型表名</param>
        /// <param name="key">枚举ID</param>
        /// <returns>返回枚举类型表中指定ID对应的枚举值</returns>
        public string GetEnumDataValue(string enumTable, short key)
        {
            return enumdata.GetEnumDataValue(enumTable, key);
        }

        /// <summary>
        /// 根据枚举值返回指定枚举类型表中的枚举ID。
        /// </summary>
        /// <param name="enumTable">枚举类型表名</param>
        /// <param name="value">枚举值</param>
        /// <returns>返回枚举类型表中指定枚举值对应的枚举ID</returns>
        public short GetEnumDataID(string enumTable, string value)
        {
            // Used by the import classes to turn a display text such as a port attribute into the
            // short ID stored in the archive.
            return enumdata.GetEnumDataID(enumTable, value);
        }

        /// <summary>
        /// 返回指定枚举类型的枚举数据集
        /// </summary>
        /// <param name="enumTable">枚举类型表名</param>
        /// <returns>枚举类型的枚举数据集</returns>
        public UFDataSet GetEnumData(string enumTable)
        {
            return enumdata.GetEnumDataSet(enumTable);
        }

        /// <summary>
        /// 清空指定枚举类型的所有数据
        /// </summary>
        /// <param name="enumTable">枚举类型表名</param>
        public void RemoveEnumData(string enumTable)
        {
            enumdata.Remove(enumTable);
        }

        /// <summary>
        /// 根据枚举类型的自增量字段，设置UFDataTable的DataColumn.DefaultValue
        /// </summary>
        /// <param name="dt">需要设置的UFDatatable</param>
        /// <param name="r">N_xxxx的自增量字段列索引</param>
        /// <param name="columnname">N_xxxx的设置列名</param>
        public void SetEnumData(UFDataTable dt, int r, string columnname)
        {
            enumdata.SetEnumData(dt, r, columnname);
        }
        #endregion

        #endregion

        #region 资源
        /// <summary>
        /// ResourceServiceFactory
        /// </summary>
        private Interop.MultiLangPkg.ResourceServiceFactory _resFactory;
        private Interop.MultiLangPkg.ResourceServiceFactory resFactory
        {
            get
            {
                if (_resFactory == null)
                {
                    // Created once per CommonMethods instance; the resource type is set only at
                    // creation.
                    _resFactory = new Interop.MultiLangPkg.ResourceServiceFactoryClass();
                    int itype = 0;
                    _resFactory.SetResourceType(ref itype);
                }
                return _resFactory;
            }
        }
        /// <summary>
        /// IResourceHelper
        /// </summary>
        private Interop.MultiLangPkg.IResourceHelper resHelper
        {
            get
            {
                Interop.MultiLangPkg.ResourceServiceFactory factory = resFactory;
                // The factory is asked for a resource service on every access, and the result is
                // cast to IResourceHelper.
                return factory.GetResourceService() as Interop.MultiLangPkg.IResourceHelper;
            }
        }
   
        /// <summary>
        /// Get resource from resource dir by resource code
        /// </summary>
        /// <param name="ex">异常对象</param>
        /// <returns>ErrorInfo</returns>
        public string GetResourceString(UFException ex)
        {
            string strErr = string.Empty;
            // An empty ResID yields an empty string; the import methods then report that as
            // success.
            if (ex.ResID != string.Empty)
            {
                strErr = GetResourceByParams(ex);
            }

            return strErr;
        }

        /// <summary>
        /// Get resource string by resource code
        /// </summary>
        /// <param name="strResID"></param>
        /// <returns></returns>
        public string GetResourceByResId(string strResID)
        {
            // Log has an empty body, so this call has no effect.
            EaiLog.Log("ProductLogin.LangID" + ProductLogin.LangID);

            // LangID is set per thread by ProductLogin.SetLogin. Only an empty value falls back to
            // zh-CN; a null one is passed on as is.
            string strlocalID = ProductLogin.LangID;
            if (strlocalID == string.Empty)
            {
                strlocalID = "zh-CN";
            }
            return resHelper.GetStringByLocalID(ref strResID, ref strlocalID);
        }

        /// <summary>
        /// Get resource string by params
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public string GetResourceByParams(UFException ex)
        {
            string strErr = string.Empty;

            // The resource ID is upper-cased before lookup, so IDs differing only in case resolve
            // to the same string.
            strErr = GetResourceByResId(ex.ResID.ToUpper());

            //根据参数替换资源串，默认处理{Row},{row},{%}的占位符
            if (ex.Args != null && ex.Args.Length > 0)
            {
                // Args holds name and value pairs, so its length must be even; an odd count makes
                // Args[i + 1] read past the end. For example, Args {"Code","A01"}, text "Code
                // {Code} at row {Row}" and Row 0 produce "Code A01 at row 1".
                for (int i = 0; i < ex.Args.Length; i = i + 2)
                {
                    strErr = strErr.Replace("{" + ex.Args[i] + "}", ex.Args[i + 1]);

                    //处理置入资源串里的特殊字符。 {%}的处理里，传入的参数字符串以","作分隔：
                    //表名，列名，所以，对其进行判断。
                    if (strErr.IndexOf("{%" + ex.Args[i] + "%}") > 0)
                    {
                        string tmp = ex.Args[i + 1];
                        string[] arrTmp = tmp.Split(',');

                        // A value "T1,C1" becomes "T1,C1,"; a single part "C1" becomes the
                        // section, a comma, "C1" and a comma. Other part counts leave the
                        // placeholder in place.
                        if (arrTmp.Length == 2)
                        {//不是数组
                            strErr = strErr.Replace("{%" + ex.Args[i] + "%}", arrTmp[0] + "," + arrTmp[1] + ",");
                        }
                        else if (arrTmp.Length == 1)
                        {//是数组
                            strErr = strErr.Replace("{%" + ex.Args[i] + "%}", ex.Section + "," + arrTmp[0] + ",");
                        }

                    }

                    // Row is zero-based and shown one-based; these replacements repeat for every
                    // pair but change nothing after the first pass.
                    strErr = strErr.Replace("{Row}", (ex.Row + 1).ToString());
                    strErr = strErr.Replace("{row}", (ex.Row + 1).ToString());
                    strErr = strErr.Replace("{%}", ex.Section + "," + ex.ColName);
                }
            }
            else
            {
                // Without Args, only the row placeholders and {%} are filled: {%} becomes the
                // section, a comma and the column name.
                strErr = strErr.Replace("{Row}", (ex.Row + 1).ToString());
                strErr = strErr.Replace("{row}", (ex.Row + 1).ToString());
                strErr = strErr.Replace("{%}", ex.Section + "," + ex.ColName);
            }

            return strErr;
        }
        #endregion

        #region 提示语言ID
        /// <summary>
        /// Converts in both directions: the codes "30", "28" and "0" become lowercase culture
        /// names, and those names, in either listed casing, become the codes. Any other input
        /// returns the text "No This Language ID" instead of throwing.
        /// </summary>
        public string ConvertLangID(string langID)
        {
            string strLangID = string.Empty;

            switch (langID)
            {
                case "30":
                    strLangID = "zh-cn";

                    break;
                case "28":
                    strLangID = "zh-tw";

                    break;
                case "0":
                    strLangID = "en-us";

                    break;

                case "zh-cn":
                case "zh-CN":
                    strLangID = "30";

                    break;
                case "zh-tw":
                case "zh-TW":
                    strLangID = "28";

                    break;
                case "en-us":
                case "en-US":
                    strLangID = "0";

                    break;

                default:
                    strLangID = "No This Language ID";

                    break;
            }
            return strLangID;
        }
        #endregion
    }

    /// <summary>
    /// Log
    /// </summary>
    public class EaiLog
    {
        private static DateTime preTime = DateTime.MinValue;
        /// <summary>
        /// The first call stores curTime and returns it, so the first span is zero. Later calls
        /// keep returning that first time, so each span measures time since the first file log, not
        /// since the previous one.
        /// </summary>
        private static DateTime GetPreTime(DateTime curTime)
        {
            if (preTime.Equals(DateTime.MinValue))
            {
                preTime = curTime;
            }
            return preTime;
        }

        /// <summary>
        /// 日志记录函数 - 调试
        /// </summary>
        /// <param name="info"></param>
        public static void Log(string info)
        {
        }

        private static DateTime PreTime2 = DateTime.MinValue;
        /// <summary>
        /// 系统日志记录函数
        /// </summary>
        /// <param name="info"></param>
        private static void LOG_TO_FILE(string info)
        {
            // The log file sits under the install path read from the registry, in
            // logs\SCMIMEX.LOG, and each call appends one line.
            DateTime curTime = DateTime.Now;
            TimeSpan span = curTime - GetPreTime(curTime);

            string path = GetU8InstallPath();
            string fullName = path + "\\logs\\SCMIMEX.LOG";

            // With size 2 the limit is 2 * 1024 * 1024 = 2,097,152 bytes; a larger file is deleted
            // before this write recreates it.
            FileCheck(fullName, 2);//大于2m清空文件

            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fullName, true))
            {
                writer.WriteLine("Date:" + DateTime.Now.ToLongTimeString() + " span: " + span.ToString() + " INFO:" + info);
                writer.Close();
            }
        }

        /// <summary>
        /// 清空大文件
        /// </summary>
        /// <param name="path"></param>
        private static void FileCheck(string path, int size)
        {
            // Errors while checking or deleting are only written to the console, so logging
            // continues with the file as it is.
            try
            {
                System.IO.FileInfo file;
                if (path != string.Empty)
                {
                    file = new System.IO.FileInfo(path);
                    if (file.Exists && (file.Length > size * 1024 * 1024))
                    {
                        file.Delete();
                        file = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 获取U8安装目录
        /// </summary>
        /// <returns>U8安装目录</returns>
        private static string GetU8InstallPath()
        {
            // Reads the default value of a key under HKEY_LOCAL_MACHINE; OpenSubKey returns null
            // for a missing key, so the chained GetValue then throws.
            return Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath").GetValue("").ToString();
        }
    }
   
}
