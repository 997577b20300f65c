/*
 * Applies the business rules for budget organization records on top of OrganAccess and the related
 * access classes. Every organization call goes through one lazily created OrganAccess. Failures
 * are reported by returning false, with the message in ShareString. To receive a package, the
 * group version first runs CheckImportOrganData. The import is refused once group forms have been
 * received, and the package must hold exactly two rows. The roles are then swapped, so the sender
 * becomes the superior and the other row becomes the local owner, before saving. Other methods
 * export one organization, check for an owner or for use, and clear data by type.
 */
using System;
using SELSARO.U8.Budget.Access;
using System.Data;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 备注	： 预算机构规则类
    /// </summary>
    public class OptionRules : RulesBase 
    {
        #region 成员变量
        /// <summary>
        /// 预算机构规则类－数据库访问类
        /// </summary>
        private OrganAccess morganaccess;
        /// <summary>
        /// The login data supplies the connection string to the base class and builds OrganAccess.
        /// Its IsGroupVer flag chooses the group-version checks.
        /// </summary>
        private LoginData mLogin;
        #endregion

        /// <summary>
        /// 访问机构数据库
        /// </summary>
        /// <returns></returns>
        private OrganAccess GetOrganAccess()
        {
            // OrganAccess is created on first use and then reused. So reading ShareString after a
            // failed call reads the same instance that failed.
            if (this.morganaccess == null)
                this.morganaccess = new OrganAccess(this.mLogin);
            return this.morganaccess;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">登录信息</param>
        public OptionRules(LoginData data)
            : base(data.AccountDatabaseConnectionString)
        {
            this.mLogin = data;
        }

        #region 公共功能

        /// <summary>
        /// 删除预算机构
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public bool DeleteOrganData(string strCode)
        {
            // On success ShareString is left as it was; on failure the access object's message is
            // copied into it.
            if (GetOrganAccess().DeleteOrganData(strCode))
            {
                return true;
                
            }
            this.ShareString = GetOrganAccess().ShareString;
            return false;
        }
        /// <summary>
        /// 修改预算机构
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool UpdateOrganData(OrganData data)
        {
            try
            {
                //上级机构的bowner为False，bsuper也为False
                DataRow[] drs = data.Tables[0].Select("bOwner=1 and bSuper=1");

                if (drs.Length > 0)
                {
                    this.ShareString = "本级机构与上级机构不能相同";
                    return false;
                }
                drs = null; 
                if (GetOrganAccess().UpdateOrganData(data))
                {
                    return true;
                }
                else
                {
                    this.ShareString = GetOrganAccess().ShareString;
                    return false;
                }
                

            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 接收预算机构前的校验
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool CheckImportOrganData(OrganData data)
        {
            // ShareString is cleared first because a true result can still carry a prompt, such as
            // the overwrite question set below. Callers can read a non-empty message with true as
            // a question rather than an error.
            this.ShareString = "";
            //系统中已经存在的数据
            OrganData dt = GetOrganAccess().GetOrganData();

                #region 上级机构检验
            //校验当前要接收的数据包中，上级机构不能为本级机构
            DataRow[] drSuper = data.Tables[0].Select("bOwner=1");
            // In the incoming package, the row with bOwner=1 is the sender's own organization.
            // Locally it becomes the superior, so it is compared with the existing rows flagged
            // bSuper.
            DataRow[] drSuper_old = dt.Tables[0].Select("bSuper=1");
            //被覆盖的上级机构
            DataRow[] drSuper_newOld = dt.Tables[0].Select("bSuper=1 or bOwner=1");
            // Outside the group version, an account with no superior or owner row yet accepts any
            // package without further checks.
            if (!this.mLogin.IsGroupVer && drSuper_newOld.Length<=0)
            {//第一次接收预算机构，非集团版不判断
                return true;
            }
            // From here on the package must hold at least one bOwner=1 row, because the first
            // match is read by index.
            string newSuperOrgan = drSuper[0]["cOrganCode"].ToString();//新上级机构
            if (drSuper_old.Length > 0)
            {
                // Example: the local superior is G01 and the incoming one is G02. This sets the
                // overwrite prompt. The import is then refused if G02 is already the local owner.
                if (drSuper[0]["cOrganCode"].ToString() != drSuper_old[0]["cOrganCode"].ToString())
                {
                    this.ShareString = ("两次下发数据的上级机构不一致，是否覆盖？");
                    //新下发的要作为上级，原来是否已经存在，并且已经作为了本级的被覆盖机构
                    //被覆盖的上级绝对不能作为本机构
                    drSuper_old = dt.Tables[0].Select("cOrganCode='" + newSuperOrgan.Replace("'", "''") + "'");
                    if (drSuper_old.Length > 0 && Convert.ToBoolean(drSuper_old[0]["bOwner"]))
                    {
                        this.ShareString = ("\n两次下发数据的上级机构不一致，并且\n要接收的上级机构在本账套中已经作为\n本级机构存在，不允许接收");
                        return false;
                    }
                }
                else
                {
                    this.ShareString = ("要接收的预算机构已经存在，是否覆盖？");
                }
            }
            else
            {
                // With no local superior yet, the import is refused only when the incoming
                // superior code is already the local owner. Single quotes are doubled so the code
                // stays a literal in the Select filter.
                drSuper_old = dt.Tables[0].Select("cOrganCode='" + newSuperOrgan.Replace("'", "''") + "' and bOwner=1");
                if (drSuper_old.Length > 0)
                {
                    this.ShareString = ("\n两次下发数据的上级机构不一致，并且\n要接收的上级机构在本账套中已经作为\n本级机构存在，不可以接收");
                    return false;
                }
            }
                #endregion

                #region 本级机构检验
            //校验如下：在非集团版的情况下
            //当本级机构存在的时候，必须一致
            //当本级机构不存在的时候，可以接收得任何机构
            DataRow[] drOwner = data.Tables[0].Select("bOwner=0 and bSuper=0");
            // The incoming local organization is the row with both flags 0. It is compared with
            // the existing owner row.
            DataRow[] drOwner_old = dt.Tables[0].Select("bOwner=1");
            string newOwnerOrgan = drOwner[0]["cOrganCode"].ToString();//新本级机构
            if (drOwner_old.Length > 0)
            {
                // In the group version a different owner code is refused outright. Other versions
                // only set an overwrite prompt and still return true.
                if (mLogin.IsGroupVer)
                {
                    if (drOwner[0]["cOrganCode"].ToString() != drOwner_old[0]["cOrganCode"].ToString())
                    {
                        this.ShareString = ("要接收的预算机构与上次接收的预算机构不一致，必须先接收集团企业档案");
                        return false;
                    }
                }
                else
                {
                    if (drOwner[0]["cOrganCode"].ToString() != drOwner_old[0]["cOrganCode"].ToString())
                    {
                        this.ShareString = ("要接收的预算机构与上次接收的预算机构不一致，是否覆盖？");
                    }
                }
            }
            else if(this.mLogin.IsGroupVer)
            {//本级机构不存在，必须判断接收的预算机构不能以前作为上级机构存在
                // In the group version, when there is no owner yet, the incoming owner code must
                // already exist in some local row. If it does not, the caller is asked to receive
                // the group enterprise archive first.
                drOwner_old = dt.Tables[0].Select("cOrganCode='" + newOwnerOrgan.Replace("'", "''") + "'");
                if (drOwner_old.Length <= 0)
                {
                    this.ShareString = ("请先接收集团企业档案！");
                    return false;
                }
            }
                #endregion
            return true;
        }

        /// <summary>
        /// 接收预算机构
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ImportOrganData(OrganData data)
        {
            try
            {
                // Validation runs only in the group version; other versions go straight to the
                // checks that follow.
                if (this.mLogin.IsGroupVer)
                {
                    if (!this.CheckImportOrganData(data))//检查是否允许接收
                        return false;
                }
                BgFormAccess bgFormAccess = new BgFormAccess(AccountSqlConnectionString);
                // Once group forms have been received, organizations cannot be received again.
                if (bgFormAccess.IsReceiveGroupForm())
                {
                    this.ShareString = "已经接收过预算体系，不允许重复接收预算机构";
                    return false;
                }
                //上级机构的bowner为False，bsuper也为False
                DataRow[] drs = data.Tables[0].Select("bOwner=1 and bSuper=1");

                if (drs.Length > 0)
                {
                    this.ShareString = "本级机构与上级机构不能相同";
                    return false;
                }
                drs = null; 

                // Exactly two rows are required: the sending organization and the receiving one.
                if (data.Tables[0].Rows.Count != 2)
                {
                    this.ShareString ="下发的机构不合法，下发必须是两条记录";
                    return false;
                }
                //上级机构和本级机构互换
                DataRow[] drBowner = data.Tables[0].Select("bOwner=1");
                DataRow[] drBsuper = data.Tables[0].Select("bOwner<>1");
                if (drBowner.Length <= 0)
                {
                    this.ShareString = "下发的机构不合法，应包括下发集团本身的机构配置数据";
                    return false;
                }
                // A package sent by this account itself is refused by comparing the sender's code
                // with the local owner code.
                if (GetOrganAccess().GetOwnerOrganCode() == drBowner[0]["cOrganCode"].ToString())
                {
                    this.ShareString = "不能接收本身下发的预算机构";
                    return false;
                }

                // Roles are swapped in place before saving. Example: incoming G01 (bOwner=1) and
                // S05 (both flags 0) are stored as G01 superior and S05 owner, and both get
                // iSource 1.
                drBowner[0]["bOwner"] = false;
                drBowner[0]["bSuper"] = true;
                drBowner[0]["iSource"] = 1;

                drBsuper[0]["bOwner"] = true;
                drBsuper[0]["iSource"] = 1;
                if (GetOrganAccess().ImportOrganData(data))
                {
                    return true;
                }
                else
                {
                    this.ShareString = GetOrganAccess().ShareString;
                    return false;
                }

            }
            catch(Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 组合OrganData
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <returns></returns>
        public OrganData ExportOrganDataByOrganCode(string OrganCode)
        {
            // GroupSystemRules.GetOrganContext uses this to put one organization's data into an
            // organization download package.
            return GetOrganAccess().GetOrganData(OrganCode);
        }
        

        /// <summary>
        /// 检查账套是否已有本级机构
        /// </summary>
        /// <returns></returns>
        public bool CheckOwnerFlag()
        {
            try
            {
                //非集团当成已经接收了上级机构数据
                if (!this.mLogin.IsGroupVer)
                    return true;
                // In the group version the answer is whether any owner row exists. Any exception
                // is reported as false instead of being raised.
                OrganData dt = GetOrganAccess().GetOwnerOrganData();
                if (dt.Tables[0].Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 判断预算机构是否被占用
        /// </summary>
        /// <returns></returns>
        public bool IsOrganUsed()
        {
            // Checks hypotheses, then forms using the EntityUnit dimension, then formulas. It
            // returns true at the first use found.
            if (new HypothesisAccess(this.AccountSqlConnectionString).IsEntityUnitUsedByHyp())
                return true;
            if (new BgFormAccess(this.AccountSqlConnectionString).IsDeptExist("EntityUnit"))
            {
                return true;
            }

            if (new FormulaAccess(this.AccountSqlConnectionString).IsOrganUsedByFormula())
                return true;
            return false;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="iType">操作类型
        /// //1-清除下发机构、表、参照、项目数据
        /// //2-清除非预算机构表、参照、项目等所有数据
        /// //3-清除非预算机构制表数据
        /// //4-清除非预算机构的表、参照数据
        /// //5-清除非预算机构参照数据
        /// //6-清除项目数据
        /// //7-清除下发机构制表数据
        /// //9-清除下发机构的表、参照数据
        /// //10-清除下发机构参照数据
        /// //11-清除非预算机构制表数据(强发使用，集团专用)
        /// </param>
        /// <returns></returns>
        public bool ClearData(int iType)
        {
            //知否全部表都已经提交
            bool allFormNotSubmit = new MakingAccess(this.AccountSqlConnectionString).FormIsNotSubmit("");
            // FormIsNotSubmit is called with an empty string. When it returns false nothing is
            // cleared and the message comes from resource 3007.
            if (!allFormNotSubmit)//有一张表没提交就不能清空数据
            {
                this.ShareString = this.GetResString("3007");
                return false;
            }
            OptionAccess opAccess = new OptionAccess(this.AccountSqlConnectionString);
            // iType is passed to OptionAccess unchanged; on failure that object's message is
            // copied into ShareString.
            if (!opAccess.ClearData(iType))
            {
                this.ShareString = opAccess.ShareString;
                return false;
            }
            return true;
        } 
        #endregion
    }
}
