/*
 * Maintains budget versions from an XML change list and moves version data in and out as XML.
 * UpdateVersionList runs the validation helpers for the requested mode and then the access layer's
 * update, all inside one transaction that it opens, commits or rolls back itself. It turns
 * database error messages that name known tables into readable messages. Import and Export only
 * delegate to VersionAccess and neither begin nor commit a transaction.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using System.Xml;
using System.Data.SqlClient;
using SELSARO.U8.Budget.BO;
using System.Data;
using System.IO;

namespace SELSARO.U8.Budget.Rules
{
    public class VersionRules : RulesBase
    {
        private VersionAccess m_verAccess;

        public VersionRules(LoginData objLogin, TransactionWrapper objTrans = null)
            : base(objLogin, objTrans)
        {
            // Built on the base transaction, so the validation queries and the update share it.
            m_verAccess = new VersionAccess(objLogin,base.Transaction);
        }

        /// <summary>
        /// 更新版本数据
        /// <remarks>
        /// xmldoc.DocumentElement.SelectSingleNode("@updateMode").Value
        /// 值:AddModify ,Delete
        /// </remarks>
        /// </summary>
        public void UpdateVersionList(string updateXml)
        {
           // The whole call is one unit: a validation exception thrown inside the try also rolls
           // back, and Close runs on every path. A mode other than AddModify or Delete skips
           // validation but is still passed to the access layer.
           Transaction.Open();
           try
           {
               Transaction.Begin();
               SqlCommand cmd = Transaction.NewCommand();
               XmlDocument xml = new XmlDocument();
               xml.LoadXml(updateXml);
               string updateMode = xml.DocumentElement.SelectSingleNode("@updateMode").Value;

               switch (updateMode)
               {
                   case "AddModify" :
                        HandleInsertVersionLogic(xml);
                        HandleModifyVersionLogic(xml);
                        break;
                   case "Delete":
                       this.HandleDeleteVersionLogic(xml);
                       break;
               }

               m_verAccess.UpdateVersionList(xml,updateMode);
               Transaction.Commit();
           }
           catch (Exception ex)
           {
               Transaction.RollBack();

               // The checks run in order and the first matching table name wins. For example, a
               // message naming both BG_CtrlVersion and BG_FormData yields the control-version
               // message. A message that matches nothing is rethrown.
               string strExMsg = ex.Message;
               if (strExMsg.IndexOf("BG_CtrlVersion") > -1)
                   throw new Exception("该版本已经被预算控制版本使用！");

               if (strExMsg.IndexOf("BG_FormBGDatas") > -1 ||
                   strExMsg.IndexOf("BG_FormBGTextDatas") > -1 ||
                   strExMsg.IndexOf("BG_FormData")>-1 ||
                   strExMsg.IndexOf("BG_CalcFlag")>-1)
                   throw new Exception("该版本已经被预算数据使用！");

               if (strExMsg.IndexOf("BG_RegulateBill") > -1)
                   throw new Exception("该版本已经被预算调整数据使用！");

               if (strExMsg.IndexOf("BG_FormAnalysisCondition") > -1)
                   throw new Exception("该版本已经被分析表使用！");

               if (strExMsg.IndexOf("BG_FormHypothesisValue") > -1)
                   throw new Exception("该版本已经被假设数据使用！");

               if (strExMsg.IndexOf("BG_QueryFormHead") > -1)
                   throw new Exception("该版本已经被预算查询数据使用！");

               if (strExMsg.IndexOf("BG_Version_PK") > -1)
                   throw new Exception("要保存的预算版本发生编码重复！");
                
               if(ex.Message.IndexOf("lock")>0)
                   throw new AppException("Making.5555", new string[0]);

               throw ex;
           }
           finally
           {
               Transaction.Close();
           }
           
        }

        private void HandleInsertVersionLogic(XmlDocument doc)
        {
            // Every version flagged as added must have a code not yet stored; the first clash
            // stops the whole update.
            XmlNodeList added_list = doc.SelectNodes(".//Version[@bAdded='true']");
            for (int i = 0; i < added_list.Count; i++)
            {
                string code = added_list.Item(i).SelectSingleNode("cVersionCode").InnerText;
                bool is_existed = m_verAccess.IsVesionExist(code);
                if (is_existed)
                {
                    throw new AppException("版本编号" + code + "已经存在,请选用其他编号！\n", 0);
                }
            }
        }

        private void HandleModifyVersionLogic(XmlDocument doc)
        {
            // Every version flagged as not added must still exist, so an edit to a version that
            // has since been deleted is refused.
            XmlNodeList mod_list = doc.SelectNodes(".//Version[@bAdded='false']");
            for (int i = 0; i < mod_list.Count; i++)
            {
                string code = mod_list.Item(i).SelectSingleNode("cVersionCode").InnerText;
                bool is_existed = m_verAccess.IsVesionExist(code);
                if (!is_existed)
                {
                    throw new AppException("编号为" + code + "的版本已经删除,无法更新！\n", 0);
                }
            }
        }

        private void HandleDeleteVersionLogic(XmlDocument doc)
        {
            // Refuses the delete when exactly one version remains, so at least one version is
            // always kept.
            int count = m_verAccess.GetVersionCount();
            if (count == 1)
            {
                throw new AppException("当前版本为最后一个版本,不能删除！", 0);
            }

            if (ShareString != "")
            {
            }
            else
            {
                // The root element's text is used as the version code. Its data is deleted only
                // when FormIsNotSubmit returns true, and a false result from DelVersionData raises
                // an exception carrying ShareString.
                XmlNode node = doc.DocumentElement;
                string code = node.InnerText;
                MakingAccess access = new MakingAccess(GetLoginData(), Transaction);
                bool is_commited = access.FormIsNotSubmit(code, "");

                if (is_commited)
                {
                    if (!access.DelVersionData(code))
                        throw new Exception(ShareString);
                }
                else
                {
                    throw new AppException("当前版本下的预算表已经提交,不能删除！", 0);
                }
            }
        }
        #region 同步预算信息
        public void Import(string versions)
        {
            // Loads the XML string into a VersionData through ReadXml and passes it, with a new
            // command from the current transaction, to the access layer.
            VersionAccess access = new VersionAccess(GetLoginData(), Transaction);
            SqlCommand cmd = Transaction.NewCommand();
            VersionData vd = new VersionData();
            StringReader sr = new StringReader(versions);
            vd.ReadXml(sr);
            access.ReceiveDownVersionData(cmd, vd);
        }

        public string Export()
        {
            VersionAccess access = new VersionAccess(GetLoginData(), Transaction);
            return access.GetDownVersionData().GetXml();
        }
        #endregion
    }
}
