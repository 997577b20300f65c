/*
 * Extends FormulaBase with a temporary table name, a collection of formula parses and a period. It
 * decides from the three caliber key/code pairs whether this is a detail formula.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	[Serializable()]
	public class BudgetFormula:FormulaBase
	{
		/// <summary>
		/// 临时表名称. 用来标识工作底稿时临时表名.
		/// </summary>
		private string mTmpTableName;
		private BudgetFormulaParseCollection mBudgetFormulaParses;
		private int mPeriod=0;
		public BudgetFormula()
		{
		}
		/// <summary>
		/// 临时表名, 用来标识工作底稿时表名
		/// </summary>
		public string TmpTableName
		{
			get
			{
				return mTmpTableName;
			}
			set
			{
				mTmpTableName = value;
			}
		}
		/// <summary>
		/// 公式解析.根据公式解析的条件计算数据.
		/// </summary>
		public BudgetFormulaParseCollection BudgetFormulaParses
		{
			get{return mBudgetFormulaParses;}
			set{mBudgetFormulaParses=value;}
		}
		/// <summary>
		/// 公式所在期间,公式所在期间.用来排在取数表上.
		/// </summary>
		public int Period
		{
			get
			{
				return mPeriod;
			}
			set
			{
				mPeriod=value;
			}
		}
		/// <summary>
		/// 判断是取多维表还是表体公式(表头公式有科目编码但没有项目编码)
		/// </summary>
		public bool IsDetailFormula
		{
			get
			{
				// A pair passes when its key is empty, or when both key and code are non-empty,
				// and all three pairs must pass. Example: Key1 "A" with Code1 "" fails, so the
				// result is false. A null value counts as non-empty, because the tests compare
				// only with "".
				if ((this.CaliberKey1 != "" && this.CaliberCode1 != "" || this.CaliberKey1 == "")
					&& (this.CaliberKey2 != "" && this.CaliberCode2 != "" || this.CaliberKey2 == "")
					&& (this.CaliberKey3 != "" && this.CaliberCode3 != "" || this.CaliberKey3 == ""))
				{
					return true;
				}
				else
				{
					return false;
				}
				
			} 
            			
		}
	}
}
