/*
 * Builds SQL subqueries that list the record IDs a user may see for each CRM business object,
 * always in a column aliased cACCode, and checks one record against them. GetAuthString picks a
 * builder by the business-object name. Each builder asks AuthService for one condition per
 * dimension (customer, person, department, user, inventory) under the given authID and joins every
 * non-blank condition onto the object's base table. A checked dimension that returns "1=2" ends
 * the build with "1=2", meaning nothing is allowed, and "" means no restriction. IsHoldAuth turns
 * that outcome into a yes/no answer, handing real queries to the persistence layer.
 */
namespace SelsaRo.U8.CRM.BO.Auth
{
    using System;
    using System.Security.Principal;
    using System.Text;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.CRM;
    using SelsaRo.U8.CRM.Common;
    using SelsaRo.U8.Framework.LoginContext;
    using SelsaRo.U8.CRM.Framework;
    using SelsaRo.U8.CRM.BO.SysCommon;     

    /// <summary>
    /// Every builder works from the same three outcomes: "" for no restriction, "1=2" for deny-all,
    /// or a SELECT of permitted cACCode values. IsHoldAuth and other callers rely on exactly these
    /// three shapes.
    /// </summary>
    public class AuthBO : SelsaRo.U8.CRM.BO.BOBase
    {
        #region 私有变量
        /// <summary>
        /// Supplies UserName for the extra user row that is unioned in when authID is "R". Most
        /// builders read it from here; the activity and lead builders read the name from
        /// CommonService instead.
        /// </summary>
        private LoginData _loginInfo = null;
        private bool _bWebCall = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// loginInfo must not be null if a builder will reach a user-dimension branch with authID
        /// "R", because its UserName is read there.
        /// </summary>
        public AuthBO(LoginData loginInfo, bool bWebCall)
        {
            this._bWebCall = bWebCall;
            _loginInfo = loginInfo;
        }
        #endregion

        #region 私有's method/property

        private SelsaRo.U8.CRM.Persist.Auth.AuthPersist AuthPersist
        {
            get
            {
                // A new persistence object is created on every read of this property and bound to
                // the base class's called context. Nothing is cached between calls.
                SelsaRo.U8.CRM.Persist.Auth.AuthPersist persist = new SelsaRo.U8.CRM.Persist.Auth.AuthPersist(base.context.calledContext);
                return persist;
            }
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside an N'...' literal in the built
            // SQL. For example, ab'c becomes ab''c and closes the literal only at the intended
            // quote. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region '权限验证'

        /// <summary>
        /// 是否有"业务对象"的权限
        /// </summary>
        /// <param name="busObjID">"业务对象"的类型</param>
        /// <param name="busObjCode">"业务对象"的编码</param>
        /// <returns>bool型结果</returns>
        public bool IsHoldAuth( string busObjID, string busObjCode, string classCode, string authID)
        {
            // Starts as a denial; only the branches below can turn it into a grant.
            bool blnResult = false;
            try
            {
                // The returned condition is empty (no restriction), "1=2" (deny all), or a SELECT
                // whose cACCode column lists the permitted IDs.
                string strAuthString = GetAuthString(busObjID, classCode, authID);

                // A null or whitespace-only condition grants access without any database call.
                if (strAuthString == null || strAuthString.Trim().Length==0)
                {
                    blnResult = true;
                }
                else if (strAuthString.Equals("1=2"))
                {
                    // "1=2" denies at once, also without a query.
                    blnResult = false;
                }
                else
                {
                    // For a real subquery the persistence layer decides, from the built SQL and
                    // the record code. A fresh AuthPersist is created for this single call.
                    blnResult = AuthPersist.ValidateAuth(strAuthString, busObjCode);
                }
            }
            catch (Exception ex)
            {
                blnResult = false;
                // The false set just above is never returned: every failure reaches the caller as
                // an exception.
                throw ex;
            }

            return blnResult;
        }

        /// <summary>
        /// 根据权限类型与"业务对象"的类型获取权限条件
        /// </summary>
        /// <param name="busObjID">"业务对象"的类型</param>
        /// <param name="authID">权限ID</param>
        /// <returns>返回具体的权限条件</returns>
        public string GetAuthString( string busObjID, string classCode, string authID)
        {
            // Unknown business-object names keep this "", which IsHoldAuth treats as full access.
            string resultAuthString = "";
           
            try
            {
               
                // The comparisons use case-sensitive Equals, so "opportunity" falls to the final
                // else and gets "". A null busObjID throws here, and the exception is passed to
                // the caller.
                if (busObjID.Equals("Opportunity"))
                {
                    resultAuthString = GetOpptAuthString(classCode, authID);
                }
                else if (busObjID.Equals("Complaint"))
                {
                    resultAuthString = GetComplaintAuthString(classCode, authID);
                }
                else if (busObjID.Equals("Contact"))
                {
                    resultAuthString = GetContactAuthString(classCode, authID);
                }
                else if (busObjID.Equals("Activity"))
                {
                    resultAuthString = GetActiveAuthString( classCode, authID);
                }
                else if (busObjID.Equals("CustLead"))
                {
                    resultAuthString = GetCustLeadAuthString(classCode, authID);
                }
                else if (busObjID.Equals("Survey"))
                {
                    resultAuthString = GetSueryAuthString(classCode, authID);
                }
                else if (busObjID.Equals("SaleOrder"))
                {
                    resultAuthString = GetSaleOrderAuthString(classCode, authID);
                }
                else if (busObjID.Equals("SaleBill"))
                {
                    resultAuthString = GetSaleBillAuthString(classCode, authID);
                }
                else if (busObjID.Equals("Expense"))
                {
                    resultAuthString = GetExpenseAuthString(classCode, authID);
                }
                else if (busObjID.Equals("Invoice"))
                {
                    // The "Invoice" name is served by the builder that reads the DispatchList and
                    // DispatchLists tables.
                    resultAuthString = GetDispatchAuthString(classCode, authID);
                }
                else if (busObjID.Equals("Gathering"))
                {
                    resultAuthString = GetGatheringAuthString(classCode, authID);
                }
                else
                {
                    resultAuthString = "";
                }
            }
            catch (Exception ex)
            {
                // Reset before the rethrow, but never returned, because the throw leaves the
                // method.
                resultAuthString = "";
                throw ex;
            }

            return resultAuthString;
        }
        #region  各"业务对象"权限条件的拼凑
        /// <summary>
        /// （商机）取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetOpptAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {

                #region 客户的权限
                // Dimensions are fetched one after another. The first that comes back as "1=2"
                // ends the method, so later dimensions are not requested.
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                if (authCustomer != null && authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                if (authPerson != null && authPerson.Equals("1=2"))
                {
                    return "1=2";

                }
                #endregion
                #region 部门的权限
                Permission departPer = new Permission("Department", authID);
                string authDepart = AuthService.GetAuthString(departPer);
                if (authDepart != null && authDepart.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser != null && authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 物料的权限
                Permission invPer = new Permission("Inventory", authID);
                string authInv = AuthService.GetAuthString(invPer);
                if (authInv != null && authInv.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                // When every dimension is blank, opportunities are unrestricted and "" is returned
                // instead of a query.
                if (authCustomer.Trim().Length == 0 && authPerson.Trim().Length == 0
                                     && authDepart.Trim().Length == 0 && authUser.Trim().Length == 0
                                     && authInv.Trim().Length == 0)
                {
                    return "";
                }

                #region  客户权限基本语句
                StringBuilder cusAuth = new StringBuilder();
                // Each later join can only narrow this row set. The opportunity OID is the value
                // callers match as cACCode.
                cusAuth.Append(" SELECT  Crm_Opportunity.OID as cACCode FROM Crm_Opportunity ");

                #region  组合机会团队权限表
                // The team table is joined whenever a person or department filter exists, and only
                // on principal team rows (bPrincipal=1). The department and person joins below
                // refer to Crm_OppTeam, so they depend on this join being appended first.
                if ((authPerson != null && authPerson.Trim().Length > 0)
                    || (authDepart != null && authDepart.Trim().Length > 0))
                {
                    cusAuth.Append(" INNER JOIN Crm_OppTeam ON Crm_OppTeam.OppID = Crm_Opportunity.OID AND Crm_OppTeam.bPrincipal=1 ");
                }
                #endregion

                #region  组合部门权限表
                if (authDepart != null && authDepart.Trim().Length > 0)
                {
                    cusAuth.Append(" INNER JOIN ( ");
                    cusAuth.Append(authDepart);
                    cusAuth.Append(" ) ");
                    // The department filter is matched against the department code of the
                    // principal team row.
                    cusAuth.Append("  DeptAuth ON Crm_OppTeam.cDepCode = DeptAuth.cACCode");
                }
                #endregion

                #region  组合用户权限表
                if (authUser != null && authUser.Trim().Length > 0)
                {
                    cusAuth.Append(" INNER JOIN ( ");
                    cusAuth.Append(" SELECT cACCode FROM ( ");
                    cusAuth.Append(authUser);
                    // For authID "R" the current user's name is unioned into the permitted set, so
                    // the user still sees opportunities they created. For example, if the
                    // condition lists u1 and the login is u2, "R" gives {u1, u2}; any other authID
                    // gives only {u1}.
                    if (authID.Equals("R"))
                    {
                        cusAuth.Append(" UNION SELECT N'" + QuoteSqlValue(_loginInfo.UserName) + "' AS cACCode ");
                    }
                    cusAuth.Append(" ) UserAuthUnion");                    
                    cusAuth.Append(" ) ");
                    // The user dimension is matched against the opportunity's creator column.
                    cusAuth.Append(" UserAuth ON Crm_Opportunity.cCreator = UserAuth.cACCode ");
                }
                #endregion

                #region  组合人员权限表
                if (authPerson != null && authPerson.Trim().Length > 0)
                {
                    cusAuth.Append(" INNER JOIN ( ");
                    cusAuth.Append(authPerson);
                    cusAuth.Append(" ) ");
                    // The person dimension is matched against the principal team member.
                    cusAuth.Append(" PersonAuth ON Crm_OppTeam.cTeamMember = PersonAuth.cACCode ");
                }
                #endregion

                #region  组合客户权限表
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    // The customer is reached by its code, but the customer condition's cACCode
                    // values are compared with Customer.iID, not with the code.
                    cusAuth.Append(" INNER JOIN Customer ON Customer.cCusCode = Crm_Opportunity.cCusCode ");
                    cusAuth.Append(" INNER JOIN ( ");
                    cusAuth.Append(authCustomer);
                    cusAuth.Append(" ) ");
                    cusAuth.Append("  CustomerAuth  ON Customer.iID = CustomerAuth.cACCode ");
                }
                #endregion

                // This always-true WHERE lets the optional inventory clause begin with AND whether
                // or not it is appended.
                cusAuth.Append(" WHERE (1=1) ");

                #region  组合物料权限查询语句
                if (authInv != null && authInv.Trim().Length > 0)
                {
                    // An opportunity is dropped when any of its inventory lines names an item
                    // outside the permitted set. A line whose item code has no Inventory row
                    // counts as ID 0, so it also drops the opportunity unless 0 is permitted.
                    // Opportunities with no lines are kept, because NOT EXISTS finds nothing.
                    cusAuth.Append(" AND NOT EXISTS (  ");
                    cusAuth.Append(" SELECT cACCode FROM(  ");
                    cusAuth.Append(" SELECT DISTINCT OppID AS cACCode FROM Crm_OppInventory  ");
                    cusAuth.Append(" LEFT JOIN Inventory ON Inventory.cInvCode=Crm_OppInventory.cInvCode ");
                    cusAuth.Append(" WHERE ISNULL(Inventory.iID,0) NOT IN ");
                    cusAuth.Append(" (  ");
                    cusAuth.Append(authInv);
                    cusAuth.Append(" )  ");
                    cusAuth.Append(" )  ");
                    cusAuth.Append(" OppInvAuth WHERE Crm_Opportunity.OID = OppInvAuth.cACCode  ");
                    cusAuth.Append(" ) ");
                }

                #endregion

                result = cusAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                // The cleared result is never returned; the caller receives the exception.
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// （客户投诉）取得相应的权限条件字串
        /// </summary>
        /// <param name="authID">权限ID</param>
        /// <returns></returns>
        public string GetComplaintAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                // Complaints are filtered only by the customer and user dimensions. A "1=2" from
                // either denies every complaint.
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                if (authCustomer != null && authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser != null && authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                // Both dimensions blank means complaints are unrestricted, so "" is returned.
                if (authCustomer.Trim().Length == 0 && authUser.Trim().Length == 0)
                {
                    return "";
                }
                #region  客户权限基本语句

                StringBuilder cusAuth = new StringBuilder();
                // Complaint OIDs are the cACCode values this query returns.
                cusAuth.Append(" SELECT Crm_CusComplaint.OID AS cACCode FROM Crm_CusComplaint ");

                #region  组合用户权限表
                if (authUser != null && authUser.Trim().Length > 0)
                {
                    cusAuth.Append(" INNER JOIN ( ");
                    cusAuth.Append(" SELECT cACCode FROM ( ");
                    cusAuth.Append(authUser);
                    // With authID "R" the logged-in user's name is added, so complaints the user
                    // created stay in the set.
                    if (authID.Equals("R"))
                    {
                        cusAuth.Append(" UNION SELECT N'" + QuoteSqlValue(_loginInfo.UserName) + "' AS cACCode ");
                    }
                    cusAuth.Append(" ) UserAuthUnion");  
                    cusAuth.Append(" ) ");
                    // The user dimension is matched against the complaint's creator.
                    cusAuth.Append(" UserAuth ON Crm_CusComplaint.cCreator = UserAuth.cACCode ");
                }
                #endregion

                #region  组合客户权限表
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    // Links each complaint to its customer by code, then matches the customer's
                    // numeric iID against the condition.
                    cusAuth.Append(" INNER JOIN Customer ON Customer.cCusCode = Crm_CusComplaint.cCusCode ");
                    cusAuth.Append(" INNER JOIN ( ");
                    cusAuth.Append(authCustomer);
                    cusAuth.Append(" ) ");
                    cusAuth.Append(" CustomerAuth ON Customer.iID = CustomerAuth.cACCode ");
                }
                #endregion

                result = cusAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// （客户联系人）取得相应的权限条件字串
        /// </summary>
        /// <param name="authID">权限ID</param>
        /// <returns></returns>
        public string GetContactAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                // Contacts depend on the customer dimension alone.
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                if (authCustomer != null && authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                // A blank customer condition leaves contacts unrestricted.
                if (authCustomer.Trim().Length == 0)
                {
                    return "";
                }

                #region  客户权限基本语句

                StringBuilder cusAuth = new StringBuilder();
                cusAuth.Append(" SELECT Crm_Contact.OID AS cACCode FROM Crm_Contact ");

                #region  组合客户权限表
                // At this point the condition is non-blank, since the blank case has already
                // returned, so this branch always runs.
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    // Each contact is tied to its customer by code, and the condition is compared
                    // with Customer.iID.
                    cusAuth.Append(" INNER JOIN Customer ON Customer.cCusCode = Crm_Contact.cCusCode ");
                    cusAuth.Append(" INNER JOIN ");
                    cusAuth.Append(" (");
                    cusAuth.Append(authCustomer);
                    cusAuth.Append(" ) ");
                    cusAuth.Append(" CustomerAuth ON Customer.iID = CustomerAuth.cACCode ");

                }
                #endregion

                result = cusAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// (工作日历)取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetActiveAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                // Here a null condition is normalised to "", so the later Equals calls and the
                // all-blank test cannot fail on null.
                if (authCustomer == null)
                {
                    authCustomer = "";
                }
                else if (authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                if (authPerson == null)
                {
                    authPerson = "";
                }
                else if (authPerson.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 所属人负责人权限
                // authPersonCharger is a copy of the person condition, which is already non-null
                // and not "1=2" here. It drives the performer join below.
                string authPersonCharger = authPerson;
                if (authPersonCharger == null)
                {
                    authPersonCharger = "";
                }
                else if (authPersonCharger.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser == null)
                {
                    authUser = "";
                }
                else if (authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                // With every dimension blank, activities are unrestricted and "" is returned.
                if (authCustomer.Equals("") && authPerson.Equals("") && authPersonCharger.Equals("") && authUser.Equals(""))
                {
                    return "";
                }

                #region  工作日历权限基本语句

                StringBuilder workAuth = new StringBuilder();
                // Activities are left-joined to their customer-type mappings (caom_ObjectType
                // N'C') and then to the customer by code. An activity with no linked customer
                // still yields a row, with a null cusdoc.iID.
                workAuth.Append(" select a.OID as cACCode from [Crm_Activities] a left join (select caom_ActiveOID,caom_ObjectOID  from crm_active_object_mapping where caom_ObjectType =N'C' )cust on a.OID = cust.caom_ActiveOID  left join [customer] cusdoc on cust.caom_ObjectOID = cusdoc.cCusCode  ");

                #region  组合客户权限表
                if (!authCustomer.Equals("") && !authCustomer.Equals("1=2"))
                {
                    workAuth.Append(" INNER JOIN ( ");
                    workAuth.Append(" SELECT cACCode FROM ( ");
                    workAuth.Append(authCustomer);
                    // The added '0' row lets activities without a customer pass. ISNULL turns
                    // their missing iID into '0', which matches. For example, an activity with no
                    // mapping gets ISNULL(null,'0') = '0' and survives this inner join.
                    workAuth.Append(" UNION SELECT '0' AS cACCode ");
                    workAuth.Append(" ) CustomerAuthUnion ");
                    workAuth.Append(" ) ");
                    workAuth.Append(" CustomerAuth ON ISNULL(cusdoc.iID,'0') = CustomerAuth.cACCode ");
                }
                #endregion

                #region  组合人员权限表
                if (!authPersonCharger.Equals("") && !authPersonCharger.Equals("1=2"))
                {
                    workAuth.Append(" INNER JOIN ( ");
                    workAuth.Append(" SELECT cACCode FROM ( ");
                    workAuth.Append(authPersonCharger);
                    // The 'ISDBNULL' row works the same way for the performer: a null
                    // cActPerformer becomes N'ISDBNULL' and matches, so unassigned activities stay
                    // visible.
                    workAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    workAuth.Append(" ) PsnAuthUnion ");
                    workAuth.Append(" ) ");
                    workAuth.Append(" PsnAuth ON ISNULL(a.cActPerformer,N'ISDBNULL') = PsnAuth.cACCode ");
                }
               
                #endregion

                // The login name here comes from CommonService, not from the constructor's login
                // data. It is read even when no user filter is applied.
                string value = CommonService.GetLoginInfo().UserName;

                #region  组合用户权限表
                if (!authUser.Equals("") && !authUser.Equals("1=2"))
                {
                    workAuth.Append(" inner join ( ");
                    workAuth.Append(" SELECT cACCode FROM ( ");
                    workAuth.Append(authUser);
                    if (authID.Equals("R"))
                    {
                        // For authID "R" the quoted login name joins the permitted creators.
                        workAuth.Append(" UNION SELECT N'" + QuoteSqlValue(value) + "' AS cACCode ");
                    }
                    workAuth.Append(" ) UserAuthUnion");
                    workAuth.Append(" ) ");
                    // The user dimension is matched against the activity's creator.
                    workAuth.Append(" UserAuth ON  a.cCreator = UserAuth.cACCode ");
                }
                #endregion

                result = workAuth.ToString();
                #endregion
            }
            catch (BizException bizEx)
            {
                // A BizException is logged at debug level and rethrown as it is.
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Auth.AuthBO的GetActiveAuthString方法" + bizEx.Message);
                }
                result = "";
                throw bizEx;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and wrapped in a new BizException, so callers of
                // this builder only receive BizException.
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Auth.AuthBO的GetActiveAuthString方法" + ex.Message);
                }
                result = "";
                BizException bizEx = new SelsaRo.U8.CRM.Common.BizException(ex);
                throw bizEx;
            }


            return result;
        }
        /// <summary>
        /// 获取客商交往的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetCustLeadAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                // Null conditions are normalised to "" so that the Equals tests below are safe.
                if (authCustomer == null)
                {
                    authCustomer = "";
                }
                else if (authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 用户的权限
                // Despite its name, authPerson holds the User dimension in this method.
                Permission personPer = new Permission("User", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                if (authPerson == null)
                {
                    authPerson = "";
                }
                else if (authPerson.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 销售人员权限
                // authPerson1 holds the Person dimension, which is matched against the lead's
                // charger below.
                Permission personPer1 = new Permission("Person", authID);
                string authPerson1 = AuthService.GetAuthString(personPer1);
                if (authPerson1 == null)
                {
                    authPerson1 = "";
                }
                else if (authPerson1.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 物料的权限
                Permission invPer = new Permission("Inventory", authID);
                string authInv = AuthService.GetAuthString(invPer);
                if (authInv == null)
                {
                    authInv = "";
                }
                else if (authInv.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion


                #region  客商交往权限基本语句
                // This builder has no all-blank shortcut. When nothing restricts leads it still
                // returns a query that lists every lead, never "". The select is wrapped as
                // derived table tab, closed at the end of the method.
                StringBuilder ldaAuth = new StringBuilder();
                ldaAuth.Append(" select distinct tab.cACCode from (");
                // Leads are left-joined to customers by code, so leads without a matching customer
                // keep a row with a null cusdoc.iID.
                ldaAuth.Append(" select distinct lead.OID as cACCode from crm_lead lead  left join customer cusdoc on lead.ccuscode = cusdoc.ccuscode");

                #region  组合客户权限表
                if (!authCustomer.Equals("") && !authCustomer.Equals("1=2"))
                {
                    ldaAuth.Append(" INNER JOIN ( ");
                    ldaAuth.Append(" SELECT cACCode FROM ( ");
                    ldaAuth.Append(authCustomer);
                    ldaAuth.Append(" ) CustomerAuthUnion ");
                    ldaAuth.Append(" ) ");
                    // No '0' row is unioned here. Leads without a matching customer compare as 0
                    // and pass only if the condition itself yields 0.
                    ldaAuth.Append(" CustomerAuth ON ISNULL(cusdoc.iID,0) = CustomerAuth.cACCode ");
                }
                #endregion

                // The line table is left-joined, giving one row per lead line. DISTINCT folds
                // these back to one OID per lead.
                ldaAuth.Append(" left join crm_leadcustomer leadcustomer on lead.ccuscode = leadcustomer.cLeadCusCode");
                ldaAuth.Append(" left join crm_lead_s lds on lead.OID = lds.LeadID  ");

                #region  组合人员权限表

                if (!authPerson1.Equals("") && !authPerson1.Equals("1=2"))
                {
                    ldaAuth.Append(" INNER JOIN ( ");
                    ldaAuth.Append(" SELECT cACCode FROM ( ");
                    ldaAuth.Append(authPerson1);
                    ldaAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    ldaAuth.Append(" ) PsnAuthUnion ");
                    ldaAuth.Append(" ) ");
                    // The 'ISDBNULL' row keeps leads with no charger: ISNULL maps their null
                    // cCharger to N'ISDBNULL', which is always in the set.
                    ldaAuth.Append(" PsnAuth ON ISNULL(lead.cCharger,N'ISDBNULL') = PsnAuth.cACCode ");
                }


                #endregion

                #region  组合用户权限表
                if (!authPerson.Equals("") && !authPerson.Equals("1=2"))
                {
                    // The login name is read only when a user filter applies.
                    string value = CommonService.GetLoginInfo().UserName;

                    ldaAuth.Append(" inner join ( ");
                    ldaAuth.Append(" SELECT cACCode FROM ( ");
                    ldaAuth.Append(authPerson);
                    if (authID.Equals("R"))
                    {
                        ldaAuth.Append(" UNION SELECT N'" + QuoteSqlValue(value) + "' AS cACCode ");
                    }
                    ldaAuth.Append(" ) UserAuthUnion");
                    ldaAuth.Append(" ) ");
                    // The user dimension (held in authPerson) is matched against the lead's
                    // creator.
                    ldaAuth.Append(" UserAuth ON  lead.cCreator = UserAuth.cACCode ");
                }
                #endregion


                #region  组合物料权限查询语句
                if (!authInv.Equals("") && !authInv.Equals("1=2"))
                {
                    // No WHERE has been written at this point, so this clause opens the WHERE of
                    // the lead select (not an ON condition). The rule is the same as for
                    // opportunities: the lead is excluded when any of its lines has an item
                    // outside the permitted inventory set, or has no Inventory row (treated as 0).
                    ldaAuth.Append(" WHERE NOT EXISTS (  ");
                    ldaAuth.Append(" SELECT cACCode FROM(  ");
                    ldaAuth.Append(" SELECT DISTINCT ld.OID AS cACCode FROM Crm_lead ld ");
                    ldaAuth.Append(" left join crm_lead_s lds on ld.OID = lds.LeadID  ");
                    ldaAuth.Append(" LEFT JOIN Inventory ON Inventory.cInvCode= lds.cInvCode ");
                    ldaAuth.Append(" WHERE isnull(Inventory.iID,0) NOT IN ");
                    ldaAuth.Append(" (  ");
                    ldaAuth.Append(authInv);
                    ldaAuth.Append(" )  ");
                    ldaAuth.Append(" )  ");
                    ldaAuth.Append(" InvAuth WHERE lead.OID = InvAuth.cACCode  ");
                    ldaAuth.Append(" ) ");
                }                

                #endregion

                // Appending " )tab " closes the derived table opened by the first Append. Callers
                // get a single-column query of distinct cACCode values.
                result = ldaAuth.ToString();
                result += " )tab ";
                #endregion
            }
            catch (BizException bizEx)
            {
                if (log.IsDebugEnabled)
                {
                    // Logged at debug level and rethrown unchanged.
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Auth.AuthBO的GetCustLeadAuthString方法" + bizEx.Message);
                }
                result = "";
                throw bizEx;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    // Other exceptions are logged and wrapped in a BizException before being
                    // thrown.
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Auth.AuthBO的GetCustLeadAuthString方法" + ex.Message);
                }
                result = "";
                BizException bizEx = new SelsaRo.U8.CRM.Common.BizException(ex);
                throw bizEx;
            }
            return result;
        }
        /// <summary>
        /// (项目调查)取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetSueryAuthString(string classCode, string authID)
        {
            StringBuilder resultString = new StringBuilder();
            string result = "";
            try
            {
                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                // The blank test runs before the "1=2" test. Only the person dimension is
                // consulted, and if it is blank, surveys are unrestricted.
                if (authPerson == null || authPerson.Trim().Length == 0)
                {
                    return "";
                }
                else if (authPerson.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region  项目调查权限基本语句
                resultString.Append(" SELECT  Crm_SurveyActive.OID as cACCode FROM Crm_SurveyActive ");

                #region  组合参与人权限表
                resultString.Append(" INNER JOIN ( ");
                resultString.Append(authPerson);
                resultString.Append(" ) ");
                // Surveys are kept when their charger is among the permitted person codes.
                resultString.Append(" PersonAuth ON Crm_SurveyActive.cSurveyCharger = PersonAuth.cACCode ");
                #endregion

                result = resultString.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                // The cleared result is never returned; the exception reaches the caller.
                throw ex;
            }

            return result;
        }
        /// <summary>
        /// (销售订单)取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetSaleOrderAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                Permission customerPer = new Permission("Customer", authID);
                // Customer, department, user and inventory can end the build with "1=2". The
                // person dimension is left to its join, which handles "1=2" there.
                string authCustomer = AuthService.GetAuthString(customerPer);
                if (authCustomer != null && authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                #endregion
                #region 部门的权限
                Permission departPer = new Permission("Department", authID);
                string authDepart = AuthService.GetAuthString(departPer);
                if (authDepart != null && authDepart.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser != null && authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 物料的权限
                Permission invPer = new Permission("Inventory", authID);
                string authInv = AuthService.GetAuthString(invPer);
                if (authInv != null && authInv.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                // With all five dimensions blank, sales orders are unrestricted and "" is
                // returned.
                if (authCustomer.Trim().Length == 0 && authPerson.Trim().Length == 0
                                    && authDepart.Trim().Length == 0 && authUser.Trim().Length == 0
                                    && authInv.Trim().Length == 0)
                {
                    return "";
                }

                #region  权限基本语句

                StringBuilder soAuth = new StringBuilder();
                // IDs are order-line AutoIDs rather than order headers. This lets the inventory
                // filter remove single lines while the other filters act through the header.
                soAuth.Append(" SELECT  SO_SODetails.AutoID AS cACCode FROM SO_SODetails ");
                soAuth.Append(" INNER JOIN SO_SOMain ON SO_SODetails.cSOCode = SO_SOMain.cSOCode ");

                #region  组合部门权限表
                if (authDepart != null && authDepart.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(authDepart);
                    // The department filter applies to the order header's department code.
                    soAuth.Append(" )  DeptAuth ON DeptAuth.cACCode = SO_SOMain.cDepCode  ");
                }
                #endregion
                #region  组合用户权限表
                if (authUser != null && authUser.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    soAuth.Append(authUser);
                    if (authID.Equals("R"))
                    {
                        // For authID "R" the current user's name is added, so orders the user made
                        // remain permitted.
                        soAuth.Append(" UNION SELECT N'" + QuoteSqlValue(_loginInfo.UserName) + "' AS cACCode ");
                    }
                    soAuth.Append(" ) UserAuthUnion");
                    soAuth.Append(" ) ");
                    // The user dimension is matched against the header's maker.
                    soAuth.Append(" UserAuth ON SO_SOMain.cMaker = UserAuth.cACCode ");
                }
                #endregion
                #region  组合人员权限表
                if (authPerson != null && authPerson.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    // A person condition of "1=2" leaves only the 'ISDBNULL' row, so only orders
                    // without a salesperson remain. Otherwise that row is added to the permitted
                    // codes. For example, with permitted P1, an order with a null cPersonCode
                    // becomes N'ISDBNULL' and passes.
                    if (authPerson.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT N'ISDBNULL' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authPerson);
                        soAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    }
                    soAuth.Append(" ) PersonAuthUnion");
                    soAuth.Append(" ) ");
                    soAuth.Append(" PersonAuth ON ISNULL(SO_SOMain.cPersonCode,N'ISDBNULL') = PersonAuth.cACCode ");
                }
                #endregion
                #region  组合客户权限表
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    // The header's customer code leads to Customer, whose iID is compared with the
                    // condition.
                    soAuth.Append(" INNER JOIN Customer ON Customer.cCusCode = SO_SOMain.cCusCode ");
                    soAuth.Append(" INNER JOIN (  ");
                    soAuth.Append(authCustomer);
                    soAuth.Append(" ) CustomerAuth ON CustomerAuth.cACCode = Customer.iID ");
                }
                #endregion
                #region  组合物料权限表
                if (authInv != null && authInv.Trim().Length > 0)
                {
                    // Inner joins on Inventory, so when an inventory filter exists, lines whose
                    // item code has no Inventory row are dropped.
                    soAuth.Append(" INNER JOIN Inventory ON Inventory.cInvCode = SO_SODetails.cInvCode ");
                    soAuth.Append(" INNER JOIN (  ");
                    soAuth.Append(authInv);
                    soAuth.Append(" ) InvAuth ON InvAuth.cACCode = Inventory.iID ");
                }
                #endregion
                result = soAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// (发货单)取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetDispatchAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                // Has the same shape as the sales-order builder, applied to dispatch headers
                // (DispatchList) and lines (DispatchLists). It is reached through the "Invoice"
                // business-object name.
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                if (authCustomer != null && authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                #endregion

                #region 部门的权限
                Permission departPer = new Permission("Department", authID);
                string authDepart = AuthService.GetAuthString(departPer);
                if (authDepart != null && authDepart.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser != null && authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 物料的权限
                Permission invPer = new Permission("Inventory", authID);
                string authInv = AuthService.GetAuthString(invPer);
                if (authInv != null && authInv.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                // All five dimensions blank means no restriction, so "" is returned.
                if (authCustomer.Trim().Length == 0 && authPerson.Trim().Length == 0
                                    && authDepart.Trim().Length == 0 && authUser.Trim().Length == 0
                                    && authInv.Trim().Length == 0)
                {
                    return "";
                }

                #region 权限基本语句
                StringBuilder soAuth = new StringBuilder();
                // Line AutoIDs are returned, joined to their header by DLID, so header filters
                // remove all lines of a disallowed dispatch.
                soAuth.Append(" SELECT  DispatchLists.AutoID AS cACCode FROM DispatchLists ");
                soAuth.Append(" INNER JOIN DispatchList ON DispatchLists.DLID = DispatchList.DLID ");

                #region  组合部门权限表
                if (authDepart != null && authDepart.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(authDepart);
                    // The department condition is compared with the dispatch header's department
                    // code.
                    soAuth.Append(" )  DeptAuth ON DeptAuth.cACCode = DispatchList.cDepCode  ");
                }
                #endregion
                #region  组合用户权限表
                if (authUser != null && authUser.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    soAuth.Append(authUser);
                    if (authID.Equals("R"))
                    {
                        soAuth.Append(" UNION SELECT N'" + QuoteSqlValue(_loginInfo.UserName) + "' AS cACCode ");
                    }
                    soAuth.Append(" ) UserAuthUnion ");
                    soAuth.Append(" ) ");
                    // The user dimension, with the login name added under "R", is matched against
                    // the dispatch maker.
                    soAuth.Append(" UserAuth ON DispatchList.cMaker = UserAuth.cACCode ");
                }
                #endregion
                #region  组合人员权限表
                if (authPerson != null && authPerson.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    // As in the sales-order builder, "1=2" for person keeps only dispatches
                    // without a salesperson, and otherwise such dispatches are kept alongside the
                    // permitted ones.
                    if (authPerson.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT N'ISDBNULL' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authPerson);
                        soAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    }
                    soAuth.Append(" ) PersonAuthUnion");
                    soAuth.Append(" ) ");
                    soAuth.Append(" PersonAuth ON ISNULL(DispatchList.cPersonCode,N'ISDBNULL') = PersonAuth.cACCode ");
                }
                #endregion
                #region  组合客户权限表
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN Customer ON Customer.cCusCode = DispatchList.cCusCode ");
                    soAuth.Append(" INNER JOIN (  ");
                    soAuth.Append(authCustomer);
                    soAuth.Append(" ) CustomerAuth ON CustomerAuth.cACCode = Customer.iID ");
                }
                #endregion
                #region  组合物料权限表
                if (authInv != null && authInv.Trim().Length > 0)
                {
                    // Lines whose item is missing from Inventory, or outside the permitted set,
                    // drop out through these inner joins.
                    soAuth.Append(" INNER JOIN Inventory ON Inventory.cInvCode = DispatchLists.cInvCode ");
                    soAuth.Append(" INNER JOIN (  ");
                    soAuth.Append(authInv);
                    soAuth.Append(" ) InvAuth ON InvAuth.cACCode = Inventory.iID ");
                }
                #endregion
                result = soAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// (销售发票)取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetSaleBillAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                // Applies the same checks and joins as the sales-order builder to SaleBillVouch
                // headers and SaleBillVouchs lines, linked by SBVID.
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                if (authCustomer != null && authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                #endregion

                #region 部门的权限
                Permission departPer = new Permission("Department", authID);
                string authDepart = AuthService.GetAuthString(departPer);
                if (authDepart != null && authDepart.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser != null && authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 物料的权限
                Permission invPer = new Permission("Inventory", authID);
                string authInv = AuthService.GetAuthString(invPer);
                if (authInv != null && authInv.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                // With every dimension blank, invoices are unrestricted and "" is returned.
                if (authCustomer.Trim().Length == 0 && authPerson.Trim().Length == 0
                                    && authDepart.Trim().Length == 0 && authUser.Trim().Length == 0
                                    && authInv.Trim().Length == 0)
                {
                    return "";
                }
                #region 权限基本语句
                StringBuilder soAuth = new StringBuilder();
                // IDs are invoice-line AutoIDs.
                soAuth.Append(" SELECT SaleBillVouchs.AutoID AS cACCode FROM SaleBillVouchs ");
                soAuth.Append(" INNER JOIN SaleBillVouch ON SaleBillVouchs.SBVID = SaleBillVouch.SBVID ");

                #region  组合部门权限表
                if (authDepart != null && authDepart.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(authDepart);
                    soAuth.Append(" )  DeptAuth ON DeptAuth.cACCode = SaleBillVouch.cDepCode  ");
                }
                #endregion
                #region  组合用户权限表
                if (authUser != null && authUser.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    soAuth.Append(authUser);
                    if (authID.Equals("R"))
                    {
                        soAuth.Append(" UNION SELECT N'" + QuoteSqlValue(_loginInfo.UserName) + "' AS cACCode ");
                    }
                    soAuth.Append(" ) UserAuthUnion ");
                    soAuth.Append(" ) ");
                    // The user dimension is matched against the invoice's maker.
                    soAuth.Append(" UserAuth ON SaleBillVouch.cMaker = UserAuth.cACCode ");
                }
                #endregion
                #region  组合人员权限表
                if (authPerson != null && authPerson.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    // Person "1=2" keeps only invoices with a null salesperson, through the single
                    // 'ISDBNULL' row.
                    if (authPerson.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT N'ISDBNULL' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authPerson);
                        soAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    }
                    soAuth.Append(" ) PersonAuthUnion ");
                    soAuth.Append(" ) ");
                    soAuth.Append(" PersonAuth ON ISNULL(SaleBillVouch.cPersonCode,N'ISDBNULL') = PersonAuth.cACCode ");
                }
                #endregion
                #region  组合客户权限表
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN Customer ON Customer.cCusCode = SaleBillVouch.cCusCode ");
                    soAuth.Append(" INNER JOIN (  ");
                    soAuth.Append(authCustomer);
                    soAuth.Append(" ) CustomerAuth ON CustomerAuth.cACCode = Customer.iID ");
                }
                #endregion
                #region  组合物料权限表
                if (authInv != null && authInv.Trim().Length > 0)
                {
                    // Invoice lines are filtered one by one against the permitted item iIDs.
                    soAuth.Append(" INNER JOIN Inventory ON Inventory.cInvCode = SaleBillVouchs.cInvCode ");
                    soAuth.Append(" INNER JOIN (  ");
                    soAuth.Append(authInv);
                    soAuth.Append(" ) InvAuth ON InvAuth.cACCode = Inventory.iID ");
                }
                #endregion
                result = soAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// (收款)取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetGatheringAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                // Only the customer and user dimensions end the build with "1=2" here. Department,
                // person and inventory values of "1=2" are turned into null-only matches inside
                // their joins.
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                if (authCustomer != null && authCustomer.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                #endregion
                #region 部门的权限
                Permission departPer = new Permission("Department", authID);
                string authDepart = AuthService.GetAuthString(departPer);
                #endregion
                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser != null && authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 物料的权限
                Permission invPer = new Permission("Inventory", authID);
                string authInv = AuthService.GetAuthString(invPer);
                #endregion
                // All dimensions blank means gatherings are unrestricted, and "" is returned.
                if (authCustomer.Trim().Length == 0 && authPerson.Trim().Length == 0
                                    && authDepart.Trim().Length == 0 && authUser.Trim().Length == 0
                                    && authInv.Trim().Length == 0)
                {
                    return "";
                }
                #region 权限基本语句
                StringBuilder soAuth = new StringBuilder();
                // Rows come from the single detail table CRM_AP_DETAIL; there is no header join.
                // DetailID is the cACCode.
                soAuth.Append(" SELECT CRM_AP_DETAIL.DetailID AS cACCode FROM CRM_AP_DETAIL  ");

                #region  组合部门权限表
                if (authDepart != null && authDepart.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    // A department condition of "1=2" leaves only 'ISDBNULL', so only details
                    // without a department pass. Otherwise details with a null department are kept
                    // alongside the permitted ones.
                    if (authDepart.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT N'ISDBNULL' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authDepart);
                        soAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    }
                    soAuth.Append(" ) DeptAuthUnion ");
                    soAuth.Append(" ) ");
                    soAuth.Append(" DeptAuth ON ISNULL(CRM_AP_DETAIL.cDepCode,N'ISDBNULL') = DeptAuth.cACCode ");
                }
                #endregion
                #region  组合用户权限表
                if (authUser != null && authUser.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    soAuth.Append(authUser);
                    if (authID.Equals("R"))
                    {
                        // For authID "R" the login name is added to the permitted operators.
                        soAuth.Append(" UNION SELECT N'" + QuoteSqlValue(_loginInfo.UserName) + "' AS cACCode ");
                    }
                    soAuth.Append(" ) UserAuthUnion ");
                    soAuth.Append(" ) ");
                    // The user dimension is matched against the detail's operator, not a maker
                    // column.
                    soAuth.Append(" UserAuth ON CRM_AP_DETAIL.cOperator = UserAuth.cACCode ");
                }
                #endregion
                #region  组合人员权限表
                if (authPerson != null && authPerson.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    // Person "1=2" keeps only details without a salesperson, and otherwise null
                    // salespersons are kept as well.
                    if (authPerson.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT N'ISDBNULL' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authPerson);
                        soAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    }
                    soAuth.Append(" ) PersonAuthUnion ");
                    soAuth.Append(" ) ");
                    soAuth.Append(" PersonAuth ON ISNULL(CRM_AP_DETAIL.cPersonCode,N'ISDBNULL') = PersonAuth.cACCode ");
                }
                #endregion
                #region  组合客户权限表
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    // The customer code leads to Customer, whose iID must be in the condition's
                    // set.
                    soAuth.Append(" INNER JOIN Customer ON Customer.cCusCode = CRM_AP_DETAIL.cCusCode  ");
                    soAuth.Append(" INNER JOIN (   ");
                    soAuth.Append(authCustomer);
                    soAuth.Append("  ) CustomerAuth ON CustomerAuth.cACCode = Customer.iID  ");
                }
                #endregion
                #region  组合物料权限表
                if (authInv != null && authInv.Trim().Length > 0)
                {
                    // Inventory is left-joined, so details with no item, or an unknown item code,
                    // reach the filter with ISNULL(Inv.iID,0) = 0. That matches the unioned '0'
                    // row, and they pass. With "1=2" only that '0' row remains, so only such
                    // details pass.
                    soAuth.Append(" LEFT JOIN Inventory AS Inv ON Inv.cInvCode =  CRM_AP_DETAIL.cInvCode  ");
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    if (authInv.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT '0' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authInv);
                        soAuth.Append(" UNION SELECT '0' AS cACCode ");
                    }
                    soAuth.Append(" ) InvAuthUnion ");
                    soAuth.Append(" ) ");
                    soAuth.Append(" InvAuth ON ISNULL(Inv.iID,0) = InvAuth.cACCode ");
                }
                #endregion
                result = soAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// (费用)取得相应的权限条件字串
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        public string GetExpenseAuthString(string classCode, string authID)
        {
            string result = "";
            try
            {
                #region 客户的权限
                // Customer, person and inventory are not checked for "1=2" here; that value
                // reaches their joins and becomes a null-only match. Department and user "1=2"
                // deny everything.
                Permission customerPer = new Permission("Customer", authID);
                string authCustomer = AuthService.GetAuthString(customerPer);
                #endregion
                #region 人员的权限
                Permission personPer = new Permission("Person", authID);
                string authPerson = AuthService.GetAuthString(personPer);
                #endregion
                #region 部门的权限
                Permission departPer = new Permission("Department", authID);
                string authDepart = AuthService.GetAuthString(departPer);
                if (authDepart != null && authDepart.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion
                #region 用户的权限
                Permission userPer = new Permission("User", authID);
                string authUser = AuthService.GetAuthString(userPer);
                if (authUser != null && authUser.Equals("1=2"))
                {
                    return "1=2";
                }
                #endregion

                #region 物料的权限
                Permission invPer = new Permission("Inventory", authID);
                string authInv = AuthService.GetAuthString(invPer);
                #endregion
                // All dimensions blank means expenses are unrestricted, and "" is returned.
                if (authCustomer.Trim().Length == 0 && authPerson.Trim().Length == 0
                                    && authDepart.Trim().Length == 0 && authUser.Trim().Length == 0
                                    && authInv.Trim().Length == 0)
                {
                    return "";
                }
                #region 权限基本语句
                StringBuilder soAuth = new StringBuilder();
                // Line AutoIDs from SalePayVouchs are returned, joined to their SalePayVouch
                // header by cSPVCode.
                soAuth.Append(" SELECT SalePayVouchs.AutoID AS cACCode FROM SalePayVouchs ");
                soAuth.Append(" INNER JOIN SalePayVouch ON SalePayVouchs.cSPVCode = SalePayVouch.cSPVCode ");

                #region  组合部门权限表
                if (authDepart != null && authDepart.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(authDepart);
                    // The department condition is compared with the header's department code.
                    soAuth.Append(" )  DeptAuth ON DeptAuth.cACCode = SalePayVouch.cDepCode  ");
                }
                #endregion
                #region  组合用户权限表
                if (authUser != null && authUser.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    soAuth.Append(authUser);
                    if (authID.Equals("R"))
                    {
                        soAuth.Append(" UNION SELECT N'" + QuoteSqlValue(_loginInfo.UserName) + "' AS cACCode ");
                    }
                    soAuth.Append(" ) UserAuthUnion ");
                    soAuth.Append(" ) ");
                    // The user dimension, with the login name added under "R", is matched against
                    // the header's maker.
                    soAuth.Append(" UserAuth ON SalePayVouch.cMaker = UserAuth.cACCode ");
                }
                #endregion
                #region  组合人员权限表
                if (authPerson != null && authPerson.Trim().Length > 0)
                {
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    // Person "1=2" keeps only vouchers with a null salesperson, through the
                    // 'ISDBNULL' row.
                    if (authPerson.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT N'ISDBNULL' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authPerson);
                        soAuth.Append(" UNION SELECT N'ISDBNULL' AS cACCode ");
                    }
                    soAuth.Append(" ) PersonAuthUnion ");
                    soAuth.Append(" ) ");
                    soAuth.Append(" PersonAuth ON ISNULL(SalePayVouch.cPersonCode,N'ISDBNULL') = PersonAuth.cACCode ");
                }
                #endregion
                #region  组合客户权限表
                if (authCustomer != null && authCustomer.Trim().Length > 0)
                {
                    // Builds derived table bbb of permitted customer codes plus a '0' row. The
                    // header's customer code, cast to nvarchar with null mapped to 0, must appear
                    // in it, so vouchers without a customer always pass. A UNION takes its column
                    // name from its first select, which is why bbb.cuscode covers both parts.
                    soAuth.Append(" inner JOIN (select Customer.cCusCode as cuscode from  Customer ");
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    // With "1=2" the inner set is just '0', so permitted codes come only from
                    // customers whose iID matches '0', plus the literal '0' that admits vouchers
                    // without a customer code.
                    if (authCustomer.Equals("1=2"))
                    {
                        soAuth.Append(" SELECT '0' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authCustomer);
                        soAuth.Append(" UNION SELECT '0' AS cACCode ");
                    }
                    soAuth.Append(" ) CustomerAuthUnion");
                    soAuth.Append(" ) ");
                    soAuth.Append(" CustomerAuth ON Customer.iID = CustomerAuth.cACCode ");
                    soAuth.Append(" union select '0' as cACCode) bbb on bbb.cuscode=ISNULL(cast(SalePayVouch.cCusCode as nvarchar) ,0)");
                }
                #endregion
                #region  组合物料权限表
                if (authInv != null && authInv.Trim().Length > 0)
                {
                    // Mirrors the customer filter with derived table aaa over item codes. A line
                    // with a null item code becomes 0 and matches the unioned '0', so it passes.
                    soAuth.Append("inner join (select inv.cInvCode as Code from Inventory Inv");
                    soAuth.Append(" INNER JOIN ( ");
                    soAuth.Append(" SELECT cACCode FROM ( ");
                    if (authInv.Equals("1=2"))
                    {
                        // With "1=2" only the '0' entries remain, so mainly lines without an item
                        // code pass.
                        soAuth.Append(" SELECT '0' AS cACCode ");
                    }
                    else
                    {
                        soAuth.Append(authInv);
                        soAuth.Append(" UNION SELECT '0' AS cACCode ");
                    }
                    soAuth.Append(" ) InvAuthUnion ");
                    soAuth.Append(" ) ");
                    soAuth.Append(" InvAuth ON Inv.iID = InvAuth.cACCode ");
                    soAuth.Append(" union select '0' as cACCode) aaa on aaa.code=ISNULL(cast(SalePayVouchs.cInvCode as nvarchar) ,0)");
                }
                #endregion
                result = soAuth.ToString();
                #endregion
            }
            catch (Exception ex)
            {
                result = "";
                // The cleared result is never returned; the exception is passed to the caller.
                throw ex;
            }

            return result;
        }

        #endregion
        #endregion
    }
}
