/*
 * Manages item calculation formulas: edits and lookups go through ItemformulaRules, and a
 * formula's targets are read through ItemformulatargetAccess. Each helper object is created on
 * first request and cached for the facade's life. Delete and Update catch every exception and
 * return its message; on success they return "true" or the saved formula's XML. The read methods
 * return collections or XML and let errors through.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Itemformula功能说明： Itemformula Facade操作类,向对外客户端服务器提出数据操作请求
    /// 类的具体功能开发要求请参考Facade模式开发指南的相关章节
    /// 
    /// </summary>
    public class ItemformulaFacade : FacadeBase
    {
        private ItemformulaRules mRules = null;
        private ItemformulaAccess mAccess = null;
        private ItemformulatargetAccess mTargetAccess = null;

        /// <summary>
        /// 构造 ItemformulaFacade  类的实例  描述
        /// </summary>
        public ItemformulaFacade(LoginData objLogin) : base(objLogin) { }

        private ItemformulaRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new ItemformulaRules(GetLoginData());
            }
            return mRules;
        }
        private ItemformulaAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new ItemformulaAccess(GetLoginData());
            }
            return mAccess;
        }
        private ItemformulatargetAccess GetTargetAccess()
        {
            if (mTargetAccess == null)
            {
                mTargetAccess = new ItemformulatargetAccess(GetLoginData());
            }
            return mTargetAccess;
        }
        /// <summary>		
        ///  根据名称删除科目计算公式
        /// </summary>
        /// <param name="name"></param>
        /// <returns>成功删除为true，否则返回删除操作失败的相关信息</returns>
        public string Delete(string name)
        {
            // Both catch blocks return only the message, so the result is either "true" or the
            // error text, whatever the exception type.
            try
            {
                GetRules().Delete(name);
                return "true";
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>		
        ///  更新用户定义的科目计算公式
        /// </summary>
        /// <returns>成功更新为true，否则返回更新操作失败的相关信息</returns>
        public string Update(string formulaUID, string objsXml)
        {
            try
            {
                ItemformulaCollection objs = new ItemformulaCollection();
                objs.ReadXml(objsXml);

                // Every item is checked before GetRules().Update runs, so one empty name rejects
                // the whole batch and this call saves none of it.
                foreach (Itemformula item in objs)
                {
                    // With an empty formulaUID, the first item gets a fresh GUID as its Code. The
                    // variable is then no longer empty, so later items keep their own Code. For
                    // example, two items with formulaUID "" give item 1 a new GUID and leave item
                    // 2 unchanged.
                    if (formulaUID == "")
                    {
                        formulaUID = System.Guid.NewGuid().ToString();
                        item.Code = formulaUID;
                    }
                    if (item.Name == "")
                    {
                        // Thrown inside the try, so it reaches the caller as returned message text
                        // rather than as an exception.
                        throw new AppException("公式名称不能为空！", 0);
                    }
                }
                GetRules().Update(objs);
                // The reply is the formula looked up by formulaUID, which is the newly generated
                // GUID when the caller passed an empty one.
                return GetItemformulaXml(formulaUID);
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>		
        ///  根据科目名称返回科目对象
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Itemformula GetItemformula(string name)
        {
            return GetRules().GetItemformula(name);
        }

        public ItemformulaCollection GetItemformulas()
        {
            return GetRules().GetItemformulas();
        }

        /// <summary>		
        ///  根据科目名称返回科目公式对象
        /// </summary>
        /// <returns>返回某一Itemformula实体的sxml串</returns>
        public string GetItemformulaXml(string itemformulaName)
        {
            ItemformulaCollection objs = new ItemformulaCollection();
            objs.Add(GetRules().GetItemformula(itemformulaName));
            return objs.GetXml();
        }

        public string GetItemformulasXmlByFormCode(string formCode)
        {
            // Returns, serialized as XML, the formulas that the rules associate with the form
            // code.
            ItemformulaCollection objs = GetRules().GetItemformulasByFormCode(formCode);
            return objs.GetXml();
        }

        public string GetItemformulasXml()
        {
            ItemformulaCollection objs = GetItemformulas();
            return objs.GetXml();
        }

        public string GetItemTargetXmlByFormula(string formulaName)
        {
            // Reads the targets directly from the access layer without going through
            // ItemformulaRules.
            ItemformulatargetCollection objs = GetTargetAccess().GetItemformulatargetsByName(formulaName);
            return objs.GetXml();
        }


        /// <summary>		
        ///  查找是否已经存在科目计算公式
        /// </summary>
        /// <returns></returns>
        public bool Contains(string name)
        {
            return GetRules().Contains(name);
        }

    }
}
