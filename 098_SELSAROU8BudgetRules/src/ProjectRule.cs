/*
 * Validates and stores budget project (BG_Item) data. ProjectUpdate runs ProjectCodeRule and
 * ProjectClbRule, then saves through the ProjectAccess created in the constructor. TargetCheck
 * compares a target code with each chosen project's quantity and foreign-currency flags, and
 * throws on a mismatch. ReceiveProject rewrites received rows to local codes and saves them on a
 * caller's command. The two CheckProject overloads build one count query per XML record to confirm
 * that each described project exists: one on its own connection, one on a caller's command.
 */
using System;
using SELSARO.U8.Budget.Access;
using System.Data;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    public class ProjectRule : RulesBase
    {
        public ProjectRule(string AccountSqlConnectionString)
            : base(AccountSqlConnectionString)
        {
            mProjectAccess = new ProjectAccess(AccountSqlConnectionString);
        }
        /// <summary>
        /// Created once in the constructor and shared by the update, target-check and receive
        /// paths.
        /// </summary>
        private ProjectAccess mProjectAccess;

        public bool ProjectCodeRule(SELSARO.U8.Budget.Common.Data.ProjectData dt)
        {
            return true;
        }

        /// <summary>
        /// 预算项目核算类型编码规则检查
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool ProjectClbRule(SELSARO.U8.Budget.Common.Data.ProjectData dt)
        {
            return true;
        }

        /// <summary>
        /// 预算项目维护
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool ProjectUpdate(SELSARO.U8.Budget.Common.Data.ProjectData dt)
        {
            // && short-circuits, so the save runs only after both rule methods return true.
            return (ProjectCodeRule(dt) && ProjectClbRule(dt)) && mProjectAccess.ProjectUpdate(dt);
            
        }

        /// <summary>
        /// 指标合法性校验
        /// </summary>
        /// <param name="TargetID">指标档案</param>
        /// <param name="ProjectIDs">项目1，2，3</param>
        /// <returns></returns>
        public bool TargetCheck(string TargetID, string[] ProjectIDs)
        {
            for (int i = 0; i < ProjectIDs.Length; i++)
            {
                // Empty IDs are skipped, so unused project slots can be passed as empty strings.
                if (ProjectIDs[i] != "")
                {
                    SELSARO.U8.Budget.Common.Data.ProjectData dt = mProjectAccess.GetProjectByID(ProjectIDs[i]);
                    // The flags are compared as text, so only a value that prints as False blocks
                    // a target. The kind of target is read from the fourth character (index 3) of
                    // TargetID, which then must have at least four characters.
                    if (dt.Rows[0]["bQuantity"].ToString() == "False")
                    {
                        // Example: a TargetID whose fourth character is 2, on a project with
                        // bQuantity False, throws the quantity message. Failures leave by
                        // exception, and true is returned only when nothing threw.
                        if (TargetID.Substring(3, 1) == "2")
                        {
                            throw new Exception("非数量核算的预算项目不能选择数量指标！");
                        }
                        else if (TargetID.Substring(3, 1) == "4")
                        {
                            throw new Exception("非数量核算的预算项目不能选择价格指标！");
                        }
                    }
                    // Characters 3 and 5 are refused in the same way when the project's
                    // foreign-currency flag prints as False.
                    if (dt.Rows[0]["bForeignCurrency"].ToString() == "False")
                    {
                        if (TargetID.Substring(3, 1) == "3")
                        {
                            throw new Exception("非外币核算的预算项目不能选择外币指标！");
                        }
                        else if (TargetID.Substring(3, 1) == "5")
                        {
                            throw new Exception("非外币核算的预算项目不能选择汇率指标！");
                        }
                    }
                }
            }
            return true;
        }

        public void ReceiveProject(DataTable dt, System.Data.SqlClient.SqlCommand sqlComm)
        {
            // All lookups and the final save use the caller's command, so they run inside whatever
            // transaction it carries. The caller decides whether to commit or roll back.
            ArchiveAccess archiveAccess = new ArchiveAccess(sqlComm);
            DataTable ArchiveContra = archiveAccess.GetItemBigSortContra();
            foreach (DataRow dr in dt.Rows)
            {
                // Every received row is marked with iSource 1, the same value OptionRules sets on
                // received organization rows.
                dr["iSource"] = 1;
                // Each of the three caliber keys is translated through the contrast table, from
                // cParentCode to the first matching cChildCode. A key with no match is kept
                // unchanged.
                DataRow[] drs = ArchiveContra.Select("cParentCode='" + dr["cCaliberKey1"].ToString().Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    dr["cCaliberKey1"] = drs[0]["cChildCode"].ToString();
                }
                drs = ArchiveContra.Select("cParentCode='" + dr["cCaliberKey2"].ToString().Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    dr["cCaliberKey2"] = drs[0]["cChildCode"].ToString();
                }
                drs = ArchiveContra.Select("cParentCode='" + dr["cCaliberKey3"].ToString().Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    dr["cCaliberKey3"] = drs[0]["cChildCode"].ToString();
                }
                // Foreign currency is mapped only when a value is present; an empty value stays
                // empty.
                if (dr["cForeignCurrency"].ToString() != "")
                {
                    dr["cForeignCurrency"] = archiveAccess.GetForeignCurrencyContra(dr["cForeignCurrency"].ToString());
                }
            }
            // Rows are changed in place and written in one ProjectUpdate call after the loop.
            mProjectAccess.ProjectUpdate(dt, sqlComm);
        }

        public bool CheckProject(string strXml)
        {
            string strSql;
            int i = 0;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlNode root = doc.DocumentElement;

            // Each child of the root is one project record. The first record not found returns
            // false; an empty root returns true.
            foreach (XmlNode node in root.ChildNodes)
            {
                strSql = "select count(*) from BG_Item";
                i = 0;
                foreach (XmlNode node1 in node.ChildNodes)
                {
                    switch (node1.Name)
                    {
                        // Only cItemCode opens the WHERE clause, so each record must list
                        // cItemCode before the flag and key elements for the query to be valid.
                        case "cItemCode": strSql += " where cItemCode = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bEnd": strSql += " and bEnd = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bDepartment": strSql += " and bDepartment = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bQuantity": strSql += " and bQuantity = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bForeignCurrency": strSql += " and bForeignCurrency = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "cCaliberKey":
                            if (node1.InnerText.Length > 0)
                            {
                                // The key text is split on '+'. Each part is translated with
                                // GetArchiveKey and matched to cCaliberKey1, 2 and 3 in order, and
                                // i counts the keys matched.
                                string[] clbKey = node1.InnerText.Split('+');
                                ArchiveAccess archAccess = new ArchiveAccess(this.AccountSqlConnectionString);
                                for (int j = 0; j < clbKey.Length; j++)
                                {
                                    strSql = strSql + " and cCaliberKey" + (j + 1) + " = '" + Convert.ToString(archAccess.GetArchiveKey(clbKey[j])).Replace("'", "''") + "'"; 
                                    i++;
                                }
                            }
                            break;
                    }
                }
                // Key columns with no value must be null or empty. Example: "A+B" fills keys 1 and
                // 2, so key 3 must be null or ''. An empty or missing cCaliberKey requires all
                // three to be empty.
                if (i < 3)
                {
                    for (int j = i + 1; j <= 3; j++)
                    {
                        strSql += " and (cCaliberKey" + j + " is null or cCaliberKey" + j + " = '')";
                    }
                }
                ProjectAccess dgtAccess = new ProjectAccess(this.AccountSqlConnectionString);
                // The whole count query is passed as text to the access layer, which decides
                // existence from it.
                if (!dgtAccess.isProjectExists(strSql))
                {
                    return false;
                }
            }
            return true;
        }

        public bool CheckProject(string strXml, System.Data.SqlClient.SqlCommand sqlComm)
        {
            string strSql;
            int i = 0;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlNode root = doc.DocumentElement;

            foreach (XmlNode node in root.ChildNodes)
            {
                strSql = "select count(*) from BG_Item";
                i = 0;
                foreach (XmlNode node1 in node.ChildNodes)
                {
                    switch (node1.Name)
                    {
                        case "cItemCode": strSql += " where cItemCode = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bEnd": strSql += " and bEnd = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bDepartment": strSql += " and bDepartment = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bQuantity": strSql += " and bQuantity = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "bForeignCurrency": strSql += " and bForeignCurrency = '" + node1.InnerText.Replace("'", "''") + "'"; break;
                        case "cCaliberKey":
                            if (node1.InnerText.Length > 0)
                            {
                                string[] clbKey = node1.InnerText.Split('+');
                                // Unlike the first overload, archive keys are resolved through the
                                // caller's command.
                                ArchiveAccess archAccess = new ArchiveAccess(sqlComm);
                                for (int j = 0; j < clbKey.Length; j++)
                                {
                                    strSql = strSql + " and cCaliberKey" + (j + 1) + " = '" + Convert.ToString(archAccess.GetArchiveKey(clbKey[j])).Replace("'", "''") + "'"; 
                                    i++;
                                }
                            }
                            break;
                    }
                }
                if (i < 3)
                {
                    for (int j = i + 1; j <= 3; j++)
                    {
                        strSql += " and (cCaliberKey" + j + " is null or cCaliberKey" + j + " = '')";
                    }
                }
                ProjectAccess dgtAccess = new ProjectAccess(this.AccountSqlConnectionString);

                // The existence check also runs on that command, so the whole check stays on the
                // caller's connection and transaction.
                if (!dgtAccess.isProjectExists(strSql, sqlComm))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
