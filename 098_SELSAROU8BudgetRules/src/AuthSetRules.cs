/*
 * Applies permission-setting rules on top of AuthSetAccess. Update turns an XML list of dimension
 * key/code pairs and permission IDs into AuthData records, verifies that each referenced member
 * still exists, saves the records for one user or group, and then fires the change delegate. Each
 * instance attaches BudgetAuthDataManager.AuthDataRemove to that delegate in its constructor, and
 * callers can add more handlers through AuthDataChangeEvent. Reads go through one lazily created
 * access object. GetModuleAuth with a control app first copies the isGroup flag and that app onto
 * the access object, then builds the filter.
 */
using System.Collections;
using System.Collections.Generic;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 权限设置业务实现
    /// </summary>
    public class AuthSetRules : RulesBase
    {
        /// <summary>
        /// Change delegate invoked after a successful save with the user ID and the account
        /// connection string; it starts with AuthDataRemove attached.
        /// </summary>
        private AuthDataChangeHandle c;
        /// <summary>
        /// Cached access object created without a transaction on first use by GetAccess.
        /// </summary>
        private AuthSetAccess mAccess;

        /// <summary>
        /// 初始化AuthSetAccess对象类实例。
        /// </summary>
        /// <param name="objLogin">登录对象LoginData的实例</param>
        /// <param name="objTrans">当前实体类事务隔离对象TransactionWrapper实例</param>
        public AuthSetRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
            // Attaching here means every save through any instance reaches AuthDataRemove, even
            // when no other handler is subscribed.
            c += new AuthDataChangeHandle(BudgetAuthDataManager.AuthDataRemove);
        }

        /// <summary>
        /// 判断权限主体是否为用户组
        /// </summary>
        private bool isgroup;

        /// <summary>
        /// 获取或设置是否为用户组
        /// </summary>
        public bool isGroup
        {
            get { return isgroup; }
            set { isgroup = value; }
        }

        /// <summary>
        /// 数据权限变更事件
        /// </summary>
        public event AuthDataChangeHandle AuthDataChangeEvent
        {
            // Add and remove are synchronized on the instance, so concurrent subscriptions do not
            // lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                c += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                c -= value;
            }
        }

        #region------------------------------权限访问类实现----------------------------------

        /// <summary>
        /// 获取权限设置访问类(AuthSetAccess)的唯一实例。
        /// </summary>
        /// <returns></returns>
        private AuthSetAccess GetAccess()
        {
            // Created once per instance and then reused. It ignores this.Transaction, so work that
            // needs the current transaction builds its own access object, as RegulateAuthData
            // does.
            if (mAccess == null)
            {
                mAccess = new AuthSetAccess(this.GetLoginData(), null);
            }
            return mAccess;
        }
        #endregion
        #region----------------------------------方法实现-------------------------------------------

        /// <summary>
        /// 更新权限数据
        /// </summary>
        /// <param name="userID">用户名</param>
        /// <param name="relAuthID">权限号</param>
        /// <param name="bGroup">是否用户组的父权限</param>
        /// <param name="objs">objs</param>
        /// <returns>bool</returns>
        public bool Update(string userID, string relAuthID, bool bGroup, string objsXml)
        {
            try
            {
                // Each child of the root becomes one AuthData row for the same user, permission
                // and group flag.
                AuthDataCollection authdatas = new AuthDataCollection();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(objsXml);
                XmlElement ele = doc.DocumentElement;
                // UID is a running counter from 0 in node order, so the first node gets 0 and the
                // third gets 2.
                int mUid = 0;
                foreach (XmlNode node in ele.ChildNodes)
                {
                    AuthData objAuthData = new AuthData();
                    objAuthData.UserID = userID;
                    objAuthData.RelAuthID = relAuthID;
                    objAuthData.IsGroup = bGroup;

                    // AuthKey1..4, AuthCode1..4 and Auth must all be present in each node.
                    // isExistDatas validates each non-empty key and throws if the member is gone,
                    // which aborts the whole update before anything is saved.
                    string akey = node.SelectSingleNode("AuthKey1").InnerText;
                    string acode = node.SelectSingleNode("AuthCode1").InnerText;
                    objAuthData.AuthKey1 = akey;
                    objAuthData.AuthCode1 = acode;
                    if (akey != "")
                    {
                        isExistDatas(akey, acode);       
                    }

                    akey = node.SelectSingleNode("AuthKey2").InnerText;
                    acode = node.SelectSingleNode("AuthCode2").InnerText;
                    objAuthData.AuthKey2 = akey;
                    objAuthData.AuthCode2 = acode;
                    if (akey != "")
                    {
                        isExistDatas(akey, acode);
                    }
               
                    akey = node.SelectSingleNode("AuthKey3").InnerText;
                    acode = node.SelectSingleNode("AuthCode3").InnerText;
                    objAuthData.AuthKey3 = akey;
                    objAuthData.AuthCode3 = acode;
                    if (akey != "")
                    {
                        isExistDatas(akey, acode);
                    }
     
                    akey = node.SelectSingleNode("AuthKey4").InnerText;
                    acode = node.SelectSingleNode("AuthCode4").InnerText;
                    objAuthData.AuthKey4 = akey;
                    objAuthData.AuthCode4 = acode;
                    if (akey != "")
                    {
                        isExistDatas(akey, acode);
                    }

                    // Auth holds permission IDs separated by apostrophes. Starting from the
                    // template returned by GetAuthString(0), the digit position of each ID is set
                    // to 1. For example, an all-zero template and an ID whose digit is 2 give 001
                    // followed by the remaining zeros.
                    string str = node.SelectSingleNode("Auth").InnerText;
                    string authstring = GetAccess().GetAuthString(0);
                    if (str != "")
                    {
                        string[] authids = str.Split('\'');
                        foreach (string authid in authids)
                        {
                            int index = GetAccess().GetAuthDigitByAuthID(authid);
                            // The index 0 branch yields the same string as the general branch;
                            // both replace exactly one character.
                            if (index == 0)
                                authstring = "1" + authstring.Substring(index + 1);
                            else
                                authstring = authstring.Substring(0, index) + "1" + authstring.Substring(index + 1);
                        }
                    }
                    // Strings shorter than 15 characters are rejected with an exception asking for
                    // an account upgrade.
                    if (authstring.Length < 15)
                        throw new System.Exception("请升级871账套");

                    // When position 15 is set, position 14 is forced to 1 as well, and the rest of
                    // the string is left unchanged.
                    if (authstring.Substring(15, 1) == "1")
                        authstring = authstring.Substring(0, 14) + "1" + authstring.Substring(15);
                    objAuthData.Auths = authstring;
                    objAuthData.UID = mUid.ToString();
                    mUid++;
                    authdatas.Add(objAuthData);
                }


                // The whole collection is saved in one call. The delegate runs only when the save
                // reports success; on false the method returns without notifying.
                if (GetAccess().Update(userID, relAuthID, bGroup, authdatas))
                {
                    if (c != null) c.Invoke(userID, this.GetLoginData().AccountDatabaseConnectionString);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true or throws, and Update ignores the result and relies on the exception to
        /// stop. Item and Organ codes must exist, Form codes never throw, and any other key is
        /// checked only when an archive with that key exists.
        /// </summary>
        private bool isExistDatas(string key, string code)
        {
            try
            {
                if (key == "Item")
                {
                    //预算项目
                    ItemAccess access = new ItemAccess(this.GetLoginData(), this.Transaction);
                    if (!access.Contains(code))
                        throw new System.Exception("预算项目(" + code + ")已经不存在，请重新刷新数据！");
                }
                else if (key == "Form")
                {
                    //同步预算表
                    SynAccess sAccess = new SynAccess(this.GetLoginData(), this.Transaction);
                    // A Form code passes if it matches either a sync style or an input form; if it
                    // matches neither, it still falls through to true.
                    if (sAccess.GetSynStyle(code) != null) return true;

                    FormAccess access = new FormAccess(this.GetLoginData(), this.Transaction);
                    if (access.GetForm(code) != null) return true;
                }
                else if (key == "Organ")
                {
                    //需要在此判断组织机构，因为预算表不支持组织机构维度，所以不用根据机构来过滤预算表
                    OrganAccess access = new OrganAccess(this.GetLoginData(), this.Transaction);
                    if (!access.Contains(code))
                        throw new System.Exception("预算机构(" + code + ")已经不存在，请重新刷新数据！");
                }
                else
                {
                    //权限设置区分了维度，而不一定是统一的档案权限
                    //判断成员是否存在
                    ICaliberArchiveAccess access = new CustomArchiveAccess(this.GetLoginData(), this.Transaction);
                    // Keys with no matching archive are accepted without checking the code.
                    if (access.GetArchive(key) != null)
                    {
                        CaliberItem item = new CaliberItem(code, "");
                        CaliberItemCollection checkitems = new CaliberItemCollection();
                        CaliberItemCollection existsitems = new CaliberItemCollection();
                        checkitems.Add(item);
                        if (!access.ContainCaliberItems(key, checkitems, ref existsitems))
                        {
                            // For the message only, a code containing apostrophes is shown as its
                            // second segment, so a'b'c appears as b.
                            if (code.Contains("'"))
                            {
                                string[] car = code.Split('\'');
                                code = car[1];
                            }
                            throw new System.Exception("档案(" + key + ")不存在编码为(" + code + ")的内容，请重新刷新数据");
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

       

        /// <summary>
        /// 根据给定的索引检索权限数据
        /// </summary>
        /// <param name="userID">用户名</param>
        /// <param name="relAuthID">权限号</param>
        /// <param name="bGroup">是否用户组的父权限</param>
        /// <returns>AuthDataCollection对象</returns>
        public AuthDataCollection GetAuthsByTerms(string userID, string relAuthID, bool bGroup)
        {
            return GetAccess().GetAuthsByTerms(userID, relAuthID, bGroup);
        }

        /// <summary>
        /// 取消规则
        /// </summary>
        /// <param name="control">权限管理类型</param>
        /// <param name="relAuthID">权限号</param>
        /// <param name="isHaveAuth">权限的授权模式是enable</param>
        /// <returns>bool</returns>
        public bool RegulateAuthData(int control, string relAuthID, bool isHaveAuth)
        {
            // Uses a fresh access object bound to the current Transaction rather than the cached
            // one.
            return new AuthSetAccess(this.GetLoginData(), Transaction).RegulateAuthData(control, relAuthID, isHaveAuth);
        }


        /// <summary>
        /// 判断指定桌面在有权限条件下是否显示
        /// </summary>
        /// <param name="ht">用户选择的权限列表</param>
        /// <returns>bool</returns>
        public ModuleAuth GetModuleAuth(Hashtable ht)
        {
            // This overload leaves the access object's group flag and control app as they already
            // are.
            return GetAccess().GetModuleAuth(ht);
        }
        /// <summary>
        /// 获取权限过滤类
        /// </summary>
        /// <param name="ht">用户选择的权限列表</param>
        /// <returns></returns>
        public ModuleAuth GetModuleAuth(SortedList list,IAuthControlApp authcontrolapp)
        {
            // Copies the group flag and control app onto the shared access object, where they stay
            // set for later calls through it, including the Hashtable overload.
            GetAccess().AuthUserIsGroup = isgroup;
            GetAccess().AuthControlApp = authcontrolapp;
            return GetAccess().GetModuleAuth(list);
        }
        #endregion
    }
}
