//==============================================================
//  文件：RegulateCalculator.cs
//  描述：
//      实现对  Regulate 表达式的解析和计算
//==============================================================


using System;
using System.Collections;
using System.Text;

using System.Data.SqlClient;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO.MakingData;

namespace SELSARO.U8.Budget.Rules.Calc
{
    /// <summary>
    /// 实现对  Regulate 表达式的解析和计算
    /// </summary>
    public class RegulateCalculator : Calculator
    {
        


        /// <summary>
        /// Recomputes budget values from a set of regulate bills: it loads the stored budget rows
        /// for the bills' version, merges them into the bill rows and evaluates the formulas that
        /// apply to them. Calc is the entry point; it fills this field and mVersionCode, and
        /// ParseCalc and the per-group helpers read both, so they rely on Calc running first.
        /// ParseCalc computes groups that are not the left side of any relation first, then the
        /// left-side groups, calling CalcTarget(0) and CalcTarget(1) between stages. Each formula
        /// is expanded into one CalcItem per period, built from the group's input forms or, when it
        /// has none, from the formula itself.
        /// </summary>
        private ArrayList mCurItemTargetGroupList;

        /// <summary>
        /// Version code taken from the first bill in Calc; it is used for every form lookup, the
        /// data query and each CalcItem built here.
        /// </summary>
        private string mVersionCode;

        public RegulateCalculator(LoginData objLogin, TransactionWrapper objTrans): base(objLogin,objTrans)
        {

        }
        

        
        /// <summary>
        /// Flattens every bill's child rows into one collection, fetches stored rows for their
        /// item-target groups, merges and recalculates, and returns the changed rows followed by
        /// the target-type rows collected on the way.
        /// </summary>
        public RegulatebillsCollection Calc(RegulatebillCollection objs)
        {

            RegulatebillsCollection objAll = new RegulatebillsCollection();
            RegulatebillsCollection objAllTarget = new RegulatebillsCollection();


            // Every child row goes into objAll; rows whose target type is Target are also kept in
            // objAllTarget so they can be appended to the result after recalculation.
            foreach (Regulatebill one in objs)
            {
                foreach (Regulatebills two in one.Bills)
                {
                    //2007.6.1  单点修正表的期末余额标志为7
                    if (BudgetTarget.GetTargetType(two.TargetCode) == BGEnum.TargetType.Target)
                        objAllTarget.Add(two);
                    objAll.Add(two);
                }
            }



            mCurItemTargetGroupList = GetConvertTool().GetItemTargetGroupList(objAll);

            // The left list holds the groups among the current ones that appear on the left of a
            // relation, and the right list holds what those relations reference, so rows they
            // depend on can be loaded as well.
            ArrayList leftlist1 = GetCalcRelationParse().GetLeftList1(mCurItemTargetGroupList);
            ArrayList rightlist = GetCalcRelationParse().GetRightList(leftlist1);

            StringBuilder sb1 = new StringBuilder();
            foreach (string p in rightlist)
            {
                // Builds a comma-separated list of quoted values for the SQL IN clause, for
                // example a then b gives 'a','b' once the trailing comma is dropped below.
                sb1.Append("'" + QuoteSql(p) + "',");
            }
            if (sb1.Length > 0)
            {
                sb1.Remove(sb1.Length - 1, 1);
            }


            StringBuilder sb = new StringBuilder();
            foreach (string curItemTargetGroup in mCurItemTargetGroupList)
            {
                // Skips a group already present in the list, so each group appears in the IN
                // clause once.
                if (sb.ToString().IndexOf("'" + QuoteSql(curItemTargetGroup) + "',") < 0)
                    sb.Append("'" + QuoteSql(curItemTargetGroup) + "',");
            }
            sb.Remove(sb.Length - 1, 1);
            mVersionCode = objs[0].VersionCode;
            string strSql;
            // With right-side references, the query also pulls rows whose item code starts with a
            // referenced item and whose target code shares its last three characters; otherwise
            // only rows of the bill groups themselves are read. Both match cItemCode plus '#' plus
            // the last three characters of the target code against the list, within the same
            // version.
            if (sb1.Length > 0)
            {
                strSql = "	select distinct a.* from bg_formbgdatas a ,(select * from bg_budgetformulaparse where cItem+'#'+right(cTarget,3) in (" +
                        sb1.ToString() + ")) b where ((a.cItemCode like b.cItem+'%' and right(a.cTargetCode,3) = right(b.cTarget,3)) or a.cItemCode+'#'+right(a.cTargetCode,3) in (" +
                        sb.ToString() + ") )  and a.cVersionCode='" + QuoteSql(mVersionCode) + "'";
            }
            else
            {

                strSql = "	select * from bg_formbgdatas where cItemCode+'#'+right(cTargetCode,3) in (" +
                        sb.ToString() + ")  and cVersionCode='" + QuoteSql(mVersionCode) + "'";
            }

            MakingServiceAccess makingServiceAccess = new MakingServiceAccess(GetLoginData(), Transaction);
			BudgetData objData = makingServiceAccess.GetBudgetData(strSql);

            // The fetched rows are merged into objAll before ParseCalc, so formulas see both the
            // bill rows and the stored values they depend on.
            GetDataConvert().MergerBudgetData(objAll, objData);

            RegulatebillsCollection child = ParseCalc(objAll);
            child.Add(objAllTarget);
            return child;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a SQL string literal, for example
        /// O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs the calculation over the merged rows and returns only rows whose value changed,
        /// each filled with its input form code and, when a coordinate box is found, its column and
        /// row for the row's period.
        /// </summary>
        private RegulatebillsCollection ParseCalc(RegulatebillsCollection billChilds)
        {
            //init 
            Init(mVersionCode, billChilds);
            // left 

            ItemRelationCollection cc = GetCalcRelationParse().GetLeftRelations();



            // Keyed by the left item-target group of each relation; Hashtable.Add throws if two
            // relations share the same left group.
            Hashtable leftHash = new Hashtable();

            foreach (ItemRelation cur in cc)
            {
                leftHash.Add(ConvertBase.GetItemTargetGroup(cur.LeftItemCode, cur.LeftGroupCode), cur);
            }


            // Groups that are not the left side of any relation are computed first, so values they
            // produce are in place before the relation groups below are evaluated.
            foreach (string curItemTargetGroup in mCurItemTargetGroupList)
            {
                if (!leftHash.Contains(curItemTargetGroup))
                {
                    string str1, str2;
                    ConvertBase.SplitItemTargetGroup(curItemTargetGroup, out str1, out str2);
                    CalcItemTarget(str1, str2);
                }
            }
            CalcTarget(0);
            CalcTarget(1);

            foreach (ItemRelation cur in cc)
            {
                CalcItemTarget(cur.LeftItemCode, cur.LeftGroupCode);
            }

            RegulatebillsCollection child = GetRegulateBillChilds();
            ArrayList listRemove = new ArrayList();
            foreach (Regulatebills one in child)
            {
                // A row whose new value equals its old value is not part of the result; its RBId
                // is gathered here and removed after the loop rather than during it, so the
                // collection is not changed while it is enumerated.
                if (one.DNewValue == one.DOldValue)
                {
                    listRemove.Add(one.RBId);
                    continue;
                }
                FormCoordinateConstitute box = GetFormCoordinateConstitute(one, "", mVersionCode);

                one.FormCode = GetInputFormCode(one.ItemCode, BudgetTarget.GetTargetGroupCode(one.TargetCode));

                // Without a coordinate box the row keeps its existing Col and Row; otherwise they
                // come from the coordinates of the row's own period.
                if (box != null)
                {
                    one.Col = box.PeriodCoordinates[one.Period].Col;
                    one.Row = box.PeriodCoordinates[one.Period].Row;
                }
            }

            foreach (string strKey in listRemove)
            {
                child.Remove(strKey);
            }

            return child;
        }



        /// <summary>
        /// Applies every formula of one item-target group, then runs CalcTarget(0) and
        /// CalcTarget(1) so target values reflect the new results before the next group is
        /// processed.
        /// </summary>
        private void CalcItemTarget(string itemCode, string targetGroupCode)
        {

            BGEnum.PeriodType curperiodType = GetPeriodType(itemCode, targetGroupCode);

            FormConstituteCollection forms = GetFormConstitute(itemCode, targetGroupCode, "", mVersionCode);


            //公式和指标主键一样，并且计算标志为: 指标的计算方式为内置公式
            foreach (BudgetFormula formula in GetFormulasByItemTargetGroup(itemCode, targetGroupCode))
            {
                // When the group has no input forms, null or empty alike, only detail formulas are
                // evaluated and the others are skipped.
                if (forms == null)
                {
                    if (formula.IsDetailFormula)
                        CalcDetailFormula(formula, curperiodType);
                }
                else if (forms.Count == 0)
                {
                    if (formula.IsDetailFormula)
                        CalcDetailFormula(formula, curperiodType);
                }
                else
                {
                    // With forms present, the formula is evaluated once for each form SelectForms
                    // picks for it, taking item, target and calibers from that form.
                    FormConstituteCollection selectForms = SelectForms(forms, formula);

                    foreach (FormConstitute form in selectForms)
                    {
                        CalcNotDetailFormula(formula, form, curperiodType);
                    }
                }

            }



            CalcTarget(0);
            CalcTarget(1);
        }

        /// <summary>
        /// Expands one formula against one form by period type: a formula period of 0 means every
        /// period, months 1 to 12 or seasons 1 to 4, while any other value computes only that
        /// period; Year and NotPeriod always use period 1, and other period types produce nothing.
        /// </summary>
        private void CalcNotDetailFormula(BudgetFormula formula, FormConstitute form, BGEnum.PeriodType periodType)
        {
            CalcItem calcitem;

            switch (periodType)
            {
                case BGEnum.PeriodType.Month:
                    {
                        if (formula.Period == 0)
                        {
                            for (int j = 1; j <= 12; j++)
                            {
                                calcitem = ConvertFormToCalcItem(form, periodType, j);
                                calcitem.Expr = formula.Expr;
                                calcitem.CalcNewValue(this);
                            }
                        }
                        else
                        {
                            calcitem = ConvertFormToCalcItem(form, periodType, formula.Period);
                            calcitem.Expr = formula.Expr;
                            calcitem.CalcNewValue(this);
                        }
                    }
                    break;
                case BGEnum.PeriodType.Season:
                    {
                        if (formula.Period == 0)
                        {
                            for (int j = 1; j <= 4; j++)
                            {
                                calcitem = ConvertFormToCalcItem(form, periodType, j);
                                calcitem.Expr = formula.Expr;
                                calcitem.CalcNewValue(this);
                            }
                        }
                        else
                        {
                            calcitem = ConvertFormToCalcItem(form, periodType, formula.Period);
                            calcitem.Expr = formula.Expr;
                            calcitem.CalcNewValue(this);
                        }
                    }
                    break;
                case BGEnum.PeriodType.Year:
                    calcitem = ConvertFormToCalcItem(form, periodType, 1);
                    calcitem.Expr = formula.Expr;
                    calcitem.CalcNewValue(this);
                    break;
                case BGEnum.PeriodType.NotPeriod:
                    calcitem = ConvertFormToCalcItem(form, periodType, 1);
                    calcitem.Expr = formula.Expr;
                    calcitem.CalcNewValue(this);
                    break;
            }
        }
        /// <summary>
        /// Copies the form's first three calibers into the three caliber slots in order; a form
        /// with one caliber fills only slot 1 and leaves slots 2 and 3 unset, and calibers beyond
        /// the third are not used.
        /// </summary>
        private CalcItem ConvertFormToCalcItem(FormConstitute form, BGEnum.PeriodType periodType, int period)
        {
            CalcItem calcitem = new CalcItem();
            calcitem.VersionCode = mVersionCode;
            calcitem.ItemCode = form.ItemCode;
            calcitem.TargetCode = form.TargetCode;
            calcitem.PeriodType = periodType;
            calcitem.Period = period;
            if (form.Calibers.Count > 0)
            {
                calcitem.CaliberKey1 = form.Calibers[0].CaliberKey;
                calcitem.CaliberCode1 = form.Calibers[0].CaliberCode;
            }
            if (form.Calibers.Count > 1)
            {
                calcitem.CaliberKey2 = form.Calibers[1].CaliberKey;
                calcitem.CaliberCode2 = form.Calibers[1].CaliberCode;
            }
            if (form.Calibers.Count > 2)
            {
                calcitem.CaliberKey3 = form.Calibers[2].CaliberKey;
                calcitem.CaliberCode3 = form.Calibers[2].CaliberCode;
            }
            calcitem.AccountID = GetLoginData().AccountID;
            calcitem.YearID = GetLoginData().YearID;
            return calcitem;
        }
        /// <summary>
        /// Same period expansion as CalcNotDetailFormula, but every value, calibers and expression
        /// included, comes from the formula itself rather than from a form.
        /// </summary>
        private void CalcDetailFormula(BudgetFormula formula, BGEnum.PeriodType periodType)
        {
            CalcItem calcitem;

            switch (periodType)
            {
                case BGEnum.PeriodType.Month:
                    {
                        if (formula.Period == 0)
                        {
                            for (int j = 1; j <= 12; j++)
                            {
                                calcitem = ConvertFormulaToCalcItem(formula, periodType, j);
                                calcitem.CalcNewValue(this);
                            }
                        }
                        else
                        {
                            calcitem = ConvertFormulaToCalcItem(formula, periodType, formula.Period);
                            calcitem.CalcNewValue(this);
                        }
                    }
                    break;
                case BGEnum.PeriodType.Season:
                    {
                        if (formula.Period == 0)
                        {
                            for (int j = 1; j <= 4; j++)
                            {
                                calcitem = ConvertFormulaToCalcItem(formula, periodType, j);
                                calcitem.CalcNewValue(this);
                            }
                        }
                        else
                        {
                            calcitem = ConvertFormulaToCalcItem(formula, periodType, formula.Period);
                            calcitem.CalcNewValue(this);
                        }
                    }
                    break;
                case BGEnum.PeriodType.Year:
                    calcitem = ConvertFormulaToCalcItem(formula, periodType, 1);
                    calcitem.CalcNewValue(this);
                    break;
                case BGEnum.PeriodType.NotPeriod:
                    calcitem = ConvertFormulaToCalcItem(formula, periodType, 1);
                    calcitem.CalcNewValue(this);
                    break;
            }
        }
        /// <summary>
        /// Builds a CalcItem from the formula's own item, target, three calibers and expression,
        /// adding the version from the field and the account and year from the login data.
        /// </summary>
        private CalcItem ConvertFormulaToCalcItem(BudgetFormula formula, BGEnum.PeriodType periodType, int period)
        {
            CalcItem calcitem = new CalcItem();
            calcitem.VersionCode = mVersionCode;
            calcitem.ItemCode = formula.ItemCode;
            calcitem.TargetCode = formula.TargetCode;
            calcitem.PeriodType = periodType;
            calcitem.Period = period;
            calcitem.CaliberKey1 = formula.CaliberKey1;
            calcitem.CaliberCode1 = formula.CaliberCode1;
            calcitem.CaliberKey2 = formula.CaliberKey2;
            calcitem.CaliberCode2 = formula.CaliberCode2;
            calcitem.CaliberKey3 = formula.CaliberKey3;
            calcitem.CaliberCode3 = formula.CaliberCode3;
            calcitem.AccountID = GetLoginData().AccountID;
            calcitem.YearID = GetLoginData().YearID;
            calcitem.Expr = formula.Expr;
            return calcitem;
        }
    }
}
