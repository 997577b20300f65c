/*
 * Gives rules-level access to form formulas and checks a spreadsheet's cells against a form's
 * formulas. The read, delete and update methods pass straight through to one FormformulaAccess
 * created on first use. DoCompute loads one form's formulas, decodes the Base64 cell content and
 * hands both to FormFormulaCompute, which CellOperation runs. Each formula's variables name cells
 * such as AA1 or whole columns such as A_; a column variable makes the formula be checked once per
 * row. Export and Import move the formulas of the form codes in a SystemDownCondition as XML, and
 * Import first deletes those forms' existing formulas.
 */
using System;
using System.Xml;
using System.Collections;
using System.Text.RegularExpressions;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.SystemFramework.Resources;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.Access;
using UFIDA.U8.Framework.Expr;
namespace SELSARO.U8.Budget.Rules
{
	public class FormformulaRules :RulesBase 
   {
       /// <summary>
       /// Built on the first GetAccess call with this object's login data and transaction, then
       /// reused by every later call.
       /// </summary>
       private FormformulaAccess mAccess;

       public FormformulaRules (LoginData objLogin, TransactionWrapper objTrans) : base(objLogin,objTrans)
		{
        }
        private FormformulaAccess GetAccess()
        {
            if(mAccess == null)
            {
                mAccess = new FormformulaAccess(base.GetLoginData(),base.Transaction);
            }
            return mAccess;
        }
        public void Delete(string id)
        {
             GetAccess().Delete(id);
        }
        public void DeleteByFormCode(string formCode)
        {
             GetAccess().DeleteByFormCode(formCode);
        }
        public void Update(FormformulaCollection objs)
        {
                 GetAccess().Update(objs);
        }
        /// <summary>
        /// Deletes run first, one by ID. The inserted formulas are added into the caller's
        /// updateObjs collection, so that collection is changed, and a single Update call then gets
        /// both inserts and updates.
        /// </summary>
        public void Update(FormformulaCollection insertObjs, FormformulaCollection updateObjs, FormformulaCollection deleteObjs)
        {
            foreach(Formformula formula in deleteObjs)
            {
                GetAccess().Delete(formula .ID);
            }
            foreach(Formformula formula in insertObjs)
            {
                updateObjs.Add(formula);
            }
            GetAccess().Update(updateObjs);
        }
        public Formformula GetFormformula(string id)
        {
            return GetAccess().GetFormformula(id);
        }
        public bool Contains(string id)
        {
             return GetAccess().Contains(id);
        }
        public FormformulaCollection GetFormformulas()
        {
             return GetAccess().GetFormformulas();
        }
        
        /// <summary>
        /// cellContent must be Base64 text, or Convert.FromBase64String throws a FormatException.
        /// The string returned is the XML that FormFormulaCompute.DO puts in Result.
        /// </summary>
        public string DoCompute(string cFormCode,string cellContent)
        {
            //1、先形成一个集合
            FormformulaCollection formulas= GetAccess().GetFormformulasByForm(cFormCode);

            byte[] cellBytes = Convert.FromBase64String(cellContent);
            FormFormulaCompute fc = new FormFormulaCompute(formulas,cellBytes,base.GetLoginData());
            // CellOperation runs the operator on the decoded cell bytes. DO is the only place
            // Result is set.
            new CellOperation(fc).Operate();

            return fc.Result;
        }
        private class FormulaCell
        {
             private FormulaCell(byte[] content)
              {
              }
            public void  DoFillFormula(string strFormula)
              {
                 
              }
             public string  CompareData()
              {
                 return "";
              }
        }
        #region DATAEXCHANGE
        /// <summary>
        /// The condition must be a SystemDownCondition, or the cast throws InvalidCastException.
        /// Each formula read has its Stamp set to an empty string before it is serialized, and
        /// those are the objects the access layer returned, so they are changed in place.
        /// </summary>
        public DataExchange Export(DataExchange objDataExchange)
        {
            SystemDownCondition objCondition =(SystemDownCondition)objDataExchange.Condition;
            FormformulaCollection mobjs = new FormformulaCollection();
            foreach( string formCode in objCondition.DownFormCodes)
            {
                FormformulaCollection objsxx = GetAccess().GetFormformulasByForm(formCode);
                foreach(Formformula objtemp in objsxx)
                {
                    objtemp.Stamp = "";
                    mobjs.Add(objtemp);
                }
            }
            objDataExchange.ContentValueXML = mobjs.GetXml();
            return objDataExchange;
        }

        /// <summary>
        /// Deletes every existing formula of the listed forms before reading the XML. Because of
        /// this order, the imported formulas replace those forms' formulas. Deleting after the
        /// Update call would also remove the formulas just imported.
        /// </summary>
        public void Import(DataExchange objDataExchange)
        {
            SystemDownCondition objCondition =(SystemDownCondition)objDataExchange.Condition;
            foreach(string formCode in objCondition.DownFormCodes)
            {
                this.GetAccess().DeleteByFormCode(formCode);
            }
            FormformulaCollection mobjs = new FormformulaCollection();
            mobjs.ReadXml(objDataExchange.ContentValueXML);
            GetAccess().Update(mobjs);
        }
        #endregion
    }
    /// <summary>
    /// Checks every formula against one cell document and keeps the result as an XML string. The
    /// constructor stores the cell bytes on the base CellOperator, and DO later gets the loaded
    /// cell object.
    /// </summary>
    internal class FormFormulaCompute : CellOperator
    {
        private FormformulaCollection formulas;
        private string result;
        public string Result
        {
            get
            {
                return result;
            }
        }
        private LoginData loginData;
        public FormFormulaCompute(FormformulaCollection formulas,byte[] cellBytes,LoginData loginData)
        {
            this.loginData = loginData;
            this.formulas = formulas;
            base.CellBytes = cellBytes;
        }

        protected override  void DO(CELL50LibU.CellClass objCell)
        {
             XmlDocument doc = GetComputeResult(formulas,objCell);
             result = doc.OuterXml;
        }
        /// <summary>
        /// Starts from an empty root element and adds one ErrorCell element for each cell of each
        /// failing check. AppException 1001 (cell not numeric) and 1002 (cell outside the sheet),
        /// both thrown by CheckVarAndGetValueFromCell, are swallowed, so that row or formula is
        /// skipped and no error is recorded for it. Any other AppException stops the whole
        /// computation.
        /// </summary>
        private XmlDocument GetComputeResult(FormformulaCollection objFormulas,CELL50LibU.CellClass objCell)
        {
            XmlDocument doc =new XmlDocument();
            doc.LoadXml("<root></root>");
            //此函数中将有可能出现验证顺序需要调整的公式,此时要求调用者自觉按照
            //从列表、计算公式、单据的顺序书写.JudgeFormula()
            foreach(Formformula obj in objFormulas)
            {
                string formula = obj.Formula;
                // A new parser is made for each formula, built on the expression object taken from
                // the login data.
                UFIDA.U8.Framework.Expr.ExpressionParse parse = new ExpressionParse(loginData.GetExpr());

                System.Collections.ArrayList varList = parse.GetExpressionVariableNameList(formula);
                if (HaveColVar(varList))
                {//列比较的情况,那么采取 行号逐行替换为数字再验证的方式
                    // Rows run from 1 up to, but not including, GetRows(0). For example, if
                    // GetRows(0) returns 5, rows 1 to 4 are checked and row 0 never is.
                    for (int i = 1; i < objCell.GetRows(0); i++)
                    {
                        ArrayList cellVarList = GetCellVarListByRow(varList, i);
                        try
                        {
                            bool ret = JudgeFormula(formula, varList, objCell, cellVarList);
                            if (ret == false)//验证不合法
                            {
                                // For a column formula, the reported cells are the row-substituted
                                // names, such as A3, not A_.
                                AddErrorInfo(doc, cellVarList, obj);
                            }
                        }
                        catch (AppException ex)
                        {//由于公式中对应的单元没有数字而引起的AppException
                            if (ex.ErrorNumber == "1001" || ex.ErrorNumber == "1002")
                            { }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                }
                else
                {//非列比较的情况
                    // The names are the same as varList, so each variable is read from exactly the
                    // cell it names.
                    ArrayList cellVarList = varList.Clone() as ArrayList;
                    try
                    {
                        bool ret = JudgeFormula(formula, varList, objCell, cellVarList);
                        if (ret == false)//验证不合法
                        {
                            AddErrorInfo(doc, varList, obj);
                        }
                    }
                    catch (AppException ex)
                    {//由于公式中对应的单元没有数字而引起的AppException
                        if (ex.ErrorNumber == "1001" || ex.ErrorNumber == "1002")
                        { }
                        else
                        {
                            throw ex;
                        }
                    }

                }
            }//数据行校验结束
            return doc;


        }

        /// <summary>
        /// Replaces every underscore in each name with the row number. For example, "A_" at row 3
        /// becomes "A3" and "AB_" becomes "AB3". The output keeps the same order as varList, and
        /// JudgeFormula depends on that to pair each variable with its cell name.
        /// </summary>
        private ArrayList GetCellVarListByRow(ArrayList varList, int curRow)
        {
            ArrayList retList = new ArrayList();
            for (int i = 0; i < varList.Count; i++)
            {
                string varAs = varList[i].ToString().Replace("_", curRow.ToString());
                retList.Add(varAs);
            }
            return retList;
        }
        /// <summary>
        /// varList and cellVarList are paired by index. Each variable in formulaToJudge is replaced
        /// by the numeric text of its cell, and the fully numeric expression is then parsed with
        /// the expression object from the login data. A parse error is thrown as AppException
        /// number 0, which GetComputeResult does not swallow. Otherwise the expression's boolean
        /// value is the verdict, and false means the check failed.
        /// </summary>
        private bool JudgeFormula(string formulaToJudge, ArrayList varList, CELL50LibU.CellClass objCell, ArrayList cellVarList)
        {
            //进行公式表达式的数值化替换
            for (int i = 0; i < varList.Count; i++)
            {
                string varToReplace = varList[i].ToString();
                string varAs = cellVarList[i].ToString();
                //替换前先检查变量是否有效
                CheckIsValidVar(varAs);
                string formulavalue = CheckVarAndGetValueFromCell(varAs, objCell);

                formulaToJudge = StringFunction.ReplaceA(formulaToJudge, varToReplace, formulavalue, false);
            }
            //读取公式,进行校验
            UFIDA.U8.Framework.Expr.Expression expr = loginData.GetExpr();
            expr.Parse(formulaToJudge);
            if (loginData.GetExpr().HasError())
            {
                throw new AppException("计算错误:" + loginData.GetExpr().GetErrorInfo(), 0);
            }
            return loginData.GetExpr ().ToBoolean();
        }
        /// <summary>
        /// 根据传入的行和列,从Cell中去值
        /// 如果验证不合法:不是单元格或者不存在也报错
        /// </summary>
        /// <param name="var">如AA1</param>
        private string CheckVarAndGetValueFromCell(string var, CELL50LibU.CellClass objCell)
        {
            // Column and row are both 1-based here. They must be strictly below GetCols(0) and
            // GetRows(0), or error 1002 follows. The double is read before the numeric-cell check,
            // and it is returned only if StyleInfoParser accepts the cell; otherwise error 1001
            // follows.
            int numofcol = GetNumofCol(var);
            int numofrow = GetNumofRow(var);
            StyleInfoParser parser = new StyleInfoParser(objCell);
            if (numofrow < objCell.GetRows(0) && numofcol < objCell.GetCols(0))
            {
                double fd = objCell.GetCellDouble(numofcol, numofrow, 0);
                if (parser.IsValidForFormulaComputation(numofcol, numofrow))
                {
                    return fd.ToString();
                }
                else
                {
                    throw new AppException("不是Cell上的数值单元格", 1001);
                }
            }
            else
            {
                throw new AppException("单元格坐标超出Cell的范围", 1002);
            }

        }
        /// <summary>
        /// Writes one ErrorCell for each cell name, with its column and row numbers, the formula's
        /// ErrInfo as note and its Type as level. For example, "B12" gives col 2 and row 12.
        /// </summary>
        private void AddErrorInfo(XmlDocument doc, ArrayList varList, Formformula obj)
        {
            foreach (string varAs in varList)
            {
                XmlNode node = doc.CreateElement("ErrorCell");
                XmlAttribute attcol = doc.CreateAttribute("col");
                XmlAttribute attrow = doc.CreateAttribute("row");
                XmlAttribute attnote = doc.CreateAttribute("note");
                XmlAttribute attlevel = doc.CreateAttribute("level");
                attcol.InnerText = (GetNumofCol(varAs) ).ToString();
                attrow.InnerText = GetNumofRow(varAs).ToString();
                attnote.InnerText = obj.ErrInfo;
                attlevel.InnerText = obj.Type.ToString();

                node.Attributes.Append(attcol);
                node.Attributes.Append(attrow);
                node.Attributes.Append(attnote);
                node.Attributes.Append(attlevel);
                doc.DocumentElement.AppendChild(node);
            }
        }
        /// <summary>
        /// Reads one or two letters as a 1-based base-26 column, ignoring case. For example, "A1"
        /// gives 1 and "AB3" gives 1*26+2 = 28. The name needs at least two characters, or var[1]
        /// throws IndexOutOfRangeException.
        /// </summary>
        private int GetNumofCol(string var)
        {
            var = var.ToLower();
            int ret = var[0] - (int)'a' + 1;
            if (var[1] >= 'a' && var[1] <= 'z')
            {
                ret = ret * 26 + var[1] - (int)'a' + 1;
            }
            return ret;
        }
        /// <summary>
        /// If the second character is a digit, the row is everything after one letter; otherwise it
        /// is everything after two. For example, "AB12" gives 12. For "A_" the text after two
        /// characters is empty, so the conversion fails and AppException 9999 is thrown.
        /// </summary>
        private int GetNumofRow(string var)
        {
            var = var.ToLower();
            try
            {
                if (var[1] >= '0' && var[1] <= '9')
                {
                    return Convert.ToInt32(var.Substring(1));
                }
                else
                {
                    return Convert.ToInt32(var.Substring(2));
                }
            }
            catch (Exception)
            {

                throw new AppException("单元格" + var + "不存在！", 9999);
            }
        }
        private bool CheckIsValidVar(string var)
        {
            // Accepts one or two letters followed by either "_" or a whole number without a
            // leading zero. For example, "A1" and "AB_" match, but "A01" does not.
            string strPattern = "^([a-zA-Z]{1,2})((_)|([1-9]{1}[0-9]{0,}))$";
            Regex regex = new Regex(strPattern);
            return regex.IsMatch(var);
        }
        /// <summary>
        /// Returns true if any variable is one or two letters followed only by "_", which marks the
        /// formula as a per-row column check.
        /// </summary>
        private bool HaveColVar(ArrayList varList)
        {
            foreach (string var in varList)
            {
                string strPattern = "^[a-zA-Z]{1,2}_$";
                Regex regex = new Regex(strPattern);
                if (regex.IsMatch(var)) return true;
            }
            return false;
        }


    }
}
