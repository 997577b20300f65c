/*
 * Drives the organ and form column edit-state data. UpdateState saves state XML under an
 * ApplyTask/FreeTask pair. GetCellString gathers form-organ-item records, organs or forms, and
 * each form's item list, then hands them to FormOrganItemDataWriter through CellOperation to
 * produce a cell string. Data is collected through FormOrganFacade, FormFacade and the lazily
 * created FormOrganItemRules.
 */
using System.Collections;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 组织表样栏目项目关系操作对象
    /// </summary>
    public class FormOrganItemFacade : FacadeBase
    {
        /// <summary>
        /// Passed to both ApplyTask and FreeTask around the state update.
        /// </summary>
        private const string taskID = "BM021002";
        private FormOrganItemRules mRules = null;


        /// <summary>
        /// 组织表样栏目项目关系操作构造函数
        /// </summary>
        /// <param name="objLogin">部件登录数据</param>
        public FormOrganItemFacade(LoginData objLogin)
            : base(objLogin)
        {
        }
        /// <summary>
        /// Lazily creates one FormOrganItemRules and reuses it for every later call on this facade.
        /// </summary>
        private FormOrganItemRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new FormOrganItemRules(GetLoginData(), null);
            }
            return mRules;
        }
        /// <summary>
        /// 状态数据的更新
        /// </summary>
        /// <param name="saveXml">组织表样栏目项目关系对象集合</param>
        /// <returns>true: 操作成功, 其他: 错误信息</returns>
        public string UpdateState(string saveXml)
        {
            try
            {
                //加数据互斥检查
                //修改和删除权限互斥
                ApplyTask(taskID);
                // Whatever the rules layer returns is turned into text with ToString, and errors
                // come back as the exception message instead.
                return GetRules().UpdateState(saveXml).ToString();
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

        #region 栏目修改权限的操作

        /// <summary>
        /// 取组织角色或表样下栏目修改状态的单元格串
        /// </summary>
        /// <param name="codeType">是取角色下表样仍是取表样下角色,form-表;Organ-角色</param>
        /// <param name="keyCode">主键(form或Organ)编码</param>
        /// <returns></returns>
        public string GetCellString(string codeType, string keyCode)
        {
            //角色表样单元格集合
            FormOrganItemCollection forms = new FormOrganItemCollection();
            //附属表样对象(相当于routeItem)
            FormCollection objLFforms = new FormCollection();
            //有修改数据的表样对象(相当于routeItem)
            FormCollection hasDataforms = new FormCollection();
            //组织对象
            OrganCollection organs = new OrganCollection();
            //组织、表样有关的操作对象
            FormOrganFacade formOrganFacade = new FormOrganFacade(GetLoginData());
            FormOrganAccess formOrganAccess = new FormOrganAccess(GetLoginData(), null);
            //组织角色或表样下栏目项目被控位置和是否被控
            Hashtable itemdatas = new Hashtable();
            FormFacade objFormFacade = new FormFacade(GetLoginData());
            ItemCollection objItemForm;
            // codeType is compared case-insensitively to "form". Any other value, not only
            // "Organ", takes the organ branch.
            if ( codeType.ToLower () == "form")
            {
                forms = GetRules().GetFormOrganItemByForm(keyCode);
                organs = formOrganFacade.GetOrgansByFormCode(keyCode);
                
                objItemForm = objFormFacade.GetFormContent(keyCode).Items;
                // In the form branch, itemdatas gets a single entry keyed by the form code, and
                // objLFforms stays empty.
                itemdatas.Add(keyCode, objItemForm);
            }
            else
            {
                // In the organ branch organs stays empty, and forms of the organ are filtered
                // before their items are collected.
                forms = GetRules().GetAllFormOrganItemByOrgan(keyCode);
                hasDataforms = formOrganFacade.GetAllFormsByOrganCode(keyCode);
                foreach (Form objForm in hasDataforms)
                {
                    // List forms, forms whose Type is neither Bas nor Accessory, and forms for
                    // which IsHaveMoreItemGroup is true are skipped. Each remaining form adds its
                    // item collection keyed by form code.
                    if (objForm.IsListForm == true) continue;
                    if (objForm.Type != FormType.Bas && objForm.Type != FormType.Accessory) continue;
                    if (objFormFacade.IsHaveMoreItemGroup(objForm.Code)==true) continue;

                    objItemForm = objFormFacade.GetFormContent(objForm.Code).Items;
                    // Hashtable.Add throws if the same form code appears twice in the organ's form
                    // list.
                    itemdatas.Add(objForm.Code, objItemForm);
                    objLFforms.Add(objForm);
                }
            }

            // The writer gets the collections from both branches, and those the chosen branch did
            // not fill are passed empty, not null.
            return new CellOperation(new FormOrganItemDataWriter(codeType, keyCode, objLFforms, organs, itemdatas, forms)).Operate();
            
        }

        /// <summary>
        /// 取得指定的表样中那些栏目项目是需要隐藏（也就是个性化设置中的编制数据性栏目）
        /// </summary>
        /// <param name="formCode"></param>
        /// <param name="organCode"></param>
        /// <returns></returns>
        public ArrayList GetNeedHideItems(string formCode, string organCode)
        {
            // Forwards to the rules layer for the form and organ pair and returns its list as is.
            return GetRules().GetNeedHideItems(formCode, organCode);
        }

        #endregion
    }
}
