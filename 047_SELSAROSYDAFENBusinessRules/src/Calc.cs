/*
 * Static helpers that load formulas through data-access classes and evaluate them with
 * CalcExpression or a user-function calculator, returning results as a StringDictionary.
 * StringDictionary stores keys in lower case, which is why ReportNoDTS upper-cases them again. The
 * paired CalcExpression and CalcFormula overloads differ only in whether a UserFuncCollection is
 * attached before evaluation.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 用于提供数据计算方法
	/// </summary>
	public class Calc
	{
        public static StringDictionary CalcReportUserFuncData(string mAccConnStr, string sampleID, string period, string firmCode)
        {
            SampleFormulaData fData;
            using (DefineFormulaAccess aDef = new DefineFormulaAccess(mAccConnStr))
            {
                // Formulas are fetched with the type arguments "S" and "Q". The access object is
                // disposed before any calculation starts.
                fData = aDef.GetFormulaBySampleIDandFormulaType_Full(sampleID, "S", "Q");  /*生成可以合同计算的行*/
            }

            IUserFunc cFunc = new UserFuncSelect(new UserFuncCalcReport(mAccConnStr, sampleID, firmCode, period), true);/*生成上层的计算对象*/

            foreach (DataRow row in fData.Tables[0].Rows)
            {   /*变量不包括公式编码*/
                // Only the text after the first '=' is evaluated, so "F1=SUM(A)" passes "SUM(A)".
                // A Content with no '=' makes Split return one element, and index 1 throws.
                cFunc.FindAndCalc(row["Content"].ToString().Split('=')[1]); /*计算*/
            }

            // Result is read once, after every row has been passed to the same calculator object.
            return cFunc.Result;
        }

        /// <summary>
        /// 获得公式类
        /// </summary>
        public static FormulaClass GetFormulaClass(string mAccConnStr,string sampleID)
		{
            SampleFormulaData formulaDataSet;
            using (DefineFormulaAccess attributeAccess = new DefineFormulaAccess(mAccConnStr))
            {
                formulaDataSet = attributeAccess.GetFormulaBySampleID_Alias(sampleID);
            }

            string[] formulas = new string[formulaDataSet.Tables[0].Rows.Count];

            for (int i = 0; i < formulaDataSet.Tables[0].Rows.Count; i++)
            {
                // Contents are copied in row order, so FormulaClass receives the formulas in the
                // order the access layer returned them.
                formulas[i] = formulaDataSet.Tables[0].Rows[i]["Content"].ToString();
            }
            return new FormulaClass(formulas);
		}


        /// <summary>
        /// 生成汇总表
        /// </summary>
        /// <returns></returns>
        public static StringDictionary GetTotalData(string mAccConnStr, string sampleID, string period, string[] firmList)
        {
            DataSet data = new DataSet();
            using (ReportAccess access = new ReportAccess(mAccConnStr))
            {
                data = access.GetTotalData(period, sampleID, firmList);
            }

            //return the StringDictionary
            StringDictionary result = new StringDictionary();
            // Each column caption becomes a key, and only the first row supplies values. An empty
            // result table makes Rows[0] throw. Captions that differ only by case collide, because
            // StringDictionary.Add rejects duplicate keys case-insensitively.
            for (int i = 0; i < data.Tables[0].Columns.Count; i++)
            {
                result.Add(data.Tables[0].Columns[i].Caption, data.Tables[0].Rows[0][i].ToString());
            }
            return result;
        }


		public static StringDictionary CalcExpression(StringDictionary input,string [] formula)
		{
			CalcExpression cal=new CalcExpression(input);
			StringDictionary result=new StringDictionary();
			
			// The loop runs from the last formula backwards and skips duplicates. For
			// example, with {"a","b","a"} the last "a" and "b" are computed, and the first "a"
			// is skipped.
			for(int i=formula.Length-1;i>-1;i--)
				if(!result.ContainsKey(formula[i]))
					result.Add(formula[i],cal.Calc(formula[i]).ToString());
			
			return result;
		}


        public static StringDictionary CalcExpression(StringDictionary input, string[] formula, UserFuncCollection userFuncs)
        {
            CalcExpression cal = new CalcExpression(input);
            // Differs from the overload above only in that the user functions are attached before
            // the first Calc call.
            cal.UserFuncs = userFuncs;

            StringDictionary result = new StringDictionary();

            for (int i = formula.Length - 1; i > -1; i--)
                if (!result.ContainsKey(formula[i]))
                    result.Add(formula[i], cal.Calc(formula[i]).ToString());

            return result;
        }

		public static StringDictionary CalcFormula(StringDictionary input, StringDictionary formula)
		{
			CalcExpression cal=new CalcExpression(input);
			StringDictionary result=new StringDictionary();
			
			// Each result keeps its formula's key and holds the value of that formula's
			// expression. Because the formula dictionary's keys are already unique, Add never
			// meets a duplicate.
			foreach(System.Collections.DictionaryEntry de in formula )
				result.Add(de.Key.ToString(),cal.Calc(de.Value.ToString()));
			
			return result;
		}

        public static StringDictionary CalcFormula(StringDictionary input, StringDictionary formula, UserFuncCollection userFuncs)
        {
            CalcExpression cal = new CalcExpression(input);
            cal.UserFuncs = userFuncs;

            StringDictionary result = new StringDictionary();

            foreach (System.Collections.DictionaryEntry de in formula)
                result.Add(de.Key.ToString(), cal.Calc(de.Value.ToString()));

            return result;
        }

        public static StringDictionary CalcFormulaRecursive(StringDictionary input, StringDictionary formula, UserFuncCollection userFuncs)
        {
            // The whole formula dictionary goes to the evaluator, and its parameterless Calc
            // produces the result. The order of evaluation is therefore decided inside
            // CalcExpression, not by a loop here.
            CalcExpression cal = new CalcExpression(input,formula);
            cal.UserFuncs = userFuncs;

            return cal.Calc();
        }
	}
}
