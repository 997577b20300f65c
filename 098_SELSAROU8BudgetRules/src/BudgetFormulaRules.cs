/*
 * Keeps each item's budget formulas and the item/target-group dependency relations derived from
 * them. Update runs in one transaction. It expands the submitted formulas into left-to-right
 * relations and merges them with the stored relations of other formulas. It checks the new
 * relations for cycles and reorders the set so referenced relations come first. It then saves
 * relations and formulas, and re-parses each saved formula into per-function parse rows.
 * GetFormRelation maps the stored relations onto input-form pairs, with form codes looked up once
 * and cached.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using UFIDA.U8.Framework.Expr;
using System.Collections;
using SELSARO.U8.Budget.Rules.Calc;

namespace SELSARO.U8.Budget.Rules
{
    public class BudgetFormulaRules : RulesBase
    {
        #region 初始化相关内容
        /// <summary>
        /// Column names of the DataTable built by GetFormRelation.
        /// </summary>
        public const string cLeftFormCode_Field = "cLeftFormCode";
        public const string cRightFormCode_Field = "cRightFormCode";
        public BudgetFormulaRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        { 
        }

        /// <summary>
        /// Created lazily by GetAccess and bound to the Transaction passed to the constructor, so
        /// every call shares that transaction.
        /// </summary>
        private BudgetFormulaAccess mAccess;

        private BudgetFormulaAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new BudgetFormulaAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }
        #endregion

        /// <summary>
        /// Removes the relations whose left item is itemCode, then the item's formulas. Both run in
        /// one transaction; any failure rolls back both and rethrows, and the transaction is always
        /// closed.
        /// </summary>
        public void DeleteByItemCode(string itemCode)
        {
            Transaction.Open();
            try
            {
                Transaction.Begin();
                new ItemRelationAccess(GetLoginData(), Transaction).DeleteByLeftItemCode(itemCode);
                GetAccess().DeleteByItemCode(itemCode);
                Transaction.Commit();
            }
            catch (Exception ex)
            {
                Transaction.RollBack();
                throw ex;
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// Relations are built and checked before anything is written, so an AppException from
        /// cycle or parse checks rolls back every step below.
        /// </summary>
        public void Update(string itemCode, BudgetFormulaCollection objs)
        {
            Transaction.Open();
            try
            {
                Transaction.Begin();
                //将公式展开成项目-指标之间的关系
                ItemRelationCollection curRelations; 
                // curRelations holds only the relations expanded from objs; relations also carries
                // the stored relations of other formulas that those formulas did not replace.
                ItemRelationCollection relations = GetItemRelations(objs, out curRelations);
                // Only newly expanded relations are walked for cycles; the merged set serves as
                // the graph they are walked through.
                if (curRelations.Count > 0)
                {
                    CheckItemRelation(curRelations, relations);
                }
                // Passed by ref because the sort replaces the collection with a new, reordered
                // one.
                SortCalcRelations(ref relations);
                new ItemRelationAccess(GetLoginData(), Transaction).Update(relations);
                GetAccess().Update(itemCode, objs);
                // Reloads the formulas just saved; Parse keys each parse collection by the
                // reloaded formula's PKID.
                objs = GetAccess().GetBudgetFormulasByItemCode(itemCode);
                foreach (BudgetFormula obj in objs)
                {
                    Parse(obj);
                }
                // Parse rows are written only after every formula has parsed, so a duplicate
                // caliber key in any formula aborts before any parse row is stored.
                BudgetFormulaParseAccess access = new BudgetFormulaParseAccess(GetLoginData(), Transaction);
                foreach (BudgetFormula obj in objs)
                {
                    access.Update(obj.BudgetFormulaParses);
                }
                new ItemRelationAccess(GetLoginData(), Transaction).ClearErrorRelation();
                         
                Transaction.Commit();
            }
            catch (Exception ex)
            {
                Transaction.RollBack();
                throw ex;
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// Built on first use from the login's expression object and reused by GetItemRelations and
        /// Parse.
        /// </summary>
        private ExpressionParse mExprParse;
        private ExpressionParse GetExprParse()
        {
            if (mExprParse == null)
            {
                mExprParse = new ExpressionParse(GetLoginData().GetExpr());
            }
            return mExprParse;
        }

        /// <summary>
        /// 获取项目-指标关系数组
        /// </summary>
        /// <param name="formulas">公式集合</param>
        /// <param name="curRelations">当前公式展开的关系</param>
        /// <returns>项目-指标关系数组</returns>
        private ItemRelationCollection GetItemRelations(BudgetFormulaCollection formulas, out ItemRelationCollection curRelations)
        {
            // Keys in htRelations (relation.GetKey) drop duplicates, and order grows only when a
            // relation is added, so orders run 0..n-1 without gaps.
            ItemRelationCollection retRelations = new ItemRelationCollection();
            int order = 0;
            curRelations = new ItemRelationCollection();
            Hashtable htRelations = new Hashtable();
            ItemRelationAccess relationAccess = new ItemRelationAccess(GetLoginData(), Transaction);
            // All stored relations. Those belonging to the submitted formulas are removed in the
            // loop so the fresh expansion replaces them.
            ItemRelationCollection allRelations = relationAccess.GetItemRelations();
            ItemRelation relation;
            foreach (BudgetFormula formula in formulas)
            {
                allRelations.Remove(formula.ItemCode, BudgetTarget.GetTargetGroupCode(formula.TargetCode));
                // Each entry is a string[] with the referenced item code at [0] and target code at
                // [1]. For example, formula A on a group-G target referencing B and C yields
                // A/G→B/group and A/G→C/group.
                ArrayList itemTargets = GetExprParse().GetItemTargetListByExpression(formula.Expr, true);
                foreach (string[] itemTarget in itemTargets)
                {
                    relation = new ItemRelation();
                    relation.Order = order;
                    relation.LeftItemCode = formula.ItemCode;
                    relation.LeftGroupCode = BudgetTarget.GetTargetGroupCode(formula.TargetCode);
                    relation.RightItemCode = itemTarget[0];
                    relation.RightGroupCode = BudgetTarget.GetTargetGroupCode(itemTarget[1]);
                    // A formula referring to its own item and target group is rejected at once.
                    if (relation.LeftItemCode == relation.RightItemCode && relation.LeftGroupCode == relation.RightGroupCode)
                    {
                        throw new AppException("项目:" + relation.LeftItemCode + "指标组:" + relation.LeftGroupCode + "出现循环定义", 9999);
                    }
                    if ((formula.ItemCode == itemTarget[0]) && (formula.TargetCode.Substring(2, 1) != itemTarget[1].Substring(2, 1)) && (relation.LeftGroupCode == relation.RightGroupCode))//科目与项目公式中出现同一目标组的不同维度
                    {
                        AppException appException = new AppException("BudgetFormula.002", new string[0]);
                        throw appException;
                    }
                    if (!htRelations.Contains(relation.GetKey()))
                    {
                        curRelations.Add(relation);
                        retRelations.Add(relation);
                        htRelations.Add(relation.GetKey(), relation);
                        order++;
                    }
                }
            }
            // Remaining stored relations are copied in after the new ones, continuing the order
            // count. They go only into retRelations, not curRelations, so they are not
            // cycle-checked as starting points.
            foreach (ItemRelation objR in allRelations)
            {
                relation = new ItemRelation();
                relation.Order = order;
                relation.LeftItemCode = objR.LeftItemCode;
                relation.LeftGroupCode = objR.LeftGroupCode;
                relation.RightItemCode = objR.RightItemCode;
                relation.RightGroupCode = objR.RightGroupCode;
                if (!htRelations.Contains(relation.GetKey()))
                {
                    retRelations.Add(relation);
                    htRelations.Add(relation.GetKey(), relation);
                    order++;
                }
            }
            return retRelations;
        }

        /// <summary>
        /// Public entry to the private sort, which replaces objs locally; the caller's reference
        /// stays unchanged.
        /// </summary>
        public void TestSortCalcRelations(ItemRelationCollection objs)
        {
            SortCalcRelations(ref objs);
        }

        private void SortCalcRelations(ref ItemRelationCollection itemRelations)
        {
            // Snapshot of the values, taken before the collection is replaced.
            ArrayList lst = new ArrayList(itemRelations.Values);//未排序的集合
            itemRelations = new ItemRelationCollection();//排序后的集合
            SortCalcRelations(itemRelations, lst);
        }



        /// <summary>
        /// Takes the head of lst and emits it only when IsChild finds no pending dependency;
        /// otherwise it moves the head to the tail. Example: lst [A→B, B→C]. A→B waits because B→C
        /// is pending, B→C is emitted with order 0, then A→B with order 1.
        /// </summary>
        private void SortCalcRelations(ItemRelationCollection retRelations, ArrayList lst)
        {
            int order = 0;
            while (lst.Count > 0)
            {
                ItemRelation objCurrent = (ItemRelation)lst[0];
                if (IsChild(objCurrent, lst))
                {
                    objCurrent.Order = order;
                    retRelations.Add(objCurrent);
                    lst.Remove(objCurrent);
                    order++;
                }
                else
                {
                    lst.Remove(objCurrent);
                    lst.Add(objCurrent);
                }
            }
        }

        /// <summary>
        /// Collects every pending relation sharing this relation's left item and group. It returns
        /// false if any pending relation's left side matches one of their right sides. Item codes
        /// match by prefix (IndexOf == 0), so right item "01" matches left item "0101" in the same
        /// group.
        /// </summary>
        private bool IsChild(ItemRelation itemRelation, ArrayList lst)
        {
            ArrayList childRelations = new ArrayList();
            foreach (Object relation in lst)
            {
                ItemRelation entity = (ItemRelation)relation;
                if (entity.LeftItemCode == itemRelation.LeftItemCode && entity.LeftGroupCode == itemRelation.LeftGroupCode)
                {
                    childRelations.Add(entity);
                }
            }
            foreach (ItemRelation rightR in childRelations)
            {
                foreach (Object relation in lst)
                {
                    ItemRelation entity = (ItemRelation)relation;
                    if (entity.LeftItemCode.IndexOf(rightR.RightItemCode) == 0 && entity.LeftGroupCode == rightR.RightGroupCode)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Splits the formula expression into function calls and turns each into a
        /// BudgetFormulaParse numbered by its position. SplitExpr parts 1 to 13 fill the fields;
        /// part 0 is not stored.
        /// </summary>
        private void Parse(BudgetFormula formula)
        {
            ArrayList exprFuncs = GetExprParse().GetFuncList(formula.Expr, true);
            BudgetFormulaParseCollection formulaParses = new BudgetFormulaParseCollection(formula.PKID);
            int i = 0;
            foreach (String exprFunc in exprFuncs)
            {
                String[] strs = GetExprParse().SplitExpr(exprFunc);
                BudgetFormulaParse BudgetFormulaParse = new BudgetFormulaParse();
                BudgetFormulaParse.Index = i;
                BudgetFormulaParse.Expr = exprFunc;
                BudgetFormulaParse.Version = strs[1].Trim();
                BudgetFormulaParse.Item = strs[2].Trim();
                BudgetFormulaParse.Target = strs[3].Trim();
                BudgetFormulaParse.PeriodType = strs[4].Trim();
                BudgetFormulaParse.Period = strs[5].Trim();
                BudgetFormulaParse.CaliberKey1 = strs[6].Trim();
                BudgetFormulaParse.CaliberCode1 = strs[7].Trim();
                BudgetFormulaParse.CaliberKey2 = strs[8].Trim();
                BudgetFormulaParse.CaliberCode2 = strs[9].Trim();
                BudgetFormulaParse.CaliberKey3 = strs[10].Trim();
                BudgetFormulaParse.CaliberCode3 = strs[11].Trim();
                // Any two of the three caliber keys may not be equal unless the shared key is
                // blank or the two-quote literal. Keys "x","x","" throw here, while "","","" pass
                // all three checks.
                if (BudgetFormulaParse.CaliberKey1 == BudgetFormulaParse.CaliberKey2 && BudgetFormulaParse.CaliberKey1 != "" && BudgetFormulaParse.CaliberKey1 != "\"\"")
                {
                    throw new AppException("函数表达式：" + exprFunc + " 中的口径类型重复", 9999);
                }
                if (BudgetFormulaParse.CaliberKey1 == BudgetFormulaParse.CaliberKey3 && BudgetFormulaParse.CaliberKey1 != "" && BudgetFormulaParse.CaliberKey1 != "\"\"")
                {
                    throw new AppException("函数表达式：" + exprFunc + " 中的口径类型重复", 9999);
                }
                if (BudgetFormulaParse.CaliberKey2 == BudgetFormulaParse.CaliberKey3 && BudgetFormulaParse.CaliberKey2 != "" && BudgetFormulaParse.CaliberKey2 != "\"\"")
                {
                    throw new AppException("函数表达式：" + exprFunc + " 中的口径类型重复", 9999);
                }
                BudgetFormulaParse.Account = strs[12].Trim();
                BudgetFormulaParse.Year = strs[13].Trim();

                formulaParses.Add(BudgetFormulaParse);
                i++;
            }
            formula.BudgetFormulaParses = formulaParses;
        }





        public void TestCheckItemRelation(ItemRelationCollection checks, ItemRelationCollection objs)
        {
            CheckItemRelation(checks, objs);
        }

        /// <summary>
        /// Each new relation is walked separately, starting from itself.
        /// </summary>
        private void CheckItemRelation(ItemRelationCollection checkRelations, ItemRelationCollection itemRelations)
        {
            foreach (ItemRelation checkRelation in checkRelations)
            {
                CheckItemRelation(checkRelation, checkRelation, itemRelations);
            }
        }

        /// <summary>
        /// Walks forward from itemRelation through every relation whose left side prefix-matches
        /// its right side. It throws BudgetFormula.003 when the walk reaches checkRelation's left
        /// item and group. Example: new A→B with stored B→A; from A→B it finds B→A, whose right
        /// side A equals the check's left side, so it throws.
        /// </summary>
        private void CheckItemRelation(ItemRelation checkRelation, ItemRelation itemRelation, ItemRelationCollection itemRelations)
        {
            if (checkRelation.LeftItemCode.IndexOf(itemRelation.RightItemCode) ==0 && checkRelation.LeftGroupCode == itemRelation.RightGroupCode)
            {
                throw new AppException("BudgetFormula.003", new string[] { checkRelation.LeftItemCode, checkRelation.LeftGroupCode });
            }
            foreach (ItemRelation relation in itemRelations)
            {
                if (relation.LeftItemCode.IndexOf(itemRelation.RightItemCode)==0 && relation.LeftGroupCode == itemRelation.RightGroupCode)
                {
                    if (checkRelation.LeftItemCode.IndexOf(relation.RightItemCode) == 0 && checkRelation.LeftGroupCode == relation.RightGroupCode)
                    {
                        throw new AppException("BudgetFormula.003", new string[] { checkRelation.LeftItemCode, checkRelation.LeftGroupCode });
                    }
                    // Recurses with the found relation as the new current step, keeping the
                    // original checkRelation as the target.
                    CheckItemRelation(checkRelation, relation, itemRelations);
                }
            }
        }

        /// <summary>
        /// Both getters pass straight to the access layer without opening or beginning the
        /// transaction.
        /// </summary>
        public SELSARO.U8.Budget.BO.BudgetFormulaCollection GetBudgetFormulas()
        {
            return GetAccess().GetBudgetFormulas();
        }

        public SELSARO.U8.Budget.BO.BudgetFormulaCollection GetBudgetFormulasByItemCode(string itemCode)
        {
            return GetAccess().GetBudgetFormulasByItemCode(itemCode);
        }
        private Hashtable mFormCodes;
        /// <summary>
        /// Caches form codes under the key from ConvertBase.GetItemTargetGroup. A null or empty
        /// lookup returns "" and is not cached, so that pair is queried again on every call.
        /// </summary>
        private string GetFormCode(string itemCode, string targetGroupCode)
        {
            if (mFormCodes == null)
            {
                mFormCodes = new Hashtable();
            }
            string temp = ConvertBase.GetItemTargetGroup(itemCode, targetGroupCode);
            if (mFormCodes.Contains(temp))
            {
                return mFormCodes[temp].ToString();
            }
            string formCode = new FormAccess(GetLoginData(), Transaction).GetInputFormCode(itemCode, targetGroupCode);
            if (formCode == null) return "";
            if (formCode == "") return "";
            mFormCodes.Add(temp, formCode);
            return formCode;
        }

        /// <summary>
        /// Each stored relation becomes one row per distinct pair of different, non-empty form
        /// codes. The referenced (right) side's form goes into cLeftFormCode. Example: A/G→B/H with
        /// forms F1 and F2 gives cLeftFormCode=F2, cRightFormCode=F1.
        /// </summary>
        public DataTable GetFormRelation()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(cLeftFormCode_Field);
            dt.Columns.Add(cRightFormCode_Field);

            ItemRelationCollection relations = new ItemRelationAccess(GetLoginData(), Transaction).GetItemRelations();
            String strKey;
            ArrayList lstRelat = new ArrayList();
            foreach (ItemRelation objR in relations)
            {
                string leftCode=GetFormCode(objR.LeftItemCode, objR.LeftGroupCode);
                string rightCode=GetFormCode(objR.RightItemCode, objR.RightGroupCode);

                if (leftCode != "" && rightCode != ""  && leftCode != rightCode)
                {
                    // Apostrophe-joined key used only to skip pairs already added.
                    strKey = leftCode + "'" + rightCode;

                    if (lstRelat.IndexOf(strKey) < 0)
                    {
                        lstRelat.Add(strKey);

                        DataRow dr = dt.NewRow();

                        dr[cLeftFormCode_Field] = rightCode;

                        dr[cRightFormCode_Field] = leftCode;

                        dt.Rows.Add(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes straight through to the access layer's GetOnlyBudgetFormulas.
        /// </summary>
        public BudgetFormulaCollection GetOnlyBudgetFormulas()
        {
            return GetAccess().GetOnlyBudgetFormulas();
        }
    }
}
