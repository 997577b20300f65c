/*
 * Maintains user authorisations for budget organs and budget forms. Delete and Update bracket
 * their rules calls with ApplyTask and FreeTask under one task ID, and report failures as the
 * exception message instead of throwing. GetUserAuthsByUser builds one XML document that lists the
 * user's organ codes and form codes. It adds a permission string merged by getCheckedAuth and two
 * grids rendered by AuthDataWriter, one ordered by organ and one by form. IsHaveUserAuth and
 * GetUserAuthByAuthID read permissions by position 0 to 7 in the same authorisation string that
 * the grid shows in columns 3 to 10.
 */
using System;
using System.Collections;
using System.Xml;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;
using static SELSARO.U8.Budget.BO.BGEnum;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 用户授权维护功能
    /// </summary>
    public class UserAuthFacade : FacadeBase
    {

        /// <summary>
        /// Every write in this facade claims and releases this same task ID through ApplyTask and
        /// FreeTask.
        /// </summary>
        private const string taskID = "BM010602";

        private UserAuthRules mRules;

        private UserAuthAccess mAccess;

        public UserAuthFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        /// <summary>
        /// Created on first use and then reused for the life of this facade, so every call works
        /// with the same LoginData.
        /// </summary>
        private UserAuthRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new UserAuthRules(GetLoginData());
            }
            return mRules;
        }

        private UserAuthAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new UserAuthAccess(GetLoginData());
            }
            return mAccess;
        }

        public string Delete(string uid)
        {
            try
            {
                // FreeTask sits in finally, so it runs on every path, including when ApplyTask
                // itself throws.
                this.ApplyTask(taskID);
                GetRules().Delete(uid);
                // Callers have to compare the result with "true". Any other value is an error
                // message, returned without a prefix.
                return "true";
            }
            catch (AppException e)
            {
                return e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                this.FreeTask(taskID);
            }
        }

        public string Update(string userId, string bGroup, string objsxml)
        {
            try
            {
                this.ApplyTask(taskID);
                UserAuthCollection objs = new UserAuthCollection();
                // The whole XML is parsed before the rules run, so malformed input fails before
                // anything is saved.
                objs.ReadXml(objsxml);
                GetRules().Update(objs, userId, bGroup);
                return "true";
            }
            catch (AppException e)
            {
                return e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                this.FreeTask(taskID);
            }
        }

        public UserAuth GetUserAuth(string uid)
        {
            return GetRules().GetUserAuth(uid);
        }

        #region 处理权限数据

        /// <summary>
        /// Merges several permission strings with a per-position OR, from index 1 onward. For
        /// example, "10100000" and "00010000" give "10110000". Once a second string is merged,
        /// index 0 is always "1". A single string is returned unchanged, and an empty list gives
        /// "".
        /// </summary>
        public string getCheckedAuth(ArrayList auths)
        {
            if (auths.Count > 0)
            {
                string tempAuth = auths[0].ToString();
                string tempBus;
                string tempStr;
                for (int j = 1; j < auths.Count; j++)
                {
                    tempBus = auths[j].ToString();
                    // Index 0 is seeded as "1" instead of being merged, and the result takes its
                    // length from the later string.
                    tempStr = "1";
                    for (int w = 1; w < tempBus.Length; w++)
                    {
                        if (tempAuth.Substring(w, 1) == "0" && tempBus.Substring(w, 1) == "0")
                        {
                            tempStr = tempStr + "0";
                        }
                        else
                        {
                            tempStr = tempStr + "1";
                        }
                    }
                    tempAuth = tempStr;
                }
                return tempAuth;
            }
            return "";
        }
        #endregion

        public string GetUserAuthsByUser(string userID, string bGroup)
        {

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<root/>");

            // bGroup must be "True" or "False" in any case; any other text throws FormatException.
            OrganCollection organs = GetAccess().GetAuthOrgans(userID, Convert.ToBoolean(bGroup));
            // Without organs, or without forms further on, the method returns a bare root and
            // drops any nodes it has already built.
            if (organs.Count == 0)
                return "<root/>";

            XmlElement organXmlNode = xmldoc.CreateElement("Organs");
            foreach (Organ organ in organs)
            {
                XmlElement organCodeNode = xmldoc.CreateElement("Organ_Code");
                organCodeNode.InnerText = organ.OrganCode;
                organXmlNode.AppendChild(organCodeNode);
            }
            xmldoc.DocumentElement.AppendChild(organXmlNode);

            FormCollection forms = GetAccess().GetAuthForms(userID, Convert.ToBoolean(bGroup));
            if (forms.Count == 0)
                return "<root/>";

            XmlElement formXmlNode = xmldoc.CreateElement("Forms");
            foreach (Form form in forms)
            {
                XmlElement formCodeNode = xmldoc.CreateElement("Form_Code");
                formCodeNode.InnerText = form.Code;
                formXmlNode.AppendChild(formCodeNode);
            }
            xmldoc.DocumentElement.AppendChild(formXmlNode);

            //权限
            ArrayList authCodes = GetAccess().GetAuthCodes(userID, Convert.ToBoolean(bGroup));
            string auths = this.getCheckedAuth(authCodes);
            XmlElement authXmlNode = xmldoc.CreateElement("Auths");
            authXmlNode.InnerText = auths;
            xmldoc.DocumentElement.AppendChild(authXmlNode);


            // The complete organ and form lists go to the writer so that it can turn the codes in
            // each authorisation into names.
            OrganFacade oFacade = new OrganFacade(GetLoginData());
            OrganCollection allOrgans = oFacade.GetOrgans();
            FormFacade fFacade = new FormFacade(GetLoginData());
            FormCollection allForms = fFacade.GetForms();

            UserAuthCollection organAuths = GetAccess().GetUserAuthsByUser(userID, bGroup, AuthOrder.Organ);
            // The grid output is stored as element text, so the XML serialiser escapes it.
            string cellData = new CellOperation(new AuthDataWriter(organAuths, allOrgans, allForms, AuthOrder.Organ)).Operate();

            // 按预算机构放预算表个数
            XmlElement organAuthNode = xmldoc.CreateElement("AuthData");
            organAuthNode.SetAttribute("Order", "organ");
            organAuthNode.InnerText = cellData;
            xmldoc.DocumentElement.AppendChild(organAuthNode);

            // 按预算表放预算机构个数
            UserAuthCollection formAuths = GetAccess().GetUserAuthsByUser(userID, bGroup, AuthOrder.Form);
            string cellData1 = new CellOperation(new AuthDataWriter(formAuths, allOrgans, allForms, AuthOrder.Form)).Operate();

            XmlElement formAuthNode = xmldoc.CreateElement("AuthData");
            formAuthNode.SetAttribute("Order", "form");
            formAuthNode.InnerText = cellData1;
            xmldoc.DocumentElement.AppendChild(formAuthNode);

            return xmldoc.InnerXml;
        }

        public UserAuthCollection GetUserAuths()
        {
            return GetRules().GetUserAuths();
        }

        /// <summary>
        /// The single authorisation is wrapped in a collection so that the collection's XML format
        /// can be reused.
        /// </summary>
        public string GetUserAuthXml(string uid)
        {
            UserAuthCollection objs = new UserAuthCollection();
            objs.Add(GetRules().GetUserAuth(uid));
            return objs.GetXml();
        }

        public bool Contains(string uid)
        {
            return GetRules().Contains(uid);

        }

        public ArrayList GetAllOrganByUser()
        {
            UserAccess userAccess = new UserAccess(GetLoginData());
            // Looks up the logged-in user in the full user list by its ID. Admins see every organ;
            // other users see only the organs that the access layer returns for them.
            User user = (User)userAccess.GetUsers()[GetLoginData().UserID];
            OrganCollection objs;
            if (user.IsAdmin == true)
            {
                OrganAccess oAccess = new OrganAccess(GetLoginData());
                objs = oAccess.GetOrgans();
            }
            else
            {
                objs = GetAccess().GetAllOrganByUser(user.UserID);
            }

            ArrayList organList = new ArrayList();

            foreach (Organ organ in objs)
            {
                organList.Add(organ.OrganCode);
            }
            return organList;
        }

        public ArrayList GetAllFormByUser()
        {
            UserAccess userAccess = new UserAccess(GetLoginData());
            User user = (User)userAccess.GetUsers()[GetLoginData().UserID];
            FormCollection objs;
            if (user.IsAdmin == true)
            {
                FormAccess fAccess = new FormAccess(GetLoginData());
                objs = fAccess.GetForms();
            }
            else
            {
                objs = GetAccess().GetAllFormByUser(user.UserID);
            }

            // Despite its name, this list holds form codes.
            ArrayList organList = new ArrayList();

            foreach (Form form in objs)
            {
                organList.Add(form.Code);
            }
            return organList;
        }

        /// <summary>
        /// 是否具有用户权限
        /// </summary>
        /// <param name="organID">预算机构编码</param>
        /// <param name="formID">预算表编码</param>
        /// <param name="authID">权限编码</param>
        /// <returns></returns>
        public string IsHaveUserAuth(string organID, string formID, string authID)
        {
            // An empty result means permission is granted; otherwise the text explains what is
            // missing. Admins always pass.
            UserAccess userAccess = new UserAccess(GetLoginData());
            User user = (User)userAccess.GetUsers()[GetLoginData().UserID];
            if (user.IsAdmin == true)  //管理员有全部权限
            {
                return "";
            }
            string userAuth = GetAccess().GetUserAuth(user.UserID, false, organID, formID);
            if (userAuth != "")
            {
                // authID indexes the stored string. For example, authID "2" against "10110000"
                // reads "1" and grants permission. An empty stored string always denies.
                string res = userAuth.Substring(Convert.ToInt32(authID), 1);
                if (res == "1")
                    return "";
            }
            string authName = GetUserAuthByAuthID(authID);
            // The message names the organ, the form, both or neither, depending on which of the
            // two codes is non-empty.
            string showMsg = "用户(" + user.UserID + ")";
            if (organID != "" && formID != "")
                showMsg += "对预算机构(" + organID + ")的预算表(" + formID + ")";
            else if (organID != "")
                showMsg += "对预算机构(" + organID + ")";
            else if (formID != "")
                showMsg += "对预算表(" + formID + ")";
            showMsg += "没有" + authName + "权限";

            return showMsg;

        }


        /// <summary>
        /// 根据权限编码获取权限名
        /// </summary>
        public string GetUserAuthByAuthID(string authID)
        {
            // Maps positions 0 to 7 of the permission string to display names. Any other number
            // returns "", and non-numeric text throws.
            int authOrder = Convert.ToInt32(authID);
            string authName = "";
            switch (authOrder)
            {
                case 0: //查询
                    {
                        authName = "查询";
                        break;
                    }
                case 1://编制修改
                    {
                        authName = "编制修改";
                        break;
                    }
                case 2://编制提交/取消
                    {
                        authName = "编制提交/取消";
                        break;
                    }
                case 3:  //审批修改
                    {
                        authName = "审批修改";
                        break;
                    }
                case 4: //审批审批/弃审
                    {
                        authName = "审批/弃审";
                        break;
                    }
                case 5://调整调整
                    {
                        authName = "调整";
                        break;
                    }
                case 6://调整调整提交/取消
                    {
                        authName = "调整提交/取消";
                        break;
                    }
                case 7://调整调整审批/弃审
                    {
                        authName = "调整审批/弃审";
                        break;
                    }
            }
            return authName;
        }
    }
}
