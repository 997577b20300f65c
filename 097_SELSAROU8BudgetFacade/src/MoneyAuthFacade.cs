/*
 * Maintains money-authorisation rows, each made of a user or role code, a budget item code, an
 * amount and a group flag, through a MoneyAuthRules instance created on first use and kept for the
 * facade's lifetime. DoSave converts page XML into a MoneyAuthData table and passes it to
 * UpdateMoneyAuthData. That method checks each row's control-update permission through
 * AuthSetAccess before the rules save anything. DoDelete and DoSave return "ok" or message text.
 * GetUserInfo resolves a code or name against users and then groups, and renders it as a small XML
 * fragment.
 */
namespace SELSARO.U8.Budget.Facade
{
    using System;
    using System.Collections;
    using System.Data;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.Rules;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.SystemFramework.Utility;

    public class MoneyAuthFacade : FacadeBase
    {
        /// <summary>
        /// Cached by GetRules. Because the instance is shared, ShareString read right after a
        /// failed rules call describes that call.
        /// </summary>
        private MoneyAuthRules mRules;

        private MoneyAuthRules GetRules()
        {
            if (this.mRules == null)
            {
                this.mRules = new MoneyAuthRules(this.GetLoginData(), null);
            }
            return this.mRules;
        }

        public MoneyAuthFacade(LoginData objLogin) : base(objLogin)
        {
        }

        public MoneyAuthData GetMoneyAuthData()
        {
            return this.GetRules().GetMoneyAuthData();
        }

        public string GetMoneyAuthDataXml()
        {
            MoneyAuthData data = this.GetRules().GetMoneyAuthData();
            return data.GetXml();
        }

        /// <summary>
        /// Only appends a row to the first table of the supplied data and returns true. Nothing is
        /// persisted until UpdateMoneyAuthData is called, and the caller's reference is not
        /// replaced.
        /// </summary>
        public bool CreateMoneyAuthData(string sUserCode, string sItemCode, decimal fMoney, bool bGroup, ref MoneyAuthData data)
        {
            DataRow row = data.Tables[0].NewRow();
            row["cUserCode"] = sUserCode;
            row["cItemCode"] = sItemCode;
            row["fMoney"] = fMoney;
            row["bIsGroup"] = bGroup;
            data.Tables[0].Rows.Add(row);
            return true;
        }

        /// <summary>
        /// Validates every row before saving. It throws an AppException at the first row whose user
        /// or role lacks IsControlUpdate on the row's item, so no row reaches the rules save in
        /// that case. Rows must carry a cUserName column for the error text.
        /// </summary>
        public bool UpdateMoneyAuthData(MoneyAuthData data)
        {
            Hashtable table = new Hashtable();
            using (AuthSetAccess acc = new AuthSetAccess(GetLoginData(), null))
            {
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    // The one Hashtable is reused and cleared for each row, so only the current
                    // row's item code is passed to GetModuleAuth.
                    table.Clear();
                    table.Add("Item", row["cItemCode"].ToString());
                    acc.AuthUserID = row["cUserCode"].ToString();
                    // The same flag selects how the permission is looked up (user or role) and
                    // which message wording is thrown.
                    acc.AuthUserIsGroup = Convert.ToBoolean(row["bIsGroup"]);
                    if (!acc.GetModuleAuth(table).IsControlUpdate)
                    {
                        if (Convert.ToBoolean(row["bIsGroup"]))
                        {
                            throw new AppException("角色 (" + acc.AuthUserID + ")" + row["cUserName"].ToString() + " 没有预算项目[" + row["cItemCode"].ToString() + "]的控制录入权限。", 0);
                        }
                        throw new AppException("用户 (" + acc.AuthUserID + ")" + row["cUserName"].ToString() + " 没有预算项目[" + row["cItemCode"].ToString() + "]的控制录入权限。", 0);
                    }
                }
            }
            if (this.GetRules().UpdateMoneyAuthData(data))
            {
                return true;
            }
            // The failure reason is taken from the cached rules instance that performed the save.
            this.ShareString = this.GetRules().ShareString;
            return false;
        }

        /// <summary>
        /// Returns false with ShareString set when the rules refuse the deletion. Exceptions
        /// propagate.
        /// </summary>
        public bool DeleteMoneyAuthData(string sAuthId)
        {
            if (this.GetRules().DeleteMoneyAuthData(sAuthId))
            {
                return true;
            }
            this.ShareString = this.GetRules().ShareString;
            return false;
        }

        public UserCollection GetUserData()
        {
            try
            {
                UserFacade uf = new UserFacade(this.GetLoginData());
                return uf.GetUsers();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public GroupCollection GetGroupData()
        {
            try
            {
                GroupAccess ga = new GroupAccess(this.GetLoginData(), null);
                return ga.GetGroups();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches in order: a user keyed by the id, otherwise a user whose name equals the id,
        /// then the same two lookups among groups. This happens only when no user produced a
        /// result. An entry whose AuthID is "ADMIN" is skipped. For example, an id that keys an
        /// ADMIN user falls through to the group search. The result is
        /// "&lt;root&gt;&lt;Code&gt;..&lt;/Code&gt;&lt;Name&gt;..&lt;/Name&gt;&lt;IsGroup&gt;0 or
        /// 1&lt;/IsGroup&gt;&lt;/root&gt;", or "" when nothing matches or any exception occurs.
        /// </summary>
        public string GetUserInfo(string userid)
        {
            try
            {
                UserCollection users = this.GetUserData();
                string retStr = "";
                if (users.Contains(userid))
                {
                    if (users[userid].AuthID != "ADMIN")
                    {
                        retStr = "<Code>" + users[userid].UserID + "</Code>";
                        retStr = retStr + "<Name>" + users[userid].UserName + "</Name>";
                        retStr = retStr + "<IsGroup>0</IsGroup>";
                    }
                }
                else
                {
                    // The loop breaks only on a non-ADMIN match, so an ADMIN entry with the same
                    // name is passed over and later users are still checked.
                    foreach (User user in users)
                    {
                        if (user.UserName != userid)
                        {
                            continue;
                        }
                        if (user.AuthID != "ADMIN")
                        {
                            retStr = "<Code>" + user.UserID + "</Code>";
                            retStr = retStr + "<Name>" + user.UserName + "</Name>";
                            retStr = retStr + "<IsGroup>0</IsGroup>";
                            break;
                        }
                    }
                }
                // An empty retStr here means no usable user was found, which triggers the group
                // search.
                if (retStr.Length == 0)
                {
                    GroupCollection groups = this.GetGroupData();
                    if (groups.Contains(userid))
                    {
                        if (groups[userid].AuthID != "ADMIN")
                        {
                            retStr = "<Code>" + groups[userid].GroupID + "</Code>";
                            retStr = retStr + "<Name>" + groups[userid].GroupName + "</Name>";
                            retStr = retStr + "<IsGroup>1</IsGroup>";
                        }
                    }
                    else
                    {
                        foreach (Group group in groups)
                        {
                            if (group.GroupName != userid)
                            {
                                continue;
                            }
                            if (group.AuthID != "ADMIN")
                            {
                                retStr = "<Code>" + group.GroupID + "</Code>";
                                retStr = retStr + "<Name>" + group.GroupName + "</Name>";
                                retStr = retStr + "<IsGroup>1</IsGroup>";
                                break;
                            }
                        }
                    }
                }
                if (retStr.Length > 0)
                {
                    return ("<root>" + retStr + "</root>");
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns "ok" on success, the rules' ShareString on refusal, or the exception message.
        /// </summary>
        public string DoDelete(string authid)
        {
            try
            {
                if (this.DeleteMoneyAuthData(authid))
                {
                    return "ok";
                }
                return this.ShareString;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Returns "ok" after a successful save, or a message string. It never throws, because
        /// every exception becomes its message.
        /// </summary>
        public string DoSave(string strDataXml)
        {
            try
            {
                MoneyAuthData data = new MoneyAuthData();
                // Reads the XML into the first table of a new MoneyAuthData. A failed conversion
                // returns a fixed message without calling the save.
                if (!DataTypeConvert.ConvertXmlToDataTable(data.Tables[0], strDataXml, ""))
                {
                    return "页面传入数据不能转换为金额权限数据";
                }
                if (!this.UpdateMoneyAuthData(data))
                {
                    // Any failure text mentioning BG_Item is replaced by a fixed retry message.
                    // The catch below applies the same substitution to exception messages.
                    if (this.ShareString.Contains("BG_Item"))
                    {
                        return "发生数据不一致错误请稍候重试！";
                    }
                    return this.ShareString;
                }
                return "ok";
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("BG_Item"))
                {
                    return "发生数据不一致错误请稍候重试！";
                }
                return ex.Message;
            }
        }
    }
}
