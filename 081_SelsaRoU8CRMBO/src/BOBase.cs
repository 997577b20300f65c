/*
 * Gives derived business objects lazily created service helpers and the key handling that
 * persistence needs. The auth and common services are built from the call context on first use.
 * Login data is then read once through the common service and cached. PrimaryKey, IsNew,
 * GenerateOID and RestoreOID all work on the string OID. GenerateOID remembers the prior value so
 * RestoreOID can put it back.
 */
using System;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.BO.SysCommon;
using SelsaRo.U8.CRM.BO.Sharing;
using SelsaRo.U8.CRM.Framework.Persistence;

namespace SelsaRo.U8.CRM.BO
{
   public class BOBase:SelsaRo.U8.Framework.BizBase.BOBase,IPersistEntity
    {
       public BOBase()
       {}

        private AuthService _authService = null;
        private SharingService _sharingService = null;


        private LoginData _userData;
        private SysCommonService _commonService = null;

        protected AuthService AuthService
        {
            get
            {
                if (_authService == null)
                {
                    _authService = new AuthService(context.calledContext);
                }
                return _authService;
            }
        }

        protected SysCommonService CommonService
        {
            get
            {
                if (_commonService == null)
                {
                    _commonService = new SysCommonService(context.calledContext);
                }
                return _commonService;
            }
        }

        /// <summary>
        /// The first read also creates CommonService if needed; later reads reuse the cached login
        /// data for this object's lifetime.
        /// </summary>
        protected LoginData LoginInfo
        {
            get
            {
                if (_userData == null)
                {
                    _userData = CommonService.GetLoginInfo();
                }
                return _userData;
            }
        }


        protected SharingService SharingService
        {
            get
            {
                if (_sharingService == null)
                {
                    // Unlike the other two services, this one is built without the call context.
                    _sharingService = new SharingService();
                }
                return _sharingService;
            }
        }





        #region IPersistEntity 成员

        public object PrimaryKey
        {
            get
            {
                return this.OID;
            }
            set
            {                
                // Non-null keys are converted to text, so an integer 42 is stored as "42".
                if (value != null)
                {
                    this.OID = Convert.ToString(value);
                }
                else
                {
                    this.OID = null;
                }
            }
        }

        public virtual bool IsNew
        {
            get
            {
                // A whitespace-only OID such as "  " also counts as new.
                if (this.OID == null || OID.Trim().Length == 0)
                    return true;
                else
                    return false;
            }
        }


        private string oid;
        public string OID
        {
            get
            {
                return oid;
            }
            set
            {
                oid = value;
            }
        }

        private string old_oid;
        public virtual void GenerateOID()
        {
            // Saved on every call, so a second call replaces the saved value with the GUID
            // generated by the first.
            old_oid = OID;
            if (OID == null || OID.Trim().Length == 0)
            {
                oid = Guid.NewGuid().ToString();
            }
            
        }

        public virtual void RestoreOID()
        {
            // Returns OID to null if GenerateOID was never called.
            OID = old_oid;
        }
        #endregion
    }
}
