/*
 * Decides whether the current or a given user may act on a business object and builds the matching
 * data filter. AuthMapper sorts a Permission by its Subject string into three fixed groups: five
 * system subjects, six CRM subjects and five extended CRM subjects, compared case-sensitively.
 * AuthService sends system subjects to ContentAuth, built from the login connection string and a
 * user id, and both CRM groups to AuthBO, built from the whole login data plus the calling
 * context. Login data is fetched through a lazily created SysCommonService on each read of
 * LoginInfo. Permission and PermissionEntity only carry the subject, the permission code and the
 * target object.
 */
using System;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.Error;
using SelsaRo.U8.Framework.SecurityCommon;
using SelsaRo.U8.Framework.Login.BO;
using SelsaRo.U8.CRM.BO.SysCommon;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Common;


namespace SelsaRo.U8.CRM.BO.Auth
{
    /// <summary>
    /// 权限包含主题映射
    /// </summary>
    public class AuthMapper
    {
        public AuthMapper()
        {
        }

       /// <summary>
        /// 获取权限编码
        /// </summary>
        /// <param name="permission">权限对象</param>
        /// <returns>权限编码字符串</returns>
        public string GetAuthID(Permission permission)
        {
            // There is no null check here, so a null permission throws NullReferenceException;
            // HasAuth tests for null before calling, but GetAuthString does not.
            return permission.PermissionCode;
        }

        /// <summary>
        /// 获取权限主题
        /// </summary>
        /// <param name="permission">权限对象</param>
        /// <returns>受权限控制的主题类对象</returns>
        public string GetAuthSubject(Permission permission)
        {
            // The system branch maps each of the five names that IsSysAuthSubject accepts onto the
            // same string, so one branch below always matches and subject is not left empty there.
            // CRM and extended names pass through unchanged, e.g. "Opportunity" returns
            // "Opportunity".
            string subject = "";

            //系统提供了,以此为主
            if (IsSysAuthSubject(permission))
            {
                if (permission.Subject.Equals("Customer"))
                {
                    subject = "Customer";
                }
                else if (permission.Subject.Equals("User"))
                {
                    subject = "User";
                }
                else if (permission.Subject.Equals("Person"))
                {
                    subject = "Person";
                }
                else if (permission.Subject.Equals("Department"))
                {
                    subject = "Department";
                }
                else if (permission.Subject.Equals("Inventory"))
                {
                    subject = "Inventory";
                }
            }
            else if (IsCRMAuthSubject(permission) || IsCRMExtendAuthSubject(permission))
            {
                subject = permission.Subject;
            }
            else
            {
                // Reached for any other name, and also for a null permission or a null Subject,
                // since all three predicates return false for those. A lowercase "customer" lands
                // here too, because the tests use case-sensitive Equals.
                throw new CRM.Common.BizException("NotDefineAuthSubject", "未定义该权限主题!");
            }
            return subject;
        }

        /// <summary>
        /// 是否系统提供的权限主题
        /// </summary>
        /// <param name="permission">权限对象</param>
        /// <returns>true/false</returns>
        public bool IsSysAuthSubject(Permission permission)
        {
            bool bissysauthmapper = false;
            // A null permission or Subject counts as not a system subject rather than throwing,
            // which lets GetAuthSubject fall through to its exception.
            if (permission == null || permission.Subject == null)
            {
                bissysauthmapper = false;
            }
            else if (permission.Subject.Equals("Customer") || permission.Subject.Equals("Inventory") || permission.Subject.Equals("User") || permission.Subject.Equals("Department") || permission.Subject.Equals("Person"))
            {
                bissysauthmapper = true;
            }
            else
            {
                bissysauthmapper = false;
            }
            return bissysauthmapper;
        }

        /// <summary>
        /// 是否CRM系统提供的权限主题
        /// </summary>
        /// <param name="permission">权限主题</param>
        /// <returns>true/false</returns>
        public bool IsCRMAuthSubject(Permission permission)
        {
            bool iscrmauth = false;
            // Same null handling as IsSysAuthSubject; membership is an exact, case-sensitive match
            // against six names.
            if (permission == null || permission.Subject == null)
            {
                iscrmauth = false;
            }
            else if (permission.Subject.Equals("Opportunity") || permission.Subject.Equals("Complaint") || permission.Subject.Equals("Contact") || permission.Subject.Equals("Activity") || permission.Subject.Equals("CustLead") || permission.Subject.Equals("Survey"))
            {
                iscrmauth = true;
            }
            else
            {
                iscrmauth = false;
            }

            return iscrmauth;
        }

        /// <summary>
        /// 是否CRM系统模块权限主题
        /// </summary>
        /// <param name="permission">权限主题</param>
        /// <returns>true/false</returns>
        public bool IsCRMExtendAuthSubject(Permission permission)
        {
            bool iscrmauth = false;
            // Kept apart from IsCRMAuthSubject, but every caller here ORs the two, so both groups
            // take the same AuthBO path.
            if (permission == null || permission.Subject == null)
            {
                iscrmauth = false;
            }
            else if (permission.Subject.Equals("Expense") || permission.Subject.Equals("SaleOrder") || permission.Subject.Equals("Invoice") || permission.Subject.Equals("SaleBill") || permission.Subject.Equals("Gathering"))
            {
                iscrmauth = true;
            }
            else
            {
                iscrmauth = false;
            }

            return iscrmauth;
        }
    }

    /// <summary>
    /// 权限服务
    /// </summary>
    public class AuthService
    { 
        /// <summary>
        /// 权限映射器
        /// </summary>
        protected AuthMapper authMapper = new AuthMapper();

        /// <summary>
        /// Passed as the class code to both IsHoldAuth and GetAuthString; nothing in this class
        /// changes it from empty.
        /// </summary>
        private string classcode = "";

        /// <summary>
        /// Set once by the constructor and handed to SysCommonService and to each AuthBO so they
        /// can reach the caller's login.
        /// </summary>
        private CalledContext _calledContext;

        private SysCommonService _loginService;

        #region 登陆信息
        /// <summary>
        /// 登陆服务
        /// </summary>
        protected SysCommonService LoginService
        {
            get
            {
                if (_loginService == null)
                {
                    // Created on first use and reused for the life of this AuthService.
                    _loginService = new SysCommonService(_calledContext);
                }
                return _loginService;
            }
        }

        /// <summary>
        /// 登陆信息
        /// </summary>
        protected LoginData LoginInfo
        {
            get
            {
                // Each read calls GetLoginInfo and returns a fresh LoginData, so callers read it
                // once into a local.
                LoginData loginData = LoginService.GetLoginInfo();
                return loginData;
            }
        }
        #endregion
        //构造函数
        public AuthService(CalledContext calledContext)
        {
            this._calledContext = calledContext;
        }

        /// <summary>
        /// When true, HasAuth grants everything and GetAuthString returns an empty filter; nothing
        /// in this class sets it.
        /// </summary>
        private bool bDebug = false;

        #region 方法

        /// <summary>
        /// 检查当前用户是否有该权限
        /// </summary>
        /// <param name="permission">权限对象</param>
        /// <returns>有权限/无权限(true/false)</returns>
        public virtual bool HasAuth(Permission permission)
        {
            // A null userID means the login user, and that default is applied only in the
            // system-subject branch.
            return HasAuth(permission, null);
        }

        /// <summary>
        /// 检查指定用户是否有该权限
        /// </summary>
        /// <param name="permission">权限对象</param>
        /// <param name="userID">用户帐号</param>
        /// <returns>有权限/无权限(true/false)</returns>
        public virtual bool HasAuth(Permission permission, string userID)
        {
           if (bDebug) return true;

          // Incomplete permissions are treated as granted, not as errors.
          if (permission == null || permission.Subject == null || permission.PermissionCode == null)
            {
                return true;
            }

           string authID = authMapper.GetAuthID(permission);

          try
           {
               // Only checks against a concrete object reach a permission store: no entity, or an
               // entity with neither ID nor RealObject, is granted. An entity carrying only
               // RealObject goes on and passes a null ID to IsHoldAuth.
               if (permission.Entity == null || (permission.Entity.ID == null && permission.Entity.RealObject == null))
                {
                   return true;
                }

               //获取权限主题
               LoginData loginData = LoginInfo;
               // Throws BizException for an unknown subject, which the catch below rethrows to the
               // caller.
               string subject = authMapper.GetAuthSubject(permission);
               if (subject == null || subject.Trim().Length == 0)
               {
                    return true;
                }

               //如果是系统权限包含信息
               if (authMapper.IsSysAuthSubject(permission))
                {
                    // Only this branch uses userID; the CRM branch ignores it and gives AuthBO the
                    // whole login data.
                    if (userID == null || userID.Trim().Length == 0)
                    {
                        userID = loginData.UserId;
                    }
                   ContentAuth contentAuth = new ContentAuth(loginData.ConnString, userID, false);
                   return contentAuth.IsHoldAuth(subject, permission.Entity.ID, classcode, authID);
                }
                //是CRM主题
               else if (authMapper.IsCRMAuthSubject(permission) || authMapper.IsCRMExtendAuthSubject(permission))
               {
                    AuthBO authBO = new AuthBO(loginData, false);
                    // Assigned before IsHoldAuth so that AuthBO works with this service's calling
                    // context.
                    authBO.context.calledContext = this._calledContext;//线程埋得不到登录信息
                    return authBO.IsHoldAuth(subject, permission.Entity.ID, classcode, authID);
                }
                //其他
                return true;
            }
           catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns a filter string for the login user, or an empty string when there is nothing to
        /// filter. Unlike HasAuth, it calls the mapper before any null test, so a null permission
        /// throws NullReferenceException and an unknown subject throws BizException.
        /// </summary>
        public virtual string GetAuthString(Permission permission)
        {
            if (bDebug) return "";

            string authID = authMapper.GetAuthID(permission);
            string subject = authMapper.GetAuthSubject(permission);

            if (authID == null || authID.Trim().Length == 0 || subject == null || subject.Trim().Length == 0)
            {
                return "";
            }

            LoginData loginData = LoginInfo;
            string strWhere = "";

            try
            {
                if (authMapper.IsSysAuthSubject(permission))
                {
                    // Always the login user; this method takes no other user.
                    ContentAuth contentAuth = new ContentAuth(loginData.ConnString, loginData.UserId, false);

                    strWhere = contentAuth.GetAuthString(subject, classcode, authID, false);
                }
                else if (authMapper.IsCRMAuthSubject(permission) || authMapper.IsCRMExtendAuthSubject(permission))
                {
                    AuthBO authBO = new AuthBO(loginData, false);
                    authBO.context.calledContext = this._calledContext;//线程埋得不到登录信息
                   strWhere = authBO.GetAuthString(subject, classcode, authID);
                }
                else
                {
                    strWhere = "";
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // Turns a null result from either provider into an empty string.
            if (strWhere != null)
            {
                return strWhere;
            }
            return "";
        }

        /// <summary>
        /// Always grants; it is virtual, so a subclass can add a real check.
        /// </summary>
        public virtual bool CheckIn(Permission permission)
        {
            return true;
        }

        public virtual bool CheckOut(Permission permission)
        {
            return true;
        }
        #endregion 方法
    }

    /// <summary>
    /// 权限对象,它应该是要操作的具体对象的包装
    /// 比如是要操作客户,则subject为Customer,而传递的对象应该是客户的dto对象
    /// 而流程权限,可能有些特别,相对比较固定,则subject=Flow,过程作为参数
    /// </summary>
    public class Permission
    {
        private string subject;
        private string permissionCode;
        private PermissionEntity entity;

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string PermissionCode
        {
            get { return permissionCode; }
            set { permissionCode = value; }
        }

        public PermissionEntity Entity
        {
            get { return entity; }
            set { entity = value; }
        }

        /// <summary>
        /// Leaves Entity null, which HasAuth treats as granted.
        /// </summary>
        public Permission(string subject, string permissionCode)
        {
            this.subject = subject;
            this.permissionCode = permissionCode;
        }

        public Permission(string subject, string permissionCode, PermissionEntity entity)
            : this(subject, permissionCode)
        {
            this.entity = entity;
        }
    }

    /// <summary>
    /// Identifies the target object by ID, by the object itself, or both. HasAuth needs at least
    /// one of them to run a real check, and it passes only the ID on.
    /// </summary>
    public class PermissionEntity
    {
        private string id;
        private object realObject;
        public PermissionEntity(string id)
        {
            this.id = id;
        }

        public PermissionEntity(string id, object realObject)
            :this(id)
              {
                  this.realObject = realObject;
              }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public object RealObject
        {
            get { return realObject; }
            set { realObject = value; }
        }
    }
}
