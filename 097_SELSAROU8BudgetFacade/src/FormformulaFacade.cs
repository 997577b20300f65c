/*
 * Exposes in-form formula settings. Reads and deletes go through one lazily created
 * FormformulaRules, and per-form listing goes through one lazily created FormformulaAccess. Update
 * parses three XML strings into insert, update and delete collections, applies them in one rules
 * call and returns the refreshed list for the form. Delete and Update return text instead of
 * throwing, so on failure the caller gets the exception message where it would otherwise get
 * "true" or XML.
 */
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 表内公式设置操作对象
    /// </summary>
    public class FormformulaFacade : FacadeBase
    {
        /// <summary>
        /// Both fields start null and are filled on first use by GetRules and GetAccess, then
        /// reused.
        /// </summary>
        private FormformulaRules mRules = null;
        private FormformulaAccess mAccess = null;


        /// <summary>
        /// 表内公式设置操作构造函数
        /// </summary>
        /// <param name="objLogin">部件登录数据</param>
        public FormformulaFacade(LoginData objLogin)
            : base(objLogin)
        {
        }
        private FormformulaRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new FormformulaRules(GetLoginData(), null);
            }
            return mRules;
        }
        private FormformulaAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new FormformulaAccess(GetLoginData(), null);
            }
            return mAccess;
        }
        /// <summary>
        /// 通过页面Form提交执行, 批量删除时, 提交页面的Form中的id用'分割
        /// </summary>
        /// <param name="id">编码字符串</param>
        /// <returns>true: 操作成功, 其他: 错误信息</returns>
        public string Delete(string id)
        {
            try
            {
                // The id string goes to the rules layer as given, and this method does no
                // splitting of its own.
                GetRules().Delete(id);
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
        }
        /// <summary>
        /// 通过页面Form提交执行
        /// </summary>
        /// <param name="formCode">表编码</param>
        /// <param name="insertObjsXml">理论上只含插入行的Formformula对象Xml字符串, 这里含有id</param>
        /// <param name="updateObjsxml">理论上含有插入, 更新的Formformula对象Xml字符串</param>
        /// <param name="deleteObjsXml">理论上包含删除行的Formformula对象Xml字符串</param>
        /// <returns>错误信息</returns>
        public string Update(string formCode, string insertObjsXml, string updateObjsxml, string deleteObjsXml)
        {
            try
            {
                
                // All three strings are parsed before anything is written, so malformed XML in any
                // of them ends the call before the rules update runs.
                FormformulaCollection inserts = new FormformulaCollection();
                inserts.ReadXml(insertObjsXml);
                FormformulaCollection updates = new FormformulaCollection();
                updates.ReadXml(updateObjsxml);
                FormformulaCollection deletes = new FormformulaCollection();
                deletes.ReadXml(deleteObjsXml);
                // All three sets go to the rules layer in one call. On success the method returns
                // the form's current formula list read back through the access object, not an
                // acknowledgement string.
                GetRules().Update(inserts, updates, deletes);
                //刷新
                return GetFormformulasXmlByForm(formCode);
            }
            catch (AppException ex)
            {
                return (ex).Message;
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 取表内公式设置对象
        /// </summary>
        /// <param name="id">公式标识</param>
        /// <returns>表内公式设置对象</returns>
        public Formformula GetFormformula(string id)
        {
            return GetRules().GetFormformula(id);
        }
        /// <summary>
        /// 取表内公式设置集合
        /// </summary>
        /// <returns>表内公式设置集合</returns>
        public FormformulaCollection GetFormformulas()
        {
            return GetRules().GetFormformulas();
        }
        /// <summary>
        /// 取表内公式设置xml对象
        /// </summary>
        /// <param name="id">公式标识</param>
        /// <returns>表内公式设置对象</returns>
        public string GetFormformulaXml(string id)
        {
            FormformulaCollection objs = new FormformulaCollection();
            // The single formula is wrapped in a collection so that the XML matches the collection
            // format used by GetFormformulasXmlByForm.
            objs.Add(GetRules().GetFormformula(id));
            return objs.GetXml();
        }
        /// <summary>
        /// 取表内公式设置集合Xml字符串
        /// </summary>
        /// <param name="formCode">表编码</param>
        /// <returns>表内公式设置集合Xml字符串</returns>
        public string GetFormformulasXmlByForm(string formCode)
        {
            // This reads through FormformulaAccess rather than the rules object used by the other
            // read methods.
            FormformulaCollection objs = GetAccess().GetFormformulasByForm(formCode);
            return objs.GetXml();
        }

        /// <summary>
        /// 判定指定公式设置是否存在
        /// </summary>
        /// <param name="id">标识</param>
        /// <returns>true-存在;false-不存在</returns>
        public bool Contains(string id)
        {
            return GetRules().Contains(id);
        }
        /// <summary>
        /// 执行指定的表内公式的计算
        /// </summary>
        /// <param name="cFormCode">窗体编码</param>
        /// <param name="cellContent">表单格式内容</param>
        /// <returns>传递格式公式的数据内容串</returns>
        public string DoCompute(string cFormCode, string cellContent)
        {
            // The form code and cell content are passed unchanged, and the computed string comes
            // back from FormformulaRules.DoCompute.
            return GetRules().DoCompute(cFormCode, cellContent);
        }


    }
}
