/*
 * Maintains alert formula settings: it reads them as XML and saves or deletes them through
 * AlertSetAccess inside a transaction. Update first rebuilds each formula's alert items from the
 * function calls in its expression, then validates and stores them, so the items Update saves come
 * from the expression.
 */
using System;
using System.Security.Cryptography;
using System.Collections;
using UFIDA.U8.Framework.Expr;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.Alert;


using Utility = SELSARO.U8.Budget.SystemFramework.Utility;
namespace SELSARO.U8.Budget.Rules
{
	public class AlertSetRules : RulesBase
	{
		AlertSetAccess mAccess;
		public AlertSetRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{
		}

		/// <summary>
		/// Access对象
		/// </summary>
		private AlertSetAccess GetAccess()
		{
			// AlertSetAccess is created on first use and then reused.
			if(mAccess ==null)
			{
				mAccess =new AlertSetAccess(GetLoginData(),this.Transaction);
			}
			return mAccess;
		}

        #region 预警设置
		/// <summary>
		/// 获取预警数据
		/// </summary>
		/// <returns>预警数据的Xml，出错时返回错误信息</returns>
		public string GetAlertFormulas()
		{
			try
			{
				// On any failure this returns the exception message in place of XML, so callers
				// can tell the two apart only by the text.
				return this.GetAccess().GetAlertFormulas().GetXml();
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}





        /// <summary>
        /// Builds one AlertItem for each function in the expression whose item and target codes are
        /// both non-empty; a function with either code empty adds nothing.
        /// </summary>
        private AlertItems CreateAlertItemsByExpression(string sAlertID,string sExpr)
        {
            ExpressionParse objExpr = new ExpressionParse(this.GetLoginData().GetExpr());
            ArrayList alFuns = objExpr.GetFuncList(sExpr,false);
            AlertItems objItems = new AlertItems(sAlertID);
            foreach(string strFun in alFuns)
            {
                //此处允许科目和目标科目为空
                string cItemCode = objExpr.GetItemCodeByFunctionExpressionForYSKZSJS(strFun);
                string cTargetCode = objExpr.GetTargetCodeByFunctionExpressionForYSKZSJS(strFun);

                if(cItemCode != "" && cTargetCode != "")
                {
                    AlertItem item = new AlertItem();
                    item.ItemCode = cItemCode;
                    item.TargetCode = cTargetCode;
                    objItems.Add(item);                   
                }
            }
            return objItems;
        }

		public void Update(AlertFormulas updateFormulas)
		{	
            Utility.LogFile.WriteLog("根据表达式创建预警项目对象集合开始");
            foreach(AlertFormula objFormula in updateFormulas)
            {
                // Runs before the transaction opens, so parsing errors throw without touching the
                // database.
                objFormula.Items = this.CreateAlertItemsByExpression(objFormula.AlertID,objFormula.Expression);
            }

            Utility.LogFile.WriteLog("根据表达式创建预警项目对象集合结束");
			Transaction.Open();
			Transaction.Begin();

			// Validation and update share one transaction. Any failure rolls back and rethrows,
			// and Close runs in every case.
			try
			{
				GetAccess().ValidityData(updateFormulas);
				GetAccess().Update(updateFormulas);
				Transaction.Commit();
			}
			catch(Exception err)
			{
				Transaction.RollBack();
				throw err;
			}
			finally
			{
				Transaction.Close();
			}
		}

		public void Delete(string[] alertIds)
		{
			Transaction.Open();
			Transaction.Begin();

			try
			{
				this.GetAccess().DeleteAlertFormula(alertIds);
				Transaction.Commit();
			}
			catch			
			{
				// Any failure is rolled back and replaced by a generic exception with a fixed
				// message.
				Transaction.RollBack();
				throw new Exception("删除失败！");
			}
			finally
			{
				Transaction.Close();
			}
		}
        #endregion

	}
}
