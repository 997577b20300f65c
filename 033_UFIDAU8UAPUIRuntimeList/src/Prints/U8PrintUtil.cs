/*
 * Loads and saves the print control's format XML in the prn_format table, one row per list and
 * user, and fits a saved format to the grid's current column widths and alignment. The row key
 * comes from the list ID and the login's user ID. Saving checks whether a row exists, then updates
 * or inserts it. Save errors are shown in a message box and not thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;

namespace UFIDA.U8.UAP.UI.Runtime.List.Prints
{
    internal class U8PrintUtil
    {
        UFIDA.U8.UAP.Common.LoginInfo loginInfo;
        string cardNum;

        /// <summary>
        /// 打印工具类
        /// </summary>
        /// <param name="cardNum"></param>
        /// <param name="u8Login"></param>
        public U8PrintUtil(string cardNum, U8Login.clsLogin u8Login)
        {
            // cardNum is the list ID passed by the print service and becomes part of the record
            // key.
            this.cardNum = cardNum;
            if (u8Login == null) throw new Exception("登陆对象不存在");
            this.loginInfo = CreateLogin(u8Login);  
        }

        /// <summary>
        /// Builds the shared login info, whose connection string serves every query here; it also
        /// sets the field, which the constructor then sets again.
        /// </summary>
        UFIDA.U8.UAP.Common.LoginInfo CreateLogin(U8Login.clsLogin u8login)
        {
            try
            {
                loginInfo = new UFIDA.U8.UAP.Common.LoginInfo(u8login, u8login.cAcc_Id, u8login.cAccName, u8login.cIYear, u8login.cUserId, u8login.cUserName.ToString(), u8login.cServer.ToString(), u8login.UfDbName, u8login.LanguageRegion);

                if (loginInfo == null) throw new Exception("登陆对象不存在");
                return loginInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取打印格式
        /// </summary>
        /// <returns></returns>
        public string ReadPrintXml()
        {
            string sqlstr = "select FormatXml from prn_format where ModuleID=@ModuleID";
            //参数
            SqlParameter[] parameters = {
                    new SqlParameter("@ModuleID",System.Data.SqlDbType.NVarChar,200),
             };
            parameters[0].Value = GetPrintID();

            // Returns null when no row matches, and "" when FormatXml is NULL, because
            // DBNull.Value.ToString() is empty.
            object obj = UFIDA.U8.UAP.Common.SqlHelper.ExecuteScalar(loginInfo.UFDataSqlConStr, System.Data.CommandType.Text, sqlstr, parameters);

            if (obj == null)
                return null;
            else
                return obj.ToString();
        }

        /// <summary>
        /// 修改打印样式的表头与表体信息
        /// </summary>
        /// <param name="xmlPrintStyle"></param>
        /// <param name="colWidthInfos"></param>
        /// <param name="colAlignInfos"></param>
        /// <returns></returns>
        public string SetPrintXmlStyle(string xmlPrintStyle, string colWidthInfos,
            string colAlignInfos)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlPrintStyle);

            // Only the first 表体 and first 表体行 found are changed; other nodes keep the alignment
            // stored in the saved XML.
            XmlNode nodeTable = xmlDoc.SelectSingleNode("descendant::表体");
            if (nodeTable != null)
                UFIDA.U8.UAP.Common.XmlHelper.SetAttributeValue(nodeTable, "列宽", colWidthInfos);

            XmlNode nodeRow = xmlDoc.SelectSingleNode("descendant::表体行");
            if (nodeRow != null)
                UFIDA.U8.UAP.Common.XmlHelper.SetAttributeValue(nodeRow, "对齐方式", colAlignInfos);

            return xmlDoc.OuterXml;
        }

        public void UpdatePrintXml(string printXml)
        {
            try
            {
                #region 保存信息
                // Checks whether the row exists to choose between update and insert, so each key
                // keeps at most one row.
                string sqlstr = "select count(*)as rows from prn_format where  ModuleID=@ModuleID";
                //参数
                SqlParameter[] parameters = {
                    new SqlParameter("@ModuleID",System.Data.SqlDbType.NVarChar,200),
                };
                parameters[0].Value = GetPrintID();

                object obj = UFIDA.U8.UAP.Common.SqlHelper.ExecuteScalar(loginInfo.UFDataSqlConStr, System.Data.CommandType.Text, sqlstr, parameters);
                if (Convert.ToInt32(obj) > 0)
                    UpdatePrintXmlStyle(printXml);
                else
                    InsertPrintXmlStyle(printXml);
                #endregion
            }
            catch (Exception ex)
            {
                // Errors stay here, so a failed save shows a message and returns without throwing.
                MessageBox.Show("保存打印格式出错：\n" + ex.Message);
            }
        }

        private void InsertPrintXmlStyle(string printXml)
        {
            string sql = @"insert into prn_format(ModuleID,FormatXml) values(@ModuleID,@FormatXml)";
            // A size of -1 maps the format parameter to nvarchar(max).
            SqlParameter[] parameters ={
                                      new SqlParameter("@ModuleID",System.Data.SqlDbType.NVarChar,200),
                                      new SqlParameter("@FormatXml",System.Data.SqlDbType.NVarChar,-1),
                                  };
            parameters[0].Value = GetPrintID();
            parameters[1].Value = printXml;
            UFIDA.U8.UAP.Common.SqlHelper.ExecuteNonQuery(loginInfo.UFDataSqlConStr, System.Data.CommandType.Text, sql, parameters);
        }

        private void UpdatePrintXmlStyle(string printXml)
        {
            string sql = @"update prn_format 
 set  FormatXml=@FormatXml
 where ModuleID=@ModuleID";
            SqlParameter[] parameters ={ 
                                      new SqlParameter("@ModuleID",System.Data.SqlDbType.NVarChar,200),
                                      new SqlParameter("@FormatXml",System.Data.SqlDbType.NVarChar,-1),
                                  };
            parameters[0].Value = GetPrintID();
            parameters[1].Value = printXml;

            UFIDA.U8.UAP.Common.SqlHelper.ExecuteNonQuery(loginInfo.UFDataSqlConStr, System.Data.CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 获得打印ID
        /// </summary>
        /// <returns></returns>
        private string GetPrintID()
        {
            // Keys the format by list and user, so each user keeps a separate layout per list; for
            // list "L01" and user "demo" it gives "VL_L01Print_demo".
            return "VL_" + cardNum + "Print_" + loginInfo.UserID;
        }

    }
}
