/*
 * Reads, updates and deletes budget audit records through one lazily created access object that
 * shares this instance's transaction. When the login has a user, GetCtrlAuditInfos also filters
 * each record's XML details by that user's query permission. Details the user may not query are
 * removed, and kept details are marked with a UserCanSee element. Records left with no details are
 * dropped from the returned collection.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using System.Xml;
namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 预算审核的口径数据的静态规则。
    /// <remarks>预算审核口径数据的静态规则，主要是对审核的口径数据进行增加，修改，删除及查询等操作。</remarks> 
    /// </summary>
    public class CtrlAuditInfoRules : RulesBase
    {
        private CtrlAuditInfoAccess mAccess;
        public CtrlAuditInfoRules(LoginData objLogin, TransactionWrapper objTrans = null)
            : base(objLogin, objTrans)
        {
        }

        /// <summary>
        /// Built on first use and reused afterwards, so every call on this instance goes through
        /// one access object bound to the constructor's transaction.
        /// </summary>
        private CtrlAuditInfoAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new CtrlAuditInfoAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        public void Delete(CtrlAuditInfo auditInfo)
        {
            GetAccess().Delete(auditInfo);
        }

        public void Update(CtrlAuditInfoCollection objs)
        {
            GetAccess().Update(objs);
        }
       

        /// <summary>
        /// 如设置了控制查看，则从审核记录中，取出能查询的审核记录返回。
        /// 如没有权限的，则删除该详细记录，如详细记录为零，则删除该审核记录。
        /// </summary>
        /// <param name="auditInfo"></param>
        /// <returns></returns>
        public CtrlAuditInfoCollection GetCtrlAuditInfos(CtrlAuditInfo auditInfo)
        {
            CtrlAuditInfoCollection infos = GetAccess().GetCtrlAuditInfos(auditInfo);
            // With no user ID the records are returned exactly as loaded, without permission
            // filtering.
            if (GetLoginData().UserID == null)
            {
                return infos;
            }
            // Empty records are gathered here and removed only after the loop, because the
            // collection being enumerated is not changed while it is iterated.
            ArrayList emptyInfos = new ArrayList();
            foreach (CtrlAuditInfo info in infos)
            {
                XmlDocument xmldoc = new XmlDocument();
                // Clearing the resolver stops the parser from fetching any external resources
                // named in the stored XML.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(info.AuditInfoXml);
                // "//Detail" matches Detail elements at any depth in the document, not only direct
                // children of the root.
                XmlNodeList details = xmldoc.DocumentElement.SelectNodes("//Detail");
                // Walks backwards so that removing a node does not shift the indexes of details
                // not yet visited.
                for (int i = details.Count - 1; i >= 0; i--)
                {
                    XmlNode node = details.Item(i);
                    Hashtable tb = new Hashtable();
                    // Builds the permission lookup from the item code under the Item key plus up
                    // to three caliber key/code pairs. A caliber with an empty key is skipped, and
                    // a key repeated within one detail makes Hashtable.Add throw.
                    tb.Add(ParamKey.Item.ToString(), node.SelectSingleNode("ItemCode").InnerText);
                    if (node.SelectSingleNode("CaliberKey1").InnerText != "")
                        tb.Add(node.SelectSingleNode("CaliberKey1").InnerText, node.SelectSingleNode("CaliberCode1").InnerText);
                    if (node.SelectSingleNode("CaliberKey2").InnerText != "")
                        tb.Add(node.SelectSingleNode("CaliberKey2").InnerText, node.SelectSingleNode("CaliberCode2").InnerText);
                    if (node.SelectSingleNode("CaliberKey3").InnerText != "")
                        tb.Add(node.SelectSingleNode("CaliberKey3").InnerText, node.SelectSingleNode("CaliberCode3").InnerText);
                    // A new AuthSetAccess is created for each detail, and a detail is kept only
                    // when its module permission allows controlled querying.
                    if (!new AuthSetAccess(GetLoginData(), Transaction).GetModuleAuth(tb).IsControlQuery)
                    {
                        details.Item(i).ParentNode.RemoveChild(node);
                    }
                    else
                    {
                        XmlNode see = xmldoc.CreateElement("UserCanSee");
                        see.InnerText = "1";
                        details.Item(i).AppendChild(see);
                    }
                }
                // The filtered XML, including the added UserCanSee markers, replaces the record's
                // stored text.
                info.AuditInfoXml = xmldoc.InnerXml;
                if (xmldoc.DocumentElement.SelectNodes("//Detail").Count == 0)
                    emptyInfos.Add(info);
            }
            foreach (CtrlAuditInfo info in emptyInfos)
            {
                // The record is removed by account ID, system ID and PKID together.
                infos.Remove(info.AccountId, info.SysId, info.PKID);
            }
            return infos;
        }

        public bool Contains(CtrlAuditInfo auditInfo)
        {
            return GetAccess().Contains(auditInfo);
        }
        public CtrlAuditInfoCollection GetCtrlAuditInfos()
        {
            return GetAccess().GetCtrlAuditInfos();
        }

        
    }
}
