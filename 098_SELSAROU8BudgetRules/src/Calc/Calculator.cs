/*
 * Wraps a calculation tree built from budget data, budget text or adjustment bills, and answers
 * value lookups against it by turning item, target, caliber and period codes into tree parameters.
 * An Init overload must run before GetValue, GetTextValue, CalcTarget or SetIsPeriodValid, because
 * they use the tree directly; GetBudgetData converts the tree back and then drops it. Converters,
 * form access and parsers are created on first use and reused, all from one login and transaction.
 * Hashtables keep form constitutes, input form codes and period types per key, and formula
 * matching decides whether a data row is driven by a formula.
 */
using System;
using System.Collections;

using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.BO.MakingData;
using UFIDA.U8.Framework.Expr;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Rules.Calc
{
    /// <summary>
    /// 计算器，封装底层详细的计算树结构，提供计算时的取数接口
    /// </summary>
    public class Calculator : RulesBase
    {
        /// <summary>
        /// A second calculator built on first request by GetFactCalculator over the same login and
        /// transaction; it has its own tree and its own tables, separate from this instance.
        /// </summary>
        private Calculator mFactCalculator;
        private CalcTree mCalcTree;
        private ConvertBase mConvertTool;
        private DataConvert mDataConvert;
        private ParmConvert mParmConvert;
        private FormAccess mFormAccess;
        /// <summary>
        /// Form constitute collections keyed by the input-form-code, organ and version key from
        /// ConvertBase; filled on demand by GetFormConstitute.
        /// </summary>
        private Hashtable mFormConstitutes;
        /// <summary>
        /// Coordinate constitute collections under the same form/organ/version key, filled by
        /// GetFormCoordinateConstitutes.
        /// </summary>
        private Hashtable mCoordinateConstitutes;
        /// <summary>
        /// Single coordinate constitutes keyed by each entry's own key, so loading one item/target
        /// group once serves every bill of that group.
        /// </summary>
        private Hashtable mCoordinateConstitute;
        /// <summary>
        /// mItemTargetGroups and mInputFormCodes use the same item/target-group key and are created
        /// together by whichever of GetPeriodType or GetInputFormCode runs first.
        /// </summary>
        private Hashtable mItemTargetGroups;
        private Hashtable mInputFormCodes;
        private BudgetFormulaCollection mFormulas;
        private Hashtable mBudgetDataCellReadOnly;
        private ExpressionParse mExprParse;
        private CalcRelationParse mCalcRelationParse;
        /// <summary>
        /// Repeated calls return the same instance; it starts with no tree, so it needs its own
        /// Init before any lookup.
        /// </summary>
        public Calculator GetFactCalculator()
        {
            if (mFactCalculator == null)
            {
                mFactCalculator = new Calculator(GetLoginData(), Transaction);
            }
            return mFactCalculator;
        }
        
        /// <summary>
        /// Currency precision held as text; "-1" means not yet read, so a stored precision of -1
        /// would be read again on every call.
        /// </summary>
        private string mMoneyDigit = "-1";
        #region Calculator Create
        public Calculator(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }
        #endregion

        public CalcTree GetCalcTree()
        {
            return mCalcTree;
        }

         /// <summary>
         /// Builds the tree from full budget data and replaces any previous tree; lookups depend on
         /// this or another Init overload having run.
         /// </summary>
         public void Init(BudgetData data)
         {

            mCalcTree = this.GetDataConvert().ConvertBudgetDataToCalcTree(data);
            MemoryManager.FreeMemory();
         }

        /// <summary>
        /// 按指标值的期间范围取
        /// </summary>
        /// <param name="data"></param>
         /// <param name="beginPeriod"></param>
         /// <param name="endPeriod"></param>
        public void Init(BudgetData data, int beginPeriod, int endPeriod)
        {
            // The period bounds go to the converter together with the data, so the tree is built
            // with that range in view.
            mCalcTree = this.GetDataConvert().ConvertBudgetDataToCalcTree(data, beginPeriod, endPeriod);
            MemoryManager.FreeMemory();
        }
         /// <summary>
         /// Text variant of Init; its tree is the one GetTextValue reads.
         /// </summary>
         public void Init(BudgetDataText data)
         {
            mCalcTree = this.GetDataConvert().ConvertBudgetDataTextToCalcTree(data);
            MemoryManager.FreeMemory();
         }
         //变更审批中，用没有审批的一条链数据 修改链计算以后的值
         public void Init(string versionCode, RegulatebillsCollection billChilds)
         {
             // The tree is built from the version code and the bill lines instead of stored budget
             // data.
             mCalcTree = this.GetDataConvert().ConvertRegulateBillsToCalcTree(versionCode, billChilds);
             MemoryManager.FreeMemory();
         }
         /// <summary>
         /// Converts the tree back to budget data and then releases it, so this is a final step: a
         /// second call or any later lookup needs a fresh Init first.
         /// </summary>
         public BudgetData GetBudgetData()
         {
            BudgetData data = this.GetDataConvert().ConvertCalcTreeToBudgetData(mCalcTree);
            FreeCalcTree();
            return data;
         }

         /// <summary>
         /// Unlike GetBudgetData, leaves the tree in place so lookups can continue afterwards.
         /// </summary>
         public RegulatebillsCollection GetRegulateBillChilds()
         {
             return this.GetDataConvert().ConvertCalcTreeToRegulateBillChilds(mCalcTree);
         }

        public ConvertBase GetConvertTool()
        {
            if (mConvertTool == null)
            {
                mConvertTool = new ConvertBase(GetLoginData(), Transaction);
            }
            return mConvertTool;
        }

        /// <summary>
        /// DataConvert and ParmConvert are both built on the single ConvertBase from
        /// GetConvertTool, so they share that one instance.
        /// </summary>
        public DataConvert GetDataConvert()
        {
            if (mDataConvert == null)
            {
                mDataConvert = new DataConvert(GetConvertTool());
            }
            return mDataConvert;
        }

        private ParmConvert GetParmConvert()
        {
            if (mParmConvert == null)
            {
                mParmConvert = new ParmConvert(GetConvertTool());
            }
            return mParmConvert;
        }
        
        /// <summary>
        /// Converts the version, item, target, three caliber key/code pairs and the period into a
        /// parameter collection, asks the tree for the numeric value at index, then disposes the
        /// parameters before returning.
        /// </summary>
        public decimal GetValue(
            string versionCode, 
            string itemCode, 
            string targetCode, 
            string caliberKey1, 
            string caliberCode1, 
            string caliberKey2, 
            string caliberCode2,
            string caliberKey3,
            string caliberCode3,
            PeriodType periodType,
            int period,
            int index)
        {
            try
            {
            CalcParmCollection p = GetParmConvert().GetParms(versionCode, itemCode, targetCode, caliberKey1, caliberCode1, 
                caliberKey2, caliberCode2, caliberKey3, caliberCode3, periodType, period);

            decimal value = mCalcTree.GetValue(p, index);
            p.Dispose();
            p = null;

            return value;
        }
            catch (Exception e)
            {
                // A CalcException from the tree is replaced by one with a user message naming the
                // item and target and the code 9999; the inner message is not carried over. Any
                // other exception, such as a NullReferenceException when no tree was initialized,
                // is rethrown.
                if (e is CalcException)
                {
                    throw new CalcException("取项目(" + itemCode + ")指标(" + targetCode + ")的取数公式计算错误！\n请检查:公式左右口径类型是否一致；\n项目(" + itemCode + ")指标(" + targetCode + ")是否又设置了取数公式，公式计算链中所有口径类型是否一致；\n如果仍然计算错误，请清理垃圾数据后重新计算；\n如果您的问题没有解决，请联系产品支持人员寻求帮助！", 9999);
                }
                else
                    throw e;
            }
        }
        /// <summary>
        /// Same parameter path and error handling as GetValue, but reads the text value from the
        /// tree.
        /// </summary>
        public string  GetTextValue(
            string versionCode, 
            string itemCode, 
            string targetCode, 
            string caliberKey1, 
            string caliberCode1, 
            string caliberKey2, 
            string caliberCode2,
            string caliberKey3,
            string caliberCode3,
            PeriodType periodType,
            int period,
            int index)
        {
            try{
            CalcParmCollection p = GetParmConvert().GetParms(versionCode, itemCode, targetCode, caliberKey1, caliberCode1, caliberKey2, caliberCode2, caliberKey3, caliberCode3, periodType, period);
            string value = mCalcTree.GetTextValue(p, index);
            p.Dispose();
            p = null;
            return value;
        }
            catch (Exception e)
            {
                if (e is CalcException)
                {
                    throw new CalcException("取项目(" + itemCode + ")指标(" + targetCode + ")的取数公式计算错误！\n请检查:公式左右口径类型是否一致；\n项目(" + itemCode + ")指标(" + targetCode + ")是否又设置了取数公式，公式计算链中所有口径类型是否一致；\n如果仍然计算错误，请清理垃圾数据后重新计算；\n如果您的问题没有解决，请联系产品支持人员寻求帮助！", 9999);
                }
                else
                    throw e;
            }
        }                                    

        /// <summary>
        /// Runs the tree's calculation for the given index.
        /// </summary>
        public void CalcTarget(int index)
        {
            mCalcTree.CalcTarget(index);
        }

        /// <summary>
        /// Reads the option iYuanPrecision once through OptionDataAccess, converts it with
        /// Convert.ToInt16 and keeps it as text for later calls.
        /// </summary>
        public string GetMoneyDigit()
        {
            if (mMoneyDigit == "-1")
            {
                OptionDataAccess access = new OptionDataAccess(GetLoginData(), Transaction);
                int digit = Convert.ToInt16(access.GetOptionDatas()["iYuanPrecision"].Value);
                mMoneyDigit = digit.ToString();
            }
            return mMoneyDigit;
        }

        /// <summary>
        /// Rounds by formatting with the "n" pattern and parsing back. With precision 2, 1234.567
        /// formats as "1,234.57" in a culture using commas, and Convert.ToDecimal parses that back
        /// to 1234.57, because its number style accepts group separators.
        /// </summary>
        public decimal ConvertMoneyDigit(decimal v)
        {
            return Convert.ToDecimal(v.ToString("n" + GetMoneyDigit()));
        }

        #region GetFormConstitute and GetInputFormCode
        private FormAccess GetFormAccess()
        {
            if (mFormAccess == null)
                mFormAccess = new FormAccess(GetLoginData(), Transaction);
            return mFormAccess;
        }
        /// <summary>
        /// Resolves the input form code for the item and target group, then returns the constitutes
        /// for that form, organ and version, loading them through FormAccess only the first time a
        /// key is seen.
        /// </summary>
        public FormConstituteCollection GetFormConstitute(string itemCode, string targetGroupCode, string organCode, string versionCode)
        {
            string key = ConvertBase.GetFormCodeOrganVersionKey(GetInputFormCode(itemCode, targetGroupCode), organCode, versionCode);
            if (mFormConstitutes == null)
            {
                mFormConstitutes = new Hashtable();
            }
            if (!mFormConstitutes.Contains(key))
            {
                int timeMillis = Environment.TickCount;
                FormConstituteCollection forms = GetFormAccess().GetFormConstitute(
                    GetInputFormCode(itemCode, targetGroupCode), organCode, versionCode);
                mFormConstitutes.Add(key, forms);
                // TickCount is in milliseconds and the division truncates: 2500 ms gives 2 and is
                // logged, while 900 ms gives 0 and nothing is written.
                int timeSeconds = (Environment.TickCount - timeMillis) / 1000;
                if (timeSeconds >= 1)
                {
                    LogFile.WriteLog("取项目" + itemCode + "指标" + targetGroupCode + "的构成用时:" +
                                      timeSeconds.ToString() + "秒");
                }
            }
            return (FormConstituteCollection)mFormConstitutes[key];
        }

        /// <summary>
        /// Same per-key pattern as GetFormConstitute, but loads coordinate constitutes and does not
        /// time the load.
        /// </summary>
        public FormConstituteCollection GetFormCoordinateConstitutes(string itemCode, string targetGroupCode, string organCode, string versionCode)
        {
            string key = ConvertBase.GetFormCodeOrganVersionKey(GetInputFormCode(itemCode, targetGroupCode), organCode, versionCode);
            if (mCoordinateConstitutes == null)
            {
                mCoordinateConstitutes = new Hashtable();
            }
            if (!mCoordinateConstitutes.Contains(key))
            {
                FormConstituteCollection forms = GetFormAccess().GetCoordinateConstitute(GetInputFormCode(itemCode, targetGroupCode),
                     organCode, versionCode);
                mCoordinateConstitutes.Add(key, forms);
            }

            return (FormConstituteCollection)mCoordinateConstitutes[key];
        }

        /// <summary>
        /// Looks up the coordinate constitute matching a bill line by its period-less key. On a
        /// miss, loads every coordinate constitute for the bill's item and target group and indexes
        /// each one under its own key.
        /// </summary>
        public FormCoordinateConstitute GetFormCoordinateConstitute(Regulatebills billChild, string organCode, string versionCode)
        {
            if (mCoordinateConstitute == null)
            {
                mCoordinateConstitute = new Hashtable();
            }
            string key = GetDataConvert().GetRegulatebillsKeyForNotPeriod(billChild);

            if (mCoordinateConstitute.Contains(key))
            {
                return (FormCoordinateConstitute)mCoordinateConstitute[key];
            }
            else
            {
                FormConstituteCollection forms = GetFormCoordinateConstitutes(
                    billChild.ItemCode, BudgetTarget.GetTargetGroupCode(billChild.TargetCode),
                            organCode, versionCode);
                // When two entries give the same key, the first one enumerated is kept and later
                // ones are ignored.
                foreach (FormCoordinateConstitute coordinateForm in forms)
                {
                    string tempKey = GetDataConvert().GetFormCoordinateConstituteKey(coordinateForm);
                    if (!mCoordinateConstitute.Contains(tempKey))
                    {
                        mCoordinateConstitute.Add(tempKey, coordinateForm);
                    }
                }

                // Returns null when the group has no entry for the bill's key; such a miss walks
                // the group's collection again on the next call, although the collection itself
                // comes from the table.
                if (mCoordinateConstitute.Contains(key))
                {
                    return (FormCoordinateConstitute)mCoordinateConstitute[key];
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the period type for an item and target group, filling both shared tables on a
        /// miss.
        /// </summary>
        public PeriodType GetPeriodType(string itemCode, string targetGroupCode)
        {
            if (mItemTargetGroups == null)
            {
                mItemTargetGroups = new Hashtable();
                mInputFormCodes = new Hashtable();
            }
            string key = ConvertBase.GetItemTargetGroup(itemCode, targetGroupCode);

            if (mItemTargetGroups.Contains(key))
            {
                return ((ItemTargetGroup)mItemTargetGroups[key]).PeriodType;
            }
            else
            {
                ItemTargetGroupCollection itgCollection = new ItemTargetGroupCollection();
                ItemTargetGroup itg = new ItemTargetGroup();
                itg.ItemCode = itemCode;
                itg.TargetGroup = targetGroupCode;
                itgCollection.Add(itg);
                // The period type returned below is read from the collection entry after this
                // call; this method sets only the item and target group on it.
                Hashtable itHashtabe = GetFormAccess().GetInputFormCodes(itgCollection);
                mItemTargetGroups.Add(key, itgCollection[0]);
                // The form code is taken from the entry keyed item code, apostrophe, target group
                // code; if that entry is absent, ToString on null throws.
                mInputFormCodes.Add(key, itHashtabe[itemCode + "'" + targetGroupCode].ToString());
                return itgCollection[0].PeriodType;
            }
        }
        /// <summary>
        /// 传入的是指标组不是指标
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="targetGroupCode"></param>
        /// <returns></returns>
        public string GetInputFormCode(string itemCode, string targetGroupCode)
        {
            // The parameter is a target group code, not a target code. Both shared tables are
            // created here if GetPeriodType has not done so.
            if (mInputFormCodes == null)
            {
                mInputFormCodes = new Hashtable();
                mItemTargetGroups = new Hashtable();
            }
            string key = ConvertBase.GetItemTargetGroup(itemCode, targetGroupCode);
            if (mInputFormCodes.Contains(key))
            {
                return mInputFormCodes[key].ToString(); ;
            }
            else
            {
                {
                    ItemTargetGroupCollection itgCollection = new ItemTargetGroupCollection();
                    ItemTargetGroup itg = new ItemTargetGroup();
                    itg.ItemCode = itemCode;
                    itg.TargetGroup = targetGroupCode;
                    itgCollection.Add(itg);
                    Hashtable itHashtabe = GetFormAccess().GetInputFormCodes(itgCollection);
                    // A null or empty result returns "" and caches nothing, so the next call
                    // queries again.
                    if (itHashtabe == null)
                    {
                        return "";
                    }
                    else if (itHashtabe.Count == 0)
                        return "";
                     
                    mItemTargetGroups.Add(key, itgCollection[0]);

                    string tempFormCode = "";
                    // The first key enumerated decides the returned form code, and its value is
                    // stored under the item/target-group key.
                    foreach (string tempkey in itHashtabe.Keys)
                    {
                        if (tempFormCode == "")
                            tempFormCode = tempkey;
                        mInputFormCodes.Add(key, itHashtabe[tempkey].ToString());
                    }
                    return itHashtabe[tempFormCode].ToString();
                }
            }
        }
        #endregion

        #region GetFormula
        //比较表体构成和公式是否匹配
        protected bool CompareFormConstitute(FormConstitute form, BudgetFormula formula)
        {
            // A form matches a formula only when item and target are equal and every caliber of
            // the form passes CompareCaliber against all three formula slots; a form with no
            // calibers matches on item and target alone.
            if (form.ItemCode != formula.ItemCode)
            {
                return false;
            }
            if (form.TargetCode != formula.TargetCode)
            {
                return false;
            }
            // CompareCaliber returns true whenever the keys differ, so only the formula slot with
            // the same caliber key can reject a caliber.
            for (int i = 0; i < form.Calibers.Count; i++)
            {
                FormCaliber obj = form.Calibers[i];
                {
                    if (!CompareCaliber(obj, formula.CaliberKey1, formula.CaliberCode1) ||
                        !CompareCaliber(obj, formula.CaliberKey2, formula.CaliberCode2) ||
                        !CompareCaliber(obj, formula.CaliberKey3, formula.CaliberCode3))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        //单个口径比较
        protected bool CompareCaliber(FormCaliber obj, string caliberKey, string caliberCode)
        {
            // Decides whether a form's caliber satisfies one formula slot: a different key means
            // the slot does not constrain this caliber.
            if (obj.CaliberKey != caliberKey)
            {
                return true;
            }
            // An empty formula code acts as a wildcard for this key.
            if (caliberCode == "")
                return true;

            // For a sorted archive the formula code is a prefix: form code "0102" matches formula
            // code "01", but "0201" does not.
            if (GetConvertTool().GetCaliberOrder().CaliberArchives[obj.CaliberKey].IsSort)
            {
                if (obj.CaliberCode.IndexOf(caliberCode) == 0)
                    return true;
                else
                    return false;
                  
            }
            else if (GetConvertTool().GetCaliberOrder().CaliberArchives[obj.CaliberKey].HasSortArchive)
            {
                // For archives with a sort archive, the four cases follow separator presence: both
                // have it, exact match; only the form code has it, its sort part is
                // prefix-matched; only the formula code has it, never a match; neither has it,
                // plain prefix match.
                if (ArchiveItemParse.HasCodeSeparatorChar(obj.CaliberCode)
                    && ArchiveItemParse.HasCodeSeparatorChar(caliberCode))
                {
                    if (obj.CaliberCode == caliberCode)
                        return true;
                    else
                        return false;
                }
                else if (ArchiveItemParse.HasCodeSeparatorChar(obj.CaliberCode)
                        && !ArchiveItemParse.HasCodeSeparatorChar(caliberCode))
                {
                    if (ArchiveItemParse.GetSortCode(obj.CaliberCode).IndexOf(caliberCode) == 0)
                        return true;
                    else
                        return false;
                }
                else if (!ArchiveItemParse.HasCodeSeparatorChar(obj.CaliberCode)
                        && ArchiveItemParse.HasCodeSeparatorChar(caliberCode))
                {
                    return false;
                }
                else
                {
                    if (obj.CaliberCode.IndexOf(caliberCode) == 0)
                        return true;
                    else
                        return false;
                }
            }
            else if (obj.CaliberCode == caliberCode)
                return true;
            else
                return false;
        }
        //选择符合条件的口径组合
        public FormConstituteCollection SelectForms(FormConstituteCollection forms, BudgetFormula formula)
        {
            // Keeps the forms that CompareFormConstitute accepts, in their original order; an
            // empty input gives an empty collection.
            FormConstituteCollection selectForms = new FormConstituteCollection();

            foreach (FormConstitute form in forms)
            {
                if (CompareFormConstitute(form, formula))
                {
                    selectForms.Add(form);
                }
            }
            return selectForms;
        }
        /// <summary>
        /// 取得公式集合
        /// </summary>
        /// <returns></returns>
        private BudgetFormulaCollection GetFormulas()
        {
            // All budget formulas are loaded once per calculator and reused by every filter below.
            if (mFormulas == null)
            {
                mFormulas = (new BudgetFormulaAccess(GetLoginData(), Transaction)).GetBudgetFormulas();
            }
            return mFormulas;
        }

        public BudgetFormulaCollection GetFormulasByItemTargetGroup(string itemCode, string targetGroupCode)
        {
            BudgetFormulaCollection newFormulas = new BudgetFormulaCollection();

            // Linear scan; a formula belongs to the group when its item code is equal and the
            // group code derived from its target code equals targetGroupCode.
            foreach (BudgetFormula formula in GetFormulas())
            {
                if (formula.ItemCode == itemCode && (BudgetTarget.GetTargetGroupCode(formula.TargetCode) == targetGroupCode))
                {
                    newFormulas.Add(formula);
                }
            }
            return newFormulas;
        }

        /// <summary>
        /// 指标是否参数构成项目行？
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected bool IsFormulaRow(DataRow row)
        {
            // The row must carry cItemCode, cTargetCode, cCaliberKey1-3, cCaliberCode1-3, iPeriod,
            // bConst and cExpr. A boolean already held for the row's key is returned directly.
            string key = GetDataConvert().GetKey(row);
            if (mBudgetDataCellReadOnly == null)
            {
                mBudgetDataCellReadOnly = new Hashtable();
            }
            if (mBudgetDataCellReadOnly.Contains(key))
            {
                return (bool)mBudgetDataCellReadOnly[key];
            }
            else
            {
                //找出所有符合fact所属项目、指标的公式
                BudgetFormulaCollection formulas = GetFormulasByItemTargetGroup(
                        row["cItemCode"].ToString(), BudgetTarget.GetTargetGroupCode(row["cTargetCode"].ToString()));
                ArrayList formulaTemps = new ArrayList();
                // Formulas are scanned from last to first, so formulaTemps holds them in reverse
                // order, and in the loops below the later formula of the collection wins.
                if (formulas.Count > 0)
                {
                    //筛选符合条件的， 根据与fact相同的口径来筛选
                    for (int i = formulas.Count - 1; i >= 0; i--)
                    {
                        BudgetFormula formula = formulas[i];
                        // One caliber object is reused for all three row slots; each slot
                        // overwrites its key and code before comparing.
                        FormCaliber caliber = new FormCaliber();
                        bool isMatch = true;
                        // The target must match exactly, not just by group; the flag is still
                        // cleared but the caliber checks below continue.
                        if (row["cTargetCode"].ToString() != formula.TargetCode)
                        {
                            isMatch = false;
                        }
                        // An empty row key skips that slot. A non-empty slot is compared only
                        // against formula slots with the same key, so a formula key absent from
                        // the row never rejects it.
                        if (row["cCaliberKey1"].ToString() != "")
                        {
                            caliber.CaliberKey = row["cCaliberKey1"].ToString();
                            caliber.CaliberCode = row["cCaliberCode1"].ToString();
                            if (caliber.CaliberKey == formula.CaliberKey1)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey1, formula.CaliberCode1))
                                {
                                    isMatch = false;
                                }
                            }
                            if (caliber.CaliberKey == formula.CaliberKey2)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey2, formula.CaliberCode2))
                                {
                                    isMatch = false;
                                }
                            }
                            if (caliber.CaliberKey == formula.CaliberKey3)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey3, formula.CaliberCode3))
                                {
                                    isMatch = false;
                                }
                            }
                        }
                        if (row["cCaliberKey2"].ToString() != "")
                        {
                            caliber.CaliberKey = row["cCaliberKey2"].ToString();
                            caliber.CaliberCode = row["cCaliberCode2"].ToString();
                            if (caliber.CaliberKey == formula.CaliberKey1)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey1, formula.CaliberCode1))
                                {
                                    isMatch = false;
                                }
                            }
                            if (caliber.CaliberKey == formula.CaliberKey2)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey2, formula.CaliberCode2))
                                {
                                    isMatch = false;
                                }
                            }
                            if (caliber.CaliberKey == formula.CaliberKey3)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey3, formula.CaliberCode3))
                                {
                                    isMatch = false;
                                }
                            }
                        }
                        if (row["cCaliberKey3"].ToString() != "")
                        {
                            caliber.CaliberKey = row["cCaliberKey3"].ToString();
                            caliber.CaliberCode = row["cCaliberCode3"].ToString();
                            if (caliber.CaliberKey == formula.CaliberKey1)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey1, formula.CaliberCode1))
                                {
                                    isMatch = false;
                                }
                            }
                            if (caliber.CaliberKey == formula.CaliberKey2)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey2, formula.CaliberCode2))
                                {
                                    isMatch = false;
                                }
                            }
                            if (caliber.CaliberKey == formula.CaliberKey3)
                            {
                                if (!CompareCaliber(caliber, formula.CaliberKey3, formula.CaliberCode3))
                                {
                                    isMatch = false;
                                }
                            }
                        }
                        if (isMatch)
                        {
                            formulaTemps.Add(formula);
                        }
                    }
                    if (formulaTemps.Count > 0)
                    {
                        // iPeriod is converted with Convert.ToInt32, so a null or non-numeric cell
                        // throws here.
                        int period = System.Convert.ToInt32(row["iPeriod"]);
                        //找到了对应的公式继续
                        //找期间匹配的
                        foreach (BudgetFormula formula in formulaTemps)
                        {
                            // A formula for the exact period takes precedence over a whole-year
                            // formula (Period 0). For example, with matches A (period 3) and B
                            // (period 0), a row of period 3 returns on A and a row of period 5
                            // falls through to B.
                            if (formula.Period == period)
                            {
                                // A formula with no parsed operands is a constant: the row is
                                // marked bConst and given the formula text. Either way the method
                                // returns true.
                                if (formula.BudgetFormulaParses.Count == 0)
                                {
                                    row["bConst"] = true;
                                    row["cExpr"] = formula.Expr;
                                }
                                return true;
                            }
                        }
                        //找全年公式
                        foreach (BudgetFormula formula in formulaTemps)
                        {
                            // Period 0 is the whole-year formula, checked only when no
                            // period-specific formula matched.
                            if (formula.Period == 0)
                            {
                                bool isAllSub = true;
                                foreach (BudgetFormulaParse formulaParse in formula.BudgetFormulaParses)
                                {
                                    // The row becomes constant only when every operand target
                                    // gives "2" from GetTarget2; a formula with no operands also
                                    // counts.
                                    if (BudgetTarget.GetTarget2(formulaParse.Target) != "2")
                                    {
                                        isAllSub = false;
                                        break;
                                    }
                                }
                                if (isAllSub)
                                {
                                    row["bConst"] = true;
                                    row["cExpr"] = formula.Expr;
                                }
                                // The first whole-year formula returns true whether or not the row
                                // was marked constant.
                                return true;
                            }
                        }
                    }
                }
                // No matching formula for the row's target, calibers and period means the row is
                // not formula-driven.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// The expression parser wraps the login's expression object and is built once per
        /// calculator.
        /// </summary>
        public ExpressionParse GetExprParse()
        {
            if (mExprParse == null)
            {
                mExprParse = new ExpressionParse(GetLoginData().GetExpr());
            }
            return mExprParse;
        }
        public CalcRelationParse GetCalcRelationParse()
        {
            if (mCalcRelationParse == null)
            {
                mCalcRelationParse = new CalcRelationParse(GetLoginData(), Transaction);
            }
            return mCalcRelationParse;
        }

        /// <summary>
        /// After this, lookups and GetRegulateBillChilds fail on the null tree until an Init
        /// overload runs again.
        /// </summary>
        public void FreeCalcTree()
        {
            mCalcTree = null;
            MemoryManager.GCCollect();
        }
        #region 批量审批 使用的方法

        /// <summary>
        /// Writes the flag on the current tree, so an Init overload must have run first.
        /// </summary>
        public void SetIsPeriodValid(bool value)
        {
            mCalcTree.IsPeriodValid= value;
        }

        #endregion


    }
}
