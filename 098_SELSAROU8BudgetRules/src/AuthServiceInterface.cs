/*
 * Exposes budget permission checks through a COM-visible class for callers outside the module.
 * Init builds one shared LoginData from a connection string and optional server, account and year,
 * and the other methods read that object, so Init has to run first. IsHaveAuth parses an XML
 * document of up to four dimension key/code pairs and asks AuthSetRules for the matching
 * permission digit string. When the permission is refused, it uses GetAllRelAuths to turn the keys
 * into display names for a message. CheckApproveForBGCtrl finds the input form for an item and
 * target and queries that form's budget rows under the first control version. It then decides
 * approval by comparing the form's period type with the requested one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 外部调用预算权限接口
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("e7a1b208-06e8-45e0-8bcd-fcab8ba7dd3f")]
    public class AuthServiceInterface
    {
        /// <summary>
        /// Shared login context for all calls; it stays null until Init runs, and methods that read
        /// it fail before then.
        /// </summary>
        private LoginData login = null;

        /// <summary>
        /// Does no work: COM clients need a parameterless constructor to create the object, and
        /// Init supplies the connection afterwards.
        /// </summary>
        public AuthServiceInterface()
        {
        }

        /// <summary>
        /// 初始化连接对象,
        /// </summary>
        /// <param name="cOleDBConnStr">账套数据库连接字符串,可以为任意账套</param>
        public void Init(string cOleDBConnStr, string server, string accountID, string yearID)
        {
            // Only the first call configures the login, and later calls with other arguments are
            // ignored, so switching account or year needs a new instance.
            if (login == null)
            {
                login = new LoginData();
                // GetSqlConnStr converts the incoming connection string, and every fallback lookup
                // below reads this converted string rather than the original.
                login.AccountDatabaseConnectionString = login.GetSqlConnStr(cOleDBConnStr);
                // Only an empty string triggers the lookup; a null server is stored as null.
                if (server == "")
                    login.Server = LoginData.GetServerName(login.AccountDatabaseConnectionString);
                else
                    login.Server = server;
                // As with the server, only an empty accountID is derived from the connection
                // string.
                if (accountID == "")
                    login.AccountID = LoginData.GetAccID(login.AccountDatabaseConnectionString);
                else
                    login.AccountID = accountID;
                // DataSource takes the account ID rather than a separate value.
                login.DataSource = login.AccountID;
                // Both branches set OpDate to the last day of the chosen year; they differ only in
                // where YearID comes from.
                if (yearID == "")
                {
                    login.YearID = LoginData.GetYear(login.AccountDatabaseConnectionString);
                    login.OpDate = login.YearID + "-12-31";
                }
                else
                {
                    login.YearID = yearID;
                    login.OpDate = login.YearID + "-12-31";
                }
            }
        }


        /// <summary>
        /// 查看是内否存在登录用户
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool IsExistUser(string userID)
        {
            // Loads the full user collection and looks the ID up in it; a null result is read as
            // no such user.
            UserAccess access = new UserAccess(login,null);
            User user = access.GetUsers()[userID];
            if (user == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 判断是否具有权限
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="authXml">授权xml</param>
        /// <param name="authID">权限digit</param>
        public string IsHaveAuth(string userID, string authXml, string authID)
        {//<object><key1>Item</key1><code1>01001</code1><key2>Organ</key2><code2>0003</code2><key3>Cost</key3><code3>001</code3><key4>Form</key4><code4>SYN001</code4></object>
            // Logs the raw inputs before any check, including when the user turns out to be an
            // administrator.
            LogFile.WriteLog("UserID:" + userID);
            LogFile.WriteLog("authXml:\r\n" + authXml);
            LogFile.WriteLog("authID:" + authID);
            // The user is written onto the shared login, so the admin test and the rule lookups
            // below run as this user, and the value stays set for later calls.
            login.UserID = userID;
            // Administrators get an empty string, the same value that means granted further down.
            if (login.IsAdmin)
            {
                return "";
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(authXml);
            XmlElement ele = doc.DocumentElement;
            Hashtable hasht = new Hashtable();
            // Reads key1..key4 and code1..code4 under the root. Every one of the eight elements
            // must exist, because a missing one gives a null node and InnerText then throws. Pairs
            // with an empty key are skipped, and a repeated key makes Hashtable.Add throw.
            for (int i = 1; i <= 4; i++)
            {
                string cKey = ele.SelectSingleNode("key" + i).InnerText;
                string cCode = ele.SelectSingleNode("code" + i).InnerText;

                if (cKey != "")
                    hasht.Add(cKey, cCode);
            }
            // objSet is used only on the refusal path, to look up permission names by digit.
            AuthSetAccess objSet = new AuthSetAccess(login, null);

            AuthSetRules objSetRules = new AuthSetRules(login, null);
            // The rules object uses the Assign control type, while the control app carries Group
            // under AuthType; isGroup is left at its default of false.
            objSetRules.AuthControlType = AuthType.Assign;
            IAuthControlApp appCon = new AuthControlApp();
            appCon.Add("AuthType", AuthType.Group);
            // The pairs are copied into a SortedList, which orders them by key before the access
            // layer builds the filter.
            ModuleAuth Auth = objSetRules.GetModuleAuth(new SortedList(hasht), appCon);
            // The result is a string of digits with one position per permission, and a 1 at
            // position authID means granted. For example, with p equal to 0100 and authID 1, the
            // character is 1 and the method returns an empty string.
            string p = Auth.GetAuthString(Auth);
            // An empty string skips the check and falls through to the refusal message; an authID
            // past the end of p throws ArgumentOutOfRangeException.
            if (p != "")
            {
                string isHave = p.Substring(Convert.ToInt32(authID), 1);
                if (isHave == "1")
                {
                    return "";
                }
            }
            // Reaching this point means refusal; the rest builds a message naming each dimension
            // with its code, plus the permission's parent and own names.
            SortedList permisionList = GetAllRelAuths();
            // The permission is found by its digit and its parent through SupAuthID, and the
            // message shows them as parent_child.
            Auth Auth1 = objSet.GetAuthByDigit(authID);
            Auth Auth2 = objSet.GetAuthByAuthID(Auth1.SupAuthID);

            string str1 = "用户(" + userID + ")对";
            // Re-reads the same XML pairs in their original order. A key missing from
            // permisionList yields null, and ToString then throws.
            for (int i = 1; i <= 4; i++)
            {
                string cKey = ele.SelectSingleNode("key" + i).InnerText;
                string cCode = ele.SelectSingleNode("code" + i).InnerText;
                if (cKey != "")
                    str1 += permisionList[cKey].ToString() + "(" + cCode + "),";
            }
            // Drops the trailing comma left by the last pair.
            str1 = str1.Substring(0, str1.Length - 1);
            str1 += "没有'" + Auth2.AuthName + "_" + Auth1.AuthName + "'权限";
            return str1;
        }
        /// <summary>
        /// 得到相关的权限
        /// </summary>
        /// <returns></returns>
        public SortedList GetAllRelAuths()
        {
            // Maps dimension keys to display names: Item and Form are fixed, each caliber archive
            // adds its own key, and Organ is added last only if no archive already used that key.
            SortedList Relauths = new SortedList();
            Relauths.Add("Item", "预算项目");
            Relauths.Add("Form", "预算表");
            CaliberArchiveAccessFactory access = new CaliberArchiveAccessFactory(login, null);
            ArchiveCollection archives = access.GetArchives();
            // SortedList.Add throws on a duplicate key, so an archive keyed Item or Form, or two
            // archives sharing a key, raises an exception.
            foreach (Archive archive in archives)
            {
                Relauths.Add(archive.Key, archive.Name);
            }
            if (!Relauths.ContainsKey("Organ"))
                Relauths.Add("Organ", "预算组织");
            return Relauths;
        }
        /// <summary>
        /// 净到审批
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="targetCode"></param>
        /// <param name="caliberKey1"></param>
        /// <param name="caliberCode3"></param>
        /// <param name="caliberKey2"></param>
        /// <param name="caliberCode2"></param>
        /// <param name="caliberKey3"></param>
        /// <param name="caliberCode1"></param>
        /// <param name="periodType"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public bool CheckApproveForBGCtrl(string itemCode, string targetCode,
            string caliberKey1, string caliberCode1,
            string caliberKey2, string caliberCode2,
            string caliberKey3, string caliberCode3, int periodType, int period)
        {
                // Returns true straight away when no input form exists for the item and the three
                // characters of targetCode starting at index 5. For example, ABCDE123 uses 123,
                // and a targetCode shorter than eight characters throws.
                FormAccess form=new FormAccess(login,null);
                string formCode=form.GetInputFormCode(itemCode,targetCode.Substring(5,3));
                if(formCode=="")
                    return true;
                CtrlVersionAccess cvAccess=new CtrlVersionAccess(login,null);
                // The query uses the control version stored under key 0.
                string verCode= cvAccess.GetCtrlVersions()["0"].VersionCode;
                MakingListAccess mlAccess = new MakingListAccess(this.login, null);
                // The form's own period type becomes bPeriod, and the branches below compare it
                // with the caller's periodType; values 0 and 1 get dedicated mappings.
                ItemTargetGroup itg = form.GetInputItemTargetGroup(itemCode, targetCode.Substring(5, 3));
                int bPeriod=System.Convert.ToInt32(itg.PeriodType);
                // Builds the caliber filter keyed 1 to 3 in argument order, where each value is a
                // two-element list of key then code.
                Hashtable hash = new Hashtable();
                ArrayList calibers1 = new ArrayList();
                calibers1.Add(caliberKey1);
                calibers1.Add(caliberCode1);

                ArrayList calibers2 = new ArrayList();
                calibers2.Add(caliberKey2);
                calibers2.Add(caliberCode2);

                ArrayList calibers3 = new ArrayList();
                calibers3.Add(caliberKey3);
                calibers3.Add(caliberCode3);

                hash.Add(1, calibers1);
                hash.Add(2, calibers2);
                hash.Add(3, calibers3);
                // Queries the form's budget rows for this version and caliber filter; only the
                // first table is read, using each row's iPeriod and iState.
                BudgetDataListCell dataList = mlAccess.QueryBudgetDataList(formCode, verCode, "", hash, "", "", "", -9999, -9999, true, -9999);

                // No rows at all counts as not approved, unlike a missing form, which counts as
                // approved.
                if (dataList.Tables[0].Rows.Count == 0)
                    return false;
                else
                {
                    // When the period types match, the method returns true on the first row whose
                    // iPeriod equals period and whose iState is Audit.
                    if (bPeriod == periodType)
                    {
                        foreach (DataRow row in dataList.Tables[0].Rows)
                            if (Convert.ToInt32(row["iPeriod"]) == period)
                                if (Convert.ToInt32(row["iState"]) == (int)BGEnum.FormStatusEnum.Audit)
                                    return true;
                        
                    }
                    else
                    {
                        // For a form of period type 0 and a periodType of 1, period N covers
                        // iPeriod 3N-2 to 3N. So period 2 checks rows 4, 5 and 6, and any of them
                        // not in Audit gives false. A period outside 1 to 4 checks no rows.
                        if (bPeriod == 0)
                        {
                            if (periodType == 1)
                            {
                                switch (period)
                                {
                                    case 1:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 1 || p == 2 || p == 3)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 2:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 4 || p == 5 || p == 6)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 3:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 7 || p == 8 || p == 9)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 4:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 10 || p == 11 || p == 12)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                }
                            }
                            else if (periodType == 2 || periodType == 3)
                            {
                                // With periodType 2 or 3 against a period-0 form, every returned
                                // row must be in Audit. Any other periodType checks nothing and
                                // ends in true.
                                foreach (DataRow row in dataList.Tables[0].Rows)
                                {
                                    int p = Convert.ToInt32(row["iPeriod"]);
                                    if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                        return false;

                                }
                            }
                        }
                        else if (bPeriod == 1)
                        {
                            // For a form of period type 1 and a periodType of 0, period N maps to
                            // iPeriod (N+2)/3 in integer division. So periods 4, 5 and 6 all check
                            // row 2, and only that row must be in Audit. A period outside 1 to 12
                            // checks nothing.
                            if (periodType == 0)
                            {
                                switch (period)
                                {
                                    case 1:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 1)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 2:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 1)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 3:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 1)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 4:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 2)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 5:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 2)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 6:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 2)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 7:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 3)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 8:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 3)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 9:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 3)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 10:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 4)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 11:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 4)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                    case 12:
                                        foreach (DataRow row in dataList.Tables[0].Rows)
                                        {
                                            int p = Convert.ToInt32(row["iPeriod"]);
                                            if (p == 4)
                                            {
                                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                                    return false;
                                            }
                                        }
                                        break;
                                }
                            }
                            else if (periodType == 2 || periodType == 3)
                            {
                                // With periodType 2 or 3, rows 1 to 4 must all be in Audit, and
                                // rows with other iPeriod values are ignored.
                                foreach (DataRow row in dataList.Tables[0].Rows)
                                {
                                    int p = Convert.ToInt32(row["iPeriod"]);
                                    if (p == 1 || p == 2 || p == 3 || p == 4)
                                    {
                                        if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                            return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For any other form period type, every row must be in Audit
                            // regardless of periodType and period.
                            foreach (DataRow row in dataList.Tables[0].Rows)
                            {
                                if (Convert.ToInt32(row["iState"]) != (int)BGEnum.FormStatusEnum.Audit)
                                    return false;

                            }

                        }
                    }
                    // Reached whenever no check returned false, including cases where no row was
                    // examined.
                    return true;
                }
        
        }
}
}
