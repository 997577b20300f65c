/*
 * Controls releasing budget versions and checks which versions are execute versions. Each method
 * opens its access objects in using blocks so they are disposed on every return path. On failure,
 * the access object's ShareString is copied to this.ShareString for the caller to read.
 */
using System;
using System.Data;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 预算下达控制；
	/// </summary>
	public class MakingReleaseFacade : FacadeBase
	{
		/// <summary>
		/// 构造函数；
		/// </summary>
		/// <param name="objLogin"></param>
		public MakingReleaseFacade(LoginData objLogin):base(objLogin)
		{
			
		}

        #region 预算下达控制
        /// <summary>
        /// 下达预算；
        /// </summary>
        /// <param name="versionCode"></param>
        /// <param name="isInput"></param>
        /// <returns></returns>
	    public bool ReleaseBudget(string versionCode,bool isInput) 
	    {
            using (MakingReleaseAccess access = new MakingReleaseAccess(this.GetLoginData(), null))
            {
                using (OrganAccess oaccess = new OrganAccess(this.GetLoginData(), null))
                {
                    using (VersionAccess vaccess = new VersionAccess(this.GetLoginData(), null))
                    {
                        // The pre-release check runs only when three conditions hold together: the
                        // owning organ lacks audit authority, the version's source is Brm, and
                        // isInput is true. In every other case the budget is released directly.
                        if (!oaccess.GetOwnerOrgan().AuditAuth && vaccess.GetVersionSource(versionCode) == BGEnum.SourceEnum.Brm && isInput)
                        {
                            if (access.ReleaseCheck(versionCode, isInput))
                            {
                                return access.ReleaseBudget(versionCode, isInput);
                            }
                            else
                            {
                                // The failed check leaves its message on the access object, and it
                                // is passed up before returning false.
                                this.ShareString = access.ShareString;
                                return false;
                            }
                        }
                        else
                        {
                            return access.ReleaseBudget(versionCode, isInput);
                        }
                    }
                }
            }
	    }

        /// <summary>
        /// 取消下达
        /// </summary>
        /// <param name="versionCode"></param>
        /// <param name="isInput"></param>
        /// <returns></returns>
	    public bool CancelRelease(string versionCode,bool isInput) 
	    {
            using (MakingReleaseAccess access = new MakingReleaseAccess(this.GetLoginData(), null))
            {
                if (access.CancelRelease(versionCode, isInput))
                {
                    return true;
                }
                else
                {
                    this.ShareString = access.ShareString;
                    return false;
                }
            }
	    }
        #endregion

        #region 执行版本的控制
        /// <summary>
        /// 是否有执行版本；
        /// </summary>
        /// <returns></returns>
	    public bool HasExecVersion() 
	    {
            using (MakingReleaseAccess DbOp = new MakingReleaseAccess(this.GetLoginData(), null))
            {
                if (DbOp.GetExecuteVersion().Rows.Count > 0) return true;
                return false;
            }
	    }

	    /// <summary>
	    /// 当前版本是否执行版本
	    /// </summary>
	    /// <param name="versionCode"></param>
	    /// <returns></returns>
	    public bool IsExecVersion(string versionCode) 
	    {
            using (MakingReleaseAccess DbOp = new MakingReleaseAccess(this.GetLoginData(), null))
            {
                // Single quotes are doubled so that a quote inside versionCode stays within the
                // DataTable.Select string literal; a null versionCode is matched as an empty
                // string.
                if (DbOp.GetExecuteVersion().Select("cVersionCode = '" + (versionCode ?? "").Replace("'", "''") + "'").Length > 0) return true;
                return false;
            }
	    }

        /// <summary>
        /// 当前版本是否执行版本
        /// </summary>
        /// <param name="versionCode"></param>
        /// <param name="isInput"></param>
        /// <returns></returns>
        public bool IsExecVersionEx(string versionCode, bool isInput)
        {
            BGEnum.FormType formType;
            if (isInput) formType = BGEnum.FormType.Input; else formType = BGEnum.FormType.Stat;
            using (MakingReleaseAccess DbOp = new MakingReleaseAccess(this.GetLoginData(), null))
            {
                string strSql = "cVersionCode = '" + (versionCode ?? "").Replace("'", "''") + "'";
                // FormType must be set before GetExecuteVersion is called, so the lookup uses
                // Input when isInput is true and Stat otherwise.
                DbOp.FormType = formType;
                if (DbOp.GetExecuteVersion().Select(strSql).Length > 0) return true;
                return false;
            }
        }
        #endregion
    }
}
