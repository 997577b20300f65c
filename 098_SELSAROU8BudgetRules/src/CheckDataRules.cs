/*
 * Checks entered budget data against audit formulas and returns the failures as XML grouped by
 * organ, then by form. CheckWithResult picks the organs to check and loads each organ's data. For
 * every formula it finds the input form composition to test and passes it to CalculateFunction.
 * CalculateFunction evaluates the formula for each form and period, and on failure appends
 * messages to the shared objCheckErrorCollection field. CheckWithResult then sorts that field by
 * form code, attaches it to the organ's result and resets it before the next organ. Check turns
 * the XML into a pass or fail answer.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework.Utility;
using UFIDA.U8.Framework.Expr;

namespace SELSARO.U8.Budget.Rules
{
    public class CheckDataRules : SELSARO.U8.Budget.Rules.Calc.Calculator
    {
        /// <summary>
        /// Built on the first GetAccess call from the base login and transaction, then reused for
        /// the life of this object.
        /// </summary>
        private SELSARO.U8.Budget.Access.FormAccess mAccess = null;
        /// <summary>
        /// Created lazily by GetExprParse around the login's expression engine; CalculateFunction
        /// calls the base class parser instead.
        /// </summary>
        private UFIDA.U8.Framework.Expr.ExpressionParse mExprParse = null;
        private SELSARO.U8.Budget.Access.CustomArchiveAccess mCusArcAccess = null;
        /// <summary>
        /// Holds the failures CalculateFunction records for the organ being checked.
        /// CheckWithResult replaces it with an empty collection after each organ, so errors never
        /// carry over from one organ to the next.
        /// </summary>
        private SELSARO.U8.Budget.BO.CheckData.CheckErrorCollection objCheckErrorCollection = new SELSARO.U8.Budget.BO.CheckData.CheckErrorCollection();

        public CheckDataRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        private FormAccess GetAccess()
        {
            if (this.mAccess == null)
            {
                this.mAccess = new FormAccess(base.GetLoginData(), base.Transaction);
            }
            return this.mAccess;
        }

        /// <summary>
        /// Returns true when the result XML's root has no child nodes. Otherwise it stores the
        /// whole XML in base.ShareString for the caller and returns false. Exceptions from
        /// CheckWithResult are rethrown.
        /// </summary>
        public bool Check(string VersionCode, string OrganCode)
        {
            try
            {
                XmlDocument oDoc = new XmlDocument();
                oDoc.LoadXml(this.CheckWithResult(VersionCode, OrganCode));
                XmlElement root = oDoc.DocumentElement;
                if (root.HasChildNodes)
                {
                    base.ShareString = oDoc.InnerXml;
                    return false;
                }
                return true;
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }

        private  ExpressionParse GetExprParse()
        {
            if (this.mExprParse == null)
            {
                this.mExprParse = new ExpressionParse(base.GetLoginData().GetExpr());
            }
            return this.mExprParse;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// ab'c becomes ab''c. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Decides whether a formula applies to organCode by reading the organ calibers of its
        /// top-level functions. An empty organCode accepts every formula. A formula with no
        /// functions returns false.
        /// </summary>
        private bool CheckExprHasOrganCode(string expr, string organCode)
        {
            if (organCode == "")
            {
                return true;
            }
            ArrayList items = this.GetExprParse().GetFuncList(expr, true);                //获得公式中包含的函数，不含嵌套函数

            int count = 0;

            bool ret = false;
            foreach (string item in items)
            {

                // Arguments 1 to 11 are read below, so every function must split into at least 12
                // parts or the indexing throws.
                string[] funcArgs = this.GetExprParse().SplitExpr(item);

                BudgetFormulaParse _tmp = new BudgetFormulaParse();

                _tmp.Index = count;
                _tmp.Expr = item;
                _tmp.Version = funcArgs[1].Trim();
                _tmp.Item = funcArgs[2].Trim();
                _tmp.Target = funcArgs[3].Trim();

                _tmp.PeriodType = funcArgs[4].Trim();
                _tmp.Period = funcArgs[5].Trim();

                _tmp.CaliberKey1 = funcArgs[6].Trim();
                _tmp.CaliberCode1 = funcArgs[7].Trim();

                _tmp.CaliberKey2 = funcArgs[8].Trim();
                _tmp.CaliberCode2 = funcArgs[9].Trim();

                _tmp.CaliberKey3 = funcArgs[10].Trim();
                _tmp.CaliberCode3 = funcArgs[11].Trim();

                // The first function with no organ caliber in any of its three caliber slots makes
                // the whole formula apply, whatever the later functions hold.
                if (_tmp.CaliberKey1.ToLower() != "organ" && _tmp.CaliberKey2.ToLower() != "organ" & _tmp.CaliberKey3.ToLower() != "organ")
                {
                    return true;
                }

                if (_tmp.CaliberKey1.ToLower() == "organ")
                {
                    // A blank organ code or the generic organ placeholder means the function is
                    // not tied to one organ, so the formula applies.
                    if (_tmp.CaliberCode1 == "" || _tmp.CaliberCode1 == "预算机构")
                    {
                        return true;
                    }
                    // The match is a prefix test in either direction. With organCode 01, caliber
                    // 0102 matches as a child and caliber 0 matches as an ancestor, but caliber 02
                    // does not.
                    if (_tmp.CaliberCode1.IndexOf(organCode) == 0)
                    {
                        ret = true;
                    }
                    if (organCode.IndexOf(_tmp.CaliberCode1) == 0)
                    {
                        ret = true;
                    }
                }

                if (_tmp.CaliberKey2.ToLower() == "organ")
                {
                    if (_tmp.CaliberCode2 == "" || _tmp.CaliberCode2 == "预算机构")
                    {
                        return true;
                    }
                    if (_tmp.CaliberCode2.IndexOf(organCode) == 0)
                    {
                        ret = true;
                    }
                    if (organCode.IndexOf(_tmp.CaliberCode2) == 0)
                    {
                        ret = true;
                    }
                }

                if (_tmp.CaliberKey3.ToLower() == "organ")
                {
                    if (_tmp.CaliberCode3 == "" || _tmp.CaliberCode3 == "预算机构")
                    {
                        return true;
                    }
                    if (_tmp.CaliberCode3.IndexOf(organCode) == 0)
                    {
                        ret = true;
                    }
                    if (organCode.IndexOf(_tmp.CaliberCode3) == 0)
                    {
                        ret = true;
                    }
                }
            }

            // Reached only when every function had an organ caliber; true if at least one of them
            // matched by prefix.
            return ret;

        }

        /// <summary>
        /// Builds the XML that Check inspects. It throws AppException when a formula's item and
        /// target have no input point.
        /// </summary>
        public string CheckWithResult(string VersionCode, string OrganCode)
        {
            try
            {
                // All formulas and all caliber archives are loaded once, before the organ loop.
                // The archives are passed down to ReplaceFunctionExprKey for every form and
                // period.
                ItemformulaCollection objs = new ItemformulaRules(base.GetLoginData(), null).GetItemformulas();				//获得全部公式
                ArchiveCollection arcs = new CaliberArchiveAccessFactory(base.GetLoginData(), base.Transaction).GetArchives();   //获得全部档案

                OrganCollection objOrgans = new OrganCollection();
                //如果当前机构不为空，则得到当前机构的所有子机构，否则得到所有机构
                if (OrganCode != "")
                {
                    // The given organ's children come first, then the organ itself is appended, so
                    // the organ is checked along with its subtree.
                    objOrgans = new OrganAccess(base.GetLoginData(), base.Transaction).GetChildOrgans(OrganCode);
                    objOrgans.Add(new OrganAccess(base.GetLoginData(), base.Transaction).GetOrgan(OrganCode));
                }
                else
                {
                    OrganAccess oa = new OrganAccess(base.GetLoginData(), base.Transaction);
                    objOrgans = oa.GetOrgans();
                }

                //准备按机构返回校验结果的对象
                SELSARO.U8.Budget.BO.CheckData.CheckErrorCollectionByOrgan objErrorCollectionByOrgan = new SELSARO.U8.Budget.BO.CheckData.CheckErrorCollectionByOrgan();

                //循环所有的要校验的机构，按机构取录入的数据
                foreach (Organ item in objOrgans)
                {

                    //取数据的公式
                    string GetDataCommand = "select distinct a.* from dbo.BG_FormBGDatas a inner join BG_ItemFormulaTarget b on a.cItemCode like b.cItemCode +'%' and a.cTargetCode=b.cTargetCode and cVersionCode='" + EscapeSqlLiteral(VersionCode) + "' and ((cCaliberKey1='Organ' and cCaliberCode1 like '" + EscapeSqlLiteral(item.OrganCode) + "%') or (cCaliberKey1 <>'Organ'))";

                    //取得录入数据
                    BudgetData objData = new MakingServiceAccess(base.GetLoginData(), base.Transaction).GetBudgetData(GetDataCommand);

                    // Hands this organ's fetched data to the base class Init before any of the
                    // organ's formulas are evaluated. The query keeps rows for the version whose
                    // item code starts with a formula target item and whose target matches. Rows
                    // must also have either an organ caliber 1 code starting with this organ's
                    // code or a first caliber that is not Organ.
                    Init(objData);
                    //声明按机构返回校验结果的成员
                    SELSARO.U8.Budget.BO.CheckData.CheckErrorByOrgan objErrorByOrgan = new SELSARO.U8.Budget.BO.CheckData.CheckErrorByOrgan();
                    objErrorByOrgan.OrganCode = item.OrganCode;
                    objErrorByOrgan.OrganName = item.OrganName;

                    // Caches form compositions per organ, keyed by item and target joined with #.
                    // Later formulas sharing an item and target then skip the lookups and reuse
                    // the result.
                    Hashtable hs = new Hashtable();
                    string cItemCodeBefore = "";
                    string cTargetCodeBefore = "";

                    //循环所有的公式
                    foreach (Itemformula oneFormula in objs)
                    {
                        // The filter uses the OrganCode argument, not the current organ's code, so
                        // it gives the same answer for every organ in the loop.
                        if (!CheckExprHasOrganCode(oneFormula.Formula, OrganCode))
                        {
                            continue;
                        }

                        FormConstituteCollection objsForm = new FormConstituteCollection();
                        if (null == oneFormula.TargetAndItem)
                            continue;
                        if (oneFormula.TargetAndItem.Count < 1)
                            continue;

                        // Targets are tried in order, and the loop stops at the first one that
                        // yields a non-empty form composition, cached or fetched.
                        foreach (Itemformulatarget _itemFormulaTarget in oneFormula.TargetAndItem)
                        {
                            cItemCodeBefore = _itemFormulaTarget.ItemCode;
                            cTargetCodeBefore = _itemFormulaTarget.TargetCode;
                            string itemcodeTargetCode = cItemCodeBefore + "#" + cTargetCodeBefore;
                            if (hs.ContainsKey(itemcodeTargetCode))
                            {
                                objsForm = (FormConstituteCollection)hs[itemcodeTargetCode] ;
                                break;
                            }
                            else
                            {
                                // An item with children is replaced by its first child that has an
                                // input form for the target's group. An item without children must
                                // have its own input form.
                                ItemCollection objItemCols = new ItemAccess(base.GetLoginData(), base.Transaction).GetChildItem(cItemCodeBefore);
                                if (objItemCols.Count > 0)
                                {
                                    foreach (Item oneItem in objItemCols)
                                    {
                                        //取指标录入表
                                        if (GetAccess().GetInputFormCode(oneItem.ItemCode, BudgetTarget.GetTargetGroupCode(cTargetCodeBefore)) != "")
                                        {
                                            cItemCodeBefore = oneItem.ItemCode;
                                            break;
                                        }
                                    }

                                    // If the code is unchanged, no child had an input form, so the
                                    // formula cannot be checked.
                                    if (cItemCodeBefore == _itemFormulaTarget.ItemCode)
                                    {
                                        throw new AppException("审核公式定义不合法，编码为" + cItemCodeBefore + "的预算项目的所有下级项目+编码为" + cTargetCodeBefore + "的指标没有录入点", 9999);
                                    }
                                }
                                else
                                {
                                    //取指标录入表
                                    if (GetAccess().GetInputFormCode(cItemCodeBefore, BudgetTarget.GetTargetGroupCode(cTargetCodeBefore)) == "")
                                    {
                                        throw new AppException("审核公式定义不合法，编码为" + cItemCodeBefore + "的预算项目+编码为" + cTargetCodeBefore + "的指标没有录入点", 9999);
                                    }
                                }


                                //取指标录入表
                                objsForm = GetAccess().GetFormConstitute(GetInputFormCode(cItemCodeBefore, BudgetTarget.GetTargetGroupCode(cTargetCodeBefore)), item.OrganCode, VersionCode);
                                // Empty compositions are neither cached nor final. The loop moves
                                // on, and if every target comes back empty the formula is skipped.
                                if (objsForm.Count > 0)
                                {
                                    hs.Add(itemcodeTargetCode, objsForm);
                                    break;
                                }
                            }
                        }

                        if (objsForm.Count > 0)
                        {
                            CalculateFunction(VersionCode, objsForm, oneFormula, arcs);
                        }


                    }

                    // SortedList orders the recorded errors by FormCode ascending. Its Add throws
                    // if two errors share a FormCode.
                    SortedList _sortedList = new SortedList();
                    foreach (SELSARO.U8.Budget.BO.CheckData.CheckError _checkError in objCheckErrorCollection)
                    {
                        _sortedList.Add(_checkError.FormCode, _checkError);
                    }
                    objCheckErrorCollection = new SELSARO.U8.Budget.BO.CheckData.CheckErrorCollection();
                    IDictionaryEnumerator     _enu = _sortedList.GetEnumerator();
                    while (_enu.MoveNext())
                    {
                        objCheckErrorCollection.Add( (SELSARO.U8.Budget.BO.CheckData.CheckError)(_enu.Value));
                    }
                    objErrorByOrgan.CheckErrorCollectionWithOrgan = objCheckErrorCollection;
                    // An organ is added to the result only if its error collection serialises to
                    // something other than the empty CheckErrors element.
                    if (objCheckErrorCollection.GetXml() != "<CheckErrors></CheckErrors>")
                        objErrorCollectionByOrgan.Add(objErrorByOrgan);
                    objCheckErrorCollection = new SELSARO.U8.Budget.BO.CheckData.CheckErrorCollection();
                }

                return objErrorCollectionByOrgan.GetXml();
            }
            catch (AppException exp)
            {
                throw exp;
            }
            catch (System.Exception exp)
            {
                throw exp;
            }



        }

        /// <summary>
        /// Evaluates one formula on each form composition and period in turn. Any period whose
        /// expression evaluates false marks the formula as failed. In that case, an error entry is
        /// added to objCheckErrorCollection for each form behind the formula's items and targets.
        /// </summary>
        private void CalculateFunction(string VersionCode, FormConstituteCollection objsForm, Itemformula oneFormula, ArchiveCollection arcs)
        {
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool result = false;
            foreach (FormConstitute obj in objsForm)
            {
                // Periods are numbered from 1; with PeriodCount 12 the formula is evaluated 12
                // times, with i running from 1 to 12.
                int max = obj.PeriodCount;
                for (int i = 1; i <= max; i++)
                {

                    //替换公式中的关键字,主要是TEMPLATE和PERIOD

                    //实际就是使用 '2005' 替换TEMPLATE 这种
                    string temp = this.ReplaceFunctionExprKey(i, obj, oneFormula, VersionCode, arcs);

                    //得到公式中的所有函数

                    foreach (string strTempBGFunction in base.GetExprParse().GetFuncList(
                        temp, true))
                    {
                        // Each budget function in the expanded text is replaced by its numeric
                        // value, so that the expression engine only sees plain numbers.
                        BGFunction func = base.GetExprParse().GetBGFunction(strTempBGFunction);

                        // Only functions whose account and year are blank or equal to the login's
                        // are valued. Others stay in the text as written. A Period of "3" becomes
                        // 3 through Convert.ToInt16.
                        if ((func.AccountID == "" || func.AccountID == this.GetLoginData().AccountID) && (func.YearID == "" || func.YearID == this.GetLoginData().YearID))
                        {
                            //预算数，使用当前登陆的账套和年度
                            decimal newvalue = this.GetValue(func.VersionCode, func.ItemCode, func.TargetCode,
                                func.CaliberKey1, func.CaliberCode1, func.CaliberKey2,
                                func.CaliberCode2, func.CaliberKey3, func.CaliberCode3,
                                SELSARO.U8.Budget.BO.BGEnum.ToPeriodType(func.PeriodType),
                                System.Convert.ToInt16(func.Period), 0);


                            //替换原来的公式
                            temp = StringFunction.ReplaceA(temp, strTempBGFunction, newvalue.ToString(), false);
                        }
                    }

                    //执行这条公式
                    this.GetLoginData().GetExpr().Parse(temp);


                    // A false result means the check failed; true means the data satisfies the
                    // formula for this period.
                    if (!this.GetLoginData().GetExpr().ToBoolean())
                    {
                        result = true;
                    }

                }//多期校验就行一期校验不成功，那剩下的就可以不用校验了
                // After a failure the remaining periods of the current form still run, but no
                // further form is evaluated.
                if (result)
                    break;
            }
            if (result)
            {
                foreach (SELSARO.U8.Budget.BO.Itemformulatarget _itemformulatarget in oneFormula.TargetAndItem)
                {
                    ItemTarget objItemTarget = new ItemTarget();
                    objItemTarget.ItemCode = _itemformulatarget.ItemCode;
                    objItemTarget.TargetCode = _itemformulatarget.TargetCode;
                    // When the item and target have no direct form, the same child-item fallback
                    // used in CheckWithResult finds one, and it throws if none exists.
                    string strFormCode = GetAccess().GetItemTargetFormCode(objItemTarget);
                    string cItemCodeBefore = objItemTarget.ItemCode;
                    string cTargetCodeBefore = objItemTarget.TargetCode;
                    if (strFormCode == "")
                    {
                        ItemCollection objItemCols = new ItemAccess(base.GetLoginData(), base.Transaction).GetChildItem(cItemCodeBefore);
                        if (objItemCols.Count > 0)
                        {
                            foreach (Item oneItem in objItemCols)
                            {
                                //取指标录入表
                                strFormCode = GetAccess().GetInputFormCode(oneItem.ItemCode, BudgetTarget.GetTargetGroupCode(cTargetCodeBefore));
                                if (strFormCode != "")
                                {
                                    cItemCodeBefore = oneItem.ItemCode;
                                    break;
                                }
                            }

                            if (cItemCodeBefore == objItemTarget.ItemCode)
                            {
                                throw new AppException("审核公式定义不合法，编码为" + cItemCodeBefore + "的预算项目的所有下级项目+编码为" + cTargetCodeBefore + "的指标没有录入点", 9999);
                            }
                        }
                        else
                        {
                            //取指标录入表
                            strFormCode = GetAccess().GetInputFormCode(cItemCodeBefore, BudgetTarget.GetTargetGroupCode(cTargetCodeBefore));
                            if (strFormCode == "")
                            {
                                throw new AppException("审核公式定义不合法，编码为" + cItemCodeBefore + "的预算项目+编码为" + cTargetCodeBefore + "的指标没有录入点", 9999);
                            }
                        }
                    }
                    string strFormulaCode = oneFormula.Name;
                    string strFormulaName = oneFormula.Name;
                    string strErrInfo = oneFormula.ErrInfo;
                    string strErrType = oneFormula.Type.ToString();
                    string strItemAndTarget = _itemformulatarget.ItemCode + "\'" + _itemformulatarget.TargetCode;
                    // The first failure on a form creates its error entry, with the form name
                    // loaded through a fresh FormAccess. Later failures append to that entry.
                    if (!this.objCheckErrorCollection.Contains(strFormCode))
                    {
                        SELSARO.U8.Budget.BO.CheckData.CheckError oneCheckError = new SELSARO.U8.Budget.BO.CheckData.CheckError();
                        oneCheckError.FormCode = strFormCode;
                        SELSARO.U8.Budget.BO.Form objform = new FormAccess(base.GetLoginData(), null).GetForm(strFormCode);
                        oneCheckError.FormName = objform.Name;
                        SELSARO.U8.Budget.BO.CheckData.FormulaErrorMsg oneFormErrorMsg = new SELSARO.U8.Budget.BO.CheckData.FormulaErrorMsg();
                        SELSARO.U8.Budget.BO.CheckData.FormulaErrorMsgCollection objFormulaErrorMsgCollection = new SELSARO.U8.Budget.BO.CheckData.FormulaErrorMsgCollection();
                        oneFormErrorMsg.FormulaCode = strFormulaName;
                        oneFormErrorMsg.FormulaName = strFormulaName;
                        oneFormErrorMsg.ErrorMsg = strErrInfo;
                        oneFormErrorMsg.ErrorType = strErrType;
                        objFormulaErrorMsgCollection.Add(oneFormErrorMsg);
                        oneCheckError.ErrorMsgCollection = objFormulaErrorMsgCollection;
                        this.objCheckErrorCollection.Add(oneCheckError);
                    }
                    else
                    {
                        SELSARO.U8.Budget.BO.CheckData.FormulaErrorMsg oneFormErrorMsg = new SELSARO.U8.Budget.BO.CheckData.FormulaErrorMsg();
                        oneFormErrorMsg.FormulaCode = strFormulaCode;
                        oneFormErrorMsg.FormulaName = strFormulaName;
                        oneFormErrorMsg.ErrorMsg = strErrInfo;
                        oneFormErrorMsg.ErrorType = strErrType;
                        // Messages are deduplicated by formula code, so a formula touching several
                        // targets of one form is reported once per form.
                        if (!objCheckErrorCollection[strFormCode].ErrorMsgCollection.Contains(oneFormErrorMsg.FormulaCode))
                        {
                            objCheckErrorCollection[strFormCode].ErrorMsgCollection.Add(oneFormErrorMsg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Created on the first call and reused afterwards, bound to the base login and
        /// transaction.
        /// </summary>
        private CustomArchiveAccess GetCusArcAccess()
        {
            if (this.mCusArcAccess == null)
            {
                this.mCusArcAccess = new CustomArchiveAccess(base.GetLoginData(), base.Transaction);
            }
            return this.mCusArcAccess;

        }
        /// <summary>
        /// Expands the TEMPLATE and PERIOD keys of the formula for one form and period, using up to
        /// three of the form's calibers and the login account and year.
        /// </summary>
        public string ReplaceFunctionExprKey(int iPeriod,
               FormConstitute obj, Itemformula oneFormula, string cVersionCode,
                ArchiveCollection arcs)
        {
            // This overwrites oneFormula.Formula in place, so the stored formula text keeps the
            // replaced caliber keys after each call.
            oneFormula.Formula = this.GetCusArcAccess().ReplaceCaliberKey(oneFormula.Formula);

            // One, two or three calibers are passed as key and code pairs, and the unused slots
            // are filled with empty strings.
            if (obj.Calibers.Count == 1)
            {
                return new ExpressionParse(base.GetLoginData().GetExpr()).ReplaceFunctionExprKey(
                    oneFormula.Formula, cVersionCode, (int)obj.PeriodType, iPeriod,
                    obj.Calibers[0].CaliberKey, obj.Calibers[0].CaliberCode,
                    "", "", "", "", base.GetLoginData().AccountID, base.GetLoginData().YearID);
            }
            else if (obj.Calibers.Count == 2)
            {
                return new ExpressionParse(base.GetLoginData().GetExpr()).ReplaceFunctionExprKey(
                    oneFormula.Formula, cVersionCode, (int)obj.PeriodType, iPeriod,
                    obj.Calibers[0].CaliberKey, obj.Calibers[0].CaliberCode,
                    obj.Calibers[1].CaliberKey, obj.Calibers[1].CaliberCode, "", "", base.GetLoginData().AccountID, base.GetLoginData().YearID);
            }
            else if (obj.Calibers.Count == 3)
            {
                return new ExpressionParse(base.GetLoginData().GetExpr()).ReplaceFunctionExprKey(
                    oneFormula.Formula, cVersionCode, (int)obj.PeriodType, iPeriod,
                    obj.Calibers[0].CaliberKey, obj.Calibers[0].CaliberCode,
                    obj.Calibers[1].CaliberKey, obj.Calibers[1].CaliberCode,
                    obj.Calibers[2].CaliberKey, obj.Calibers[2].CaliberCode, base.GetLoginData().AccountID, base.GetLoginData().YearID);

            }

            // A form with no calibers, or with more than three, passes none at all.
            return new ExpressionParse(base.GetLoginData().GetExpr()).ReplaceFunctionExprKey(
                oneFormula.Formula, cVersionCode, (int)obj.PeriodType, iPeriod,
                "", "", "", "", "", "", base.GetLoginData().AccountID, base.GetLoginData().YearID);
        }
    }
}
