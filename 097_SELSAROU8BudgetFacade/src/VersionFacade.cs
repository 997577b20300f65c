/*
 * Lists, updates, deletes and copies budget versions. The access and rules objects are created in
 * the constructor and shared by every method. The methods report errors in different ways:
 * UpdateVersionList returns the message, VersionDataCopy returns "Err:" with the rules'
 * ShareString, and the others let exceptions propagate.
 */
using System;
using System.Data;
using System.Xml;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    ///	版本类
    /// </summary>
    public class VersionFacade : FacadeBase
    {
        private VersionAccess m_verAccess;
        private VersionRules m_verRules;

        public VersionFacade(LoginData objLogin) : base(objLogin)
        {
            // Both objects are built here, not lazily, so constructing the facade already creates
            // its data-access layer.
            m_verAccess = new VersionAccess(GetLoginData());
            m_verRules = new VersionRules(GetLoginData());
        }

        /// <summary>
        /// 获得版本列表的DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetVersionData()
        {
            return m_verAccess.GetVersionList();
        }

        /// <summary>
        /// 获得DataTable中第一行的编码
        /// </summary>
        /// <returns>DataTable</returns>
        public string GetFirstVersionCode()
        {
            DataTable dt = m_verAccess.GetVersionList();
            // An empty version list makes Rows[0] throw; the caller gets the code of the first row
            // as the query returned it.
            return dt.Rows[0]["cVersionCode"].ToString();
        }

        /// <summary>
        /// 获得版本列表
        /// </summary>
        /// <returns>版本列表的xml字符串</returns>
        public string GetVersionList()
        {
            DataTable verTable = m_verAccess.GetVersionList();

            // Serialises the whole DataSet that owns the table, not just the table itself.
            string strXml = verTable.DataSet.GetXml();
            XmlDocument xmlInfo = new XmlDocument();
            xmlInfo.LoadXml(strXml);
            XmlNodeList nodes = xmlInfo.SelectNodes(".//Version");

            return xmlInfo.InnerXml;
        }

        /// <summary>
        /// 更新版本列表
        /// </summary>
        /// <param name="updateXml">需更新内容的XML</param>
        /// <returns>更新成功(成功返回空字符串,失败返回错误信息)</returns>
        public string UpdateVersionList(string updateXml)
        {
            string errorMsg = "";
            try
            {
                // An empty return means success, and any exception is converted into its message.
                m_verRules.UpdateVersionList(updateXml);
            }
            catch (Exception e)
            {
                errorMsg = e.Message;
            }

            return errorMsg;
        }

        /// <summary>
        /// 删除正在编辑的版本
        /// </summary>
        /// <param name="verCode"></param>
        /// <returns></returns>
        public string DeleteVersionInEditState(string verCode)
        {
            try
            {
                // Exceptions from the delete reach the caller; on success the result is "".
                m_verAccess.DeleteVersion(verCode);

                return "";
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 版本数据拷贝
        /// </summary>
        public string VersionDataCopy(string fromVersionCode, string toVersionCode)
        {
            try
            {
                LoginData objLoginData = GetLoginData();

                using (MakingServiceRules spRules = new MakingServiceRules(GetLoginData()))
                {
                    // Returns "True" on success. On failure it returns "Err:" followed by the
                    // rules object's ShareString, which the using block reads before disposal.
                    if (spRules.VersionDataCopy(fromVersionCode, toVersionCode) != false)
                        return true.ToString();
                    else
                        return "Err:" + spRules.ShareString;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }
    }
}
