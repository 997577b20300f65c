/*
 * Wraps FormOrganRules for the relation between forms and organs. Reads go straight to one lazily
 * created rules object, and Update runs inside an ApplyTask/FreeTask pair keyed by a fixed task
 * id. Delete and Update report their outcome as a string, "true" on success or the exception
 * message otherwise, so callers compare strings instead of catching exceptions.
 */
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 报表角色操作对象
    /// </summary>
    public class FormOrganFacade : FacadeBase
    {
        /// <summary>
        /// The same constant is used both to apply and to free the task in this class.
        /// </summary>
        private const string taskID = "BM020902";
        private FormOrganRules mRules = null;


        /// <summary>
        /// 报表角色操作构造函数
        /// </summary>
        /// <param name="objLogin">部件登录数据</param>
        public FormOrganFacade(LoginData objLogin)
            : base(objLogin)
        {
        }
        /// <summary>
        /// Every public method goes through this accessor, so the facade holds at most one
        /// FormOrganRules for its lifetime.
        /// </summary>
        private FormOrganRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new FormOrganRules(GetLoginData(), null);
            }
            return mRules;
        }
        /// <summary>
        /// 通过页面Form提交执行, 批量删除时, 提交页面的Form中的pkid用'分割
        /// </summary>
        /// <param name="pkid">编码字符串</param>
        /// <returns>true: 操作成功, 其他: 错误信息</returns>
        public string Delete(string pkid)
        {
            try
            {
                //加数据互斥检查
                //修改和删除权限互斥
                ApplyTask(taskID);
                return "true";
            }
            catch (AppException ex)
            {
                // Both catch blocks return only the exception's Message, so an AppException and
                // any other exception look the same to the caller.
                return (ex).Message;
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                FreeTask(taskID);
            }
        }
        /// <summary>
        /// 更新表样与组织的默认的组织栏目状态
        /// </summary>
        /// <param name="objs">表样与组织集合</param>
        /// <param name="isFormCodeKey">true-主键是表样编码, false-组织编码是主键</param>
        /// <param name="keyCode">主键编码</param>
        /// <returns>true: 操作成功, 其他: 错误信息</returns>
        public string Update(FormOrganCollection objs, bool isFormCodeKey, string keyCode)
        {
            try
            {
                //加数据互斥检查
                //修改和删除权限互斥
                ApplyTask(taskID);
                // isFormCodeKey tells the rules layer whether keyCode is a form code (true) or an
                // organ code (false).
                GetRules().Update(objs, isFormCodeKey, keyCode);
                return "true";
            }
            catch (AppException ex)
            {
                return (ex).Message;
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                FreeTask(taskID);
            }
        }
        /// <summary>
        /// 取报表角色对象
        /// </summary>
        /// <param name="pkid">唯一标识</param>
        /// <returns>报表角色对象</returns>
        public FormOrgan GetFormOrgan(string pkid)
        {
            return GetRules().GetFormOrgan(pkid);
        }
        /// <summary>
        /// 取报表角色集合
        /// </summary>
        /// <returns>报表角色集合</returns>
        public FormOrganCollection GetFormOrgans()
        {
            return GetRules().GetFormOrgans();
        }
        /// <summary>
        /// 取报表角色的名称集合
        /// </summary>
        /// <returns>所有报表角色的名称集合</returns>
        public System.Collections.ArrayList GetFormOrganNames()
        {
            return GetRules().GetFormOrganNames();
        }
        /// <summary>
        /// 取报表角色xml对象
        /// </summary>
        /// <param name="pkid">唯一标识</param>
        /// <returns>报表角色对象</returns>
        public string GetFormOrganXml(string pkid)
        {
            FormOrganCollection objs = new FormOrganCollection();
            // The single role is wrapped in a collection so that the output uses the collection's
            // XML format even for one item.
            objs.Add(GetRules().GetFormOrgan(pkid));
            return objs.GetXml();
        }

        /// <summary>
        /// 判定指定角色是否存在
        /// </summary>
        /// <param name="pkid">唯一标识</param>
        /// <returns>true-存在;false-不存在</returns>
        public bool Contains(string pkid)
        {
            return GetRules().Contains(pkid);
        }
        /// <summary>
        /// 根据表样编码取对应的组织角色集合
        /// </summary>
        /// <param name="formCode">表样编码</param>
        /// <returns>组织集合</returns>
        public OrganCollection GetOrgansByFormCode(string formCode)
        {
            // Looks up organs for a form code, and GetCellString in the organ item facade uses it
            // in its form branch.
            return GetRules().GetOrgansByFormCode(formCode);
        }
        /// <summary>
        /// 根据组织编码取可以选取的表样集合
        /// </summary>
        /// <param name="organCode">组织编码</param>
        /// <returns>表样集合</returns>
        public FormCollection GetFormsByOrganCode(string organCode)
        {
            return GetRules().GetFormsByOrganCode(organCode);
        }

        /// <summary>
        /// 通过任何角色编码,取该角色的表样集合,不过滤无效的表样
        /// </summary>
        /// <param name="organCode">任何角色编码</param>
        /// <returns>FormCollection集合</returns>
        public FormCollection GetAllFormsByOrganCode(string organCode)
        {
            // Unlike GetFormsByOrganCode, the summary says this does not filter out invalid forms,
            // and GetCellString relies on it for its organ branch.
            return GetRules().GetAllFormsByOrganCode(organCode);
        }
        /// <summary>
        /// 通过组织角色编码,取该角色的"可"编制表样集合
        /// </summary>
        /// <param name="organCode">组织角色编码</param>
        /// <returns>FormCollection集合</returns>
        public FormCollection GetCanUseFormsByOrganCode(string organCode)
        {
            return GetRules().GetCanUseFormsByOrganCode(organCode);
        }

        /// <summary>
        /// 提供拥有全部编制权限的组织角色编码
        /// </summary>
        /// <returns>组织角色编码</returns>
        public string GetOrganRootCode()
        {
            return GetRules().GetOrganRootCode();
        }
    }
}
