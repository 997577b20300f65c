/*
 * Maintains budget item formulas. Before saving, Update parses each formula's expression with a
 * parser built from the login's expression data. It rebuilds the formula's TargetAndItem list of
 * distinct item and target code pairs, then hands the whole collection to ItemformulaAccess in one
 * call. GetItemformulasByFormCode asks FormAccess for a form's input item targets and looks up the
 * formulas that use them. Data access objects are created lazily and share this object's
 * transaction.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;
using System.Data.SqlClient;
using UFIDA.U8.Framework.Expr;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算项目公式管理
	/// </summary>
	public class ItemformulaRules:RulesBase
	{
        private ItemformulaAccess mAccess;
        private ItemformulatargetAccess mTargetAccess;
		public ItemformulaRules(LoginData objLogin,TransactionWrapper objTrans = null)
			:base(objLogin,objTrans)
		{
			
		}
		#region 预算项目公式定义
        /// <summary>
        /// 获取数据库连接
        /// </summary>
        /// <returns></returns>
        private ItemformulaAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new ItemformulaAccess(this.GetLoginData(), this.Transaction);
            }
            return mAccess;
        }
        /// <summary>
        /// 获取Target数据库连接
        /// </summary>
        /// <returns></returns>
        private ItemformulatargetAccess GetTargetAccess()
        {
            if (mTargetAccess ==null)
            {
                mTargetAccess =new ItemformulatargetAccess(this.GetLoginData(),this.Transaction);
            }
            return mTargetAccess;
        }
		/// <summary>
		/// 预算项目公式定义增加修改
		/// </summary>
		/// <param name="objs"></param>
		public void Update(ItemformulaCollection objs)
		{
            ExpressionParse ep;
            Itemformulatarget itarget;
            ArrayList ay;

            foreach (Itemformula obj in objs)
            {
                // The list is cleared first, so after Update it reflects only the current Formula
                // text, and pairs from earlier versions are dropped.
                obj.TargetAndItem.Clear();
                //进行表达式分析并生成TargetAndItem列表
                ep = new ExpressionParse(GetLoginData().GetExpr());
                // Each entry in the result is a string array, with the item code at index 0 and
                // the target code at index 1.
                ay = ep.GetItemTargetListByExpression(obj.Formula, true);
                foreach (string[] _items in ay)
                {
                    itarget = new Itemformulatarget();
                    // Each pair records the owning formula's Code as its Name and gets a fresh
                    // Guid string as its UID.
                    itarget.Name = obj.Code;
                    itarget.UID = Guid.NewGuid().ToString();
                    itarget.ItemCode = _items[0];
                    itarget.TargetCode = _items[1];
                    // Pairs already in the list are skipped, so a formula that references the same
                    // item and target twice yields one entry.
                    if (!obj.TargetAndItem.Contains(itarget.ItemCode, itarget.TargetCode))
                    {
                        obj.TargetAndItem.Add(itarget);
                    }
                }
            }
            // Nothing is saved until every formula has been parsed, so an exception while parsing
            // any formula leaves this call with no writes.
            GetAccess().Update(objs);
        }
		/// <summary>
		/// 预算项目公式定义删除
		/// </summary>
		/// <param name="name"></param>
		public void Delete(string name)
        {
            GetAccess().Delete(name);
        }
		/// <summary>
		/// 预算项目公式定义取得
		/// </summary>
		/// <param name="name"></param>
		public Itemformula GetItemformula(string name)
        {
            return GetAccess().GetItemformula(name);
        }
        /// <summary>
        /// Is Exists
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool Contains(string name)
        {
            return GetAccess().Contains(name);
        }
		/// <summary>
		/// 取得预算项目公式集合
		/// </summary>
		/// <returns></returns>
		public ItemformulaCollection GetItemformulas()
		{
			return GetAccess().GetItemformulas();
		}
        /// <summary>
        /// 根据单据模板取得预算项目公式集合
        /// </summary>
        /// <param name="formCode">单据模板编码</param>
        /// <returns>ItemformulaCollection</returns>
        public ItemformulaCollection GetItemformulasByFormCode(string formCode)
        {
            try
            {
                // The form's input item targets are read on the same transaction and used as the
                // lookup key for matching formulas.
                ItemTargetCollection items = new FormAccess(this.GetLoginData(), this.Transaction).GetInputItemTargets(formCode);

                return GetAccess().GetItemformulasByItemTarget(items);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

		#endregion
	}

}
