/*
 * Small helpers for SQL Server commands: supply a command with an open connection, run a row
 * update that takes a lock, build a quoted IN list, and escape text for LIKE patterns.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    /// <summary>
    /// Sql方法包装类
    /// </summary>
    public class SqlFunction
    {
        /// <summary>
        /// 处理数据操作命令
        /// </summary>
        /// <param name="cmd">SqlCommand</param>
        /// <param name="conn">SqlConnection</param>
        /// <param name="connStr">连接字符串</param>
        /// <returns>SqlCommand</returns>
        static public SqlCommand GetRightCommand(SqlCommand cmd, ref SqlConnection conn, string connStr)
        {
            if (cmd != null)
            {
                return cmd;
            }
            // When no command is given, a new connection is opened and handed back through conn so
            // the caller can close it.
            conn = new SqlConnection(connStr);
            conn.Open();
            SqlCommand tmpCmd = new SqlCommand();
            tmpCmd.Connection = conn;
            return tmpCmd;
        }

        /// <summary>
        /// 防止死锁
        /// </summary>
        /// <param name="cmd">SqlCommand</param>
        public void PreventDeadLock(SqlCommand cmd)
        {
            // Overwrites the command's type and text, so the caller must set them again before
            // reusing cmd. The update writes a column to itself, which changes no data but makes
            // SQL Server lock the matching rows for the rest of the command's transaction.
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "update BG_CaliberType set cCaliberName=cCaliberName where cCaliberKey='Department'";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 生成In语句
        /// </summary>
        /// <param name="codes">ArrayList</param>
        /// <returns>In语句</returns>
        public static string ToInStatement(ArrayList codes)
        {
            string sRet = " in (";
            if (codes.Count > 0)
            {
                foreach (string code in codes)
                {
                    // Example: ["A", "O'K", null] becomes " in ('A','O''K','')"; an element that
                    // is not a string throws InvalidCastException.
                    sRet += "'" + (code == null ? "" : code.Replace("'", "''")) + "',";
                }
                // Drops the comma after the last item.
                sRet = sRet.Remove(sRet.Length - 1, 1);
                sRet += ")";

                return sRet;
            }
            else
            {
                throw new ArgumentException("ToInStatement");
            }
        }

        /// <summary>
        /// 替换特殊字符
        /// </summary>
        /// <param name="strSql">数据库关键字</param>
        /// <returns>返回成功替换的关键字</returns>
        public static string ReplaceSqlWildcard(string strSql) 
        {
            // Brackets are escaped first, because doing it after the other replacements would
            // escape the brackets those replacements add. Example: "50%_a'b" becomes
            // "50[%][_]a''b".
            strSql = strSql.Replace("[", "[[]");
            strSql = strSql.Replace("%", "[%]");
            strSql = strSql.Replace("_", "[_]");

            strSql = strSql.Replace("'", "''");

            return strSql;
        }
    }
}
