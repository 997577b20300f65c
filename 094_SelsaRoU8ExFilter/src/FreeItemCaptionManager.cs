/*
 * Maps the field names of the voucher type behind a data source to their display captions.
 * GetItemCaption runs two stored procedures on one connection. The first turns the source name
 * into a voucher type taken from the first cell of its first row. The second lists fieldname and
 * carditemname pairs for that type, which go into a Hashtable keyed by lower-cased field name. Any
 * failure, including an empty first result, yields an empty table instead of an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace SelsaRo.U8.Ex.Filter
{
    public class FreeItemCaptionManager
    {
        /// <summary>
        /// Voucher type mapped to a table of field name to caption, filled only by _addToCache.
        /// </summary>
        private static Hashtable _cacheTemplateHt = new Hashtable();
        /// <summary>
        /// Source name mapped to voucher type, filled only by _addToCache.
        /// </summary>
        private static Hashtable _cacheSourceHt = new Hashtable();
        /// <summary>
        /// Keys keep their case here, and Hashtable.Add throws on a key already present, so each
        /// source and each voucher type can be added only once.
        /// </summary>
        private static void _addToCache(string source , string cvouchtype,DataSet ds)
        {
            _cacheSourceHt.Add(source, cvouchtype);

            Hashtable ht = new Hashtable();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ht.Add(dr["fieldname"].ToString(), dr["carditemname"].ToString());
            }
            _cacheTemplateHt.Add(cvouchtype, ht);
        }
        /// <summary>
        /// 根据表名获取
        /// </summary>
        public static Hashtable GetItemCaption(string source, string constring)
        {
            Hashtable htRtn;
            try
            {
                SqlConnection conn = new SqlConnection(constring);
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                try
                {
                    #region 根据表名获取单据类型
                    DataSet ds = new DataSet();

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "Vqd_VouchtypeBySource";

                    SqlParameter prm;
                    prm = new SqlParameter("@source", source);
                    cmd.Parameters.Add(prm);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds);

                    // An empty first result throws here, and the outer catch then returns an empty
                    // table.
                    string cvouchtype = ds.Tables[0].Rows[0][0].ToString();
                    #endregion

                    #region 根据单据类型获取定义名称
                    cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "Vqd_GetFreeItemCaption";

                    prm = new SqlParameter("@cvouchtype", cvouchtype);
                    cmd.Parameters.Add(prm);

                    da = new SqlDataAdapter(cmd);
                    ds = new DataSet();
                    da.Fill(ds);

                    Hashtable ht = new Hashtable();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Keys are lower-cased, so "Abc" and "ABC" share one entry and the first
                        // caption read wins.
                        if (!ht.Contains(dr["fieldname"].ToString().ToLower()))
                        {
                            ht.Add(dr["fieldname"].ToString().ToLower(), dr["carditemname"].ToString());
                        }
                    }
                    htRtn =  ht;
                    #endregion
                }
                finally
                {
                    // Closes the connection before the outer catch runs, whether or not a query
                    // failed.
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                }
            }
            catch 
            {
                htRtn = new Hashtable();
            }
            return htRtn;
        }
    }
}
