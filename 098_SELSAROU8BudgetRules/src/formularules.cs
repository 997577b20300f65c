/*
 * Turns budget formula text into the pieces needed to evaluate it, and builds query filters from
 * budget rows. An expression is first split into single function calls. Each call's function is
 * then looked up in the U8 service libraries to see whether it takes a project parameter and which
 * four-digit target code it maps to. BindQueryString turns a table of budget rows into an item
 * list and a caliber filter. The quote-aware helpers InStrA and ReplaceA do all the text scanning
 * and ignore anything between double quotes. Form data, projects, archives, item periods and
 * service objects are loaded on first use and kept in fields, so one instance carries state across
 * calls. Failed function lookups report their message through ShareString.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;
using U8SrvInterface;

using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 公式规则
    /// </summary>
    public partial class FormulaRules : RulesBase
    {
        /// <summary>
        /// Calls the four-argument overload with IsParm false, so every occurrence of find that
        /// lies outside double quotes is replaced, whatever characters surround it.
        /// </summary>
        public string ReplaceA(string Expression, string find, string replace)
        {
            return ReplaceA(Expression, find, replace, false);
        }

        #region  常量

        const string c_DepartMent = "部门";
        const string c_Organ = "集团企业";
        /// <summary>
        /// IsExistsProjectParm searches a function's format string for this placeholder to decide
        /// whether the function takes a project code.
        /// </summary>
        const string c_ProjectParmName = "<项目编码>";
        const string c_CustomArchiveName = "自定义档案";
        /// <summary>
        /// uniformStrParms，预算版本号
        /// </summary>
        private const string c_BgVersion = "预算版本号";
        /// <summary>
        /// 预算周期类型
        /// </summary>
        private const string c_PeriodTypeKey = "周期类型";
        /// <summary>
        /// 预算周期
        /// </summary>
        private const string c_PeriodKey = "预算周期";
        /// <summary>
        /// 年
        /// </summary>
        private const string c_PeriodYear = "年";
        /// <summary>
        /// 季
        /// </summary>
        private const string c_PeriodSeason = "季";
        /// <summary>
        /// 月
        /// </summary>
        private const string c_PeriodMonth = "月";
        /// <summary>
        /// 公式中的年份
        /// </summary>
        private const string c_FormulaYear = "年份";
        /// <summary>
        /// 公式中的季度
        /// </summary>
        private const string c_FormulaSeason = "季度";
        /// <summary>
        /// 公式中的月份
        /// </summary>
        private const string c_FormulaMonth = "月份";
        /// <summary>
        /// 会计年度
        /// </summary>
        private const string c_AccountYearKey = "账套年度";
        /// <summary>
        /// 账套号
        /// </summary>
        private const string c_AccountIdKey = "账套号";


        #region 取预算账内容需要的


        /// <summary>
        /// Column names used when reading relations between source and related tables for
        /// budget-account content.
        /// </summary>
        const string bConst_Field = "bConst";
        const string SourceTableID_Field = "SourceTableID";
        const string RelationTableID_Field = "RelationTableID";
        const string SourceTableName_Field = "SourceTableName";
        const string RelationTableName_Field = "RelationTableName";

        /// <summary>
        /// X/Y position columns of the calculation table; GetCalcTable declares both as short.
        /// </summary>
        const string IXPOS = "iXPos";
        const string IYPOS = "iYPos";

        /// <summary>
        /// Period, expression and value columns of the calculation table. The "new" pair holds a
        /// rewritten expression alongside its value.
        /// </summary>
        const string PeriodType_Field = "cPeriodType";
        const string Period_Field = "iPeriod";
        const string Expression_Field = "Expression";
        const string Value_Field = "value";
        const string NewExpression_Field = "newExpression";
        const string NewValue_Field = "newvalue";

        #endregion
        #endregion

        /// <summary>
        /// Created in both constructors on the account connection string. The other access and
        /// service objects below are created lazily by their getters.
        /// </summary>
        private FormulaAccess mFormulaAccess;
        private U8SrvInterface.U8FetchCalculateClass mU8FetchCalculate;
        /// <summary>
        /// Only the LoginData constructor sets this. GetU8FetchCalculate reads account ID, year,
        /// operation date and database name from it, and the project lookups pass it to the project
        /// access.
        /// </summary>
        private LoginData mLogin;
        private Archive[] mArcs;
        private ProjectData mprojectdata;
        /// <summary>
        /// Filled once by GetItemPeriodDataByItemList and never reloaded. A later call with a
        /// different item list still gets the first result.
        /// </summary>
        private DataTable mitemperioddata;
        private U8SrvInterface.U8ServiceLibrarysClass mU8ServiceLibrarys;
        private BgFormAccess mBgFormAccess;
        private MakingAccess mMakingAccess;
        /// <summary>
        /// Holds the form rows of the most recently requested item code. GetBgFormDataByItemCode
        /// compares the first row's cItemCode to decide whether to refetch.
        /// </summary>
        private DataTable mCurBgFormData;
        private string strCurItemCode;
        private ArrayList arrTargetList;

        /// <summary>
        /// Takes the connection string from the login, and keeps the login for later service
        /// initialization and project queries.
        /// </summary>
        public FormulaRules(LoginData data)
            : base(data.AccountDatabaseConnectionString)
        {
            mLogin = data;
            mFormulaAccess = new FormulaAccess(AccountSqlConnectionString);
        }

        /// <summary>
        /// Leaves mLogin unset, so members that read login fields are meant for instances built
        /// with the LoginData constructor.
        /// </summary>
        public FormulaRules(string connString)
            : base(connString)
        {
            mFormulaAccess = new FormulaAccess(AccountSqlConnectionString);
        }

        #region business

        //bussiness Methods
        private DataTable GetBgFormDataByItemCode(string sItemCode)
        {
            // A placeholder table is created on first use only so that the Rows.Count checks below
            // have something to read.
            if (mCurBgFormData == null)
            {
                mCurBgFormData = new DataTable("BG_Forms");
            }
            // An empty cache is refetched. If the query itself returns no rows, every call goes
            // back to the database.
            if (mCurBgFormData.Rows.Count <= 0)
            {
                mCurBgFormData = GetBgFormAccess().GetFormsProjectGroupData("'" + EscapeQuote(sItemCode) + "'", "");
            }
            // Refetches when the cached rows belong to another item, e.g. cached "01" when "0201"
            // is requested. The item code is quoted and escaped because the access method receives
            // it as a SQL list literal.
            if (mCurBgFormData.Rows.Count > 0 && mCurBgFormData.Rows[0]["cItemCode"].ToString() != sItemCode)
            {
                mCurBgFormData = GetBgFormAccess().GetFormsProjectGroupData("'" + EscapeQuote(sItemCode) + "'", "");
            }
            return mCurBgFormData;
        }

        /// <summary>
        /// 如果只有指标,没有指标值  转换
        /// </summary>
        /// <param name="olddata"></param>
        /// <returns></returns>
        private DataSet ConvertItemRelationNotTarget(DataSet olddata)
        {
            // Only data that carries target columns is changed. The change is made on a copy, so
            // the caller's DataSet keeps its columns, and CompressItemsDataSet then runs on the
            // copy without those columns. Data without target columns is returned as the same
            // instance.
            if (olddata.Tables[0].Columns.Contains("cSourceTarget"))
            {
                DataSet newdata = olddata.Copy();
                newdata.Tables[0].Columns.Remove("cSourceTarget");
                newdata.Tables[0].Columns.Remove("cRelationTarget");
                CompressItemsDataSet(ref newdata);
                return newdata;
            }
            return olddata;
        }


        /// <summary>
        /// Recursively collects the source items that feed ItemCode into itemList. itemList is a
        /// list of quoted codes, each with a trailing comma, e.g. "'01','0203',". It must not be
        /// null. It also serves as the visited set that stops cycles.
        /// </summary>
        public void GetSourceList(string ItemCode, DataSet olddata, ref string itemList)
        {
            //获取来源项目列表
            try
            {

                DataSet olddataitem = ConvertItemRelationNotTarget(olddata);
                DataTable dt = olddataitem.Tables[0];
                string sItemCode = EscapeQuote(ItemCode);
                // Matches relations by code prefix in either direction. Item "0101" matches
                // cRelationItem "01" ('0101' like '01%') and "010102" ('010102' like '0101%').
                // Rows where an item relates to itself are left for the second pass.
                DataRow[] dr = dt.Select("('" + sItemCode + "' like cRelationItem+'%' or cRelationItem like '" + sItemCode + "%') and cRelationItem<>cSourceItem");
                foreach (DataRow r2 in dr)
                {
                    // A source is recursed into only the first time it is added. Without this
                    // check, two items that name each other as sources would recurse forever.
                    if (itemList.IndexOf("'" + EscapeQuote(r2["cSourceItem"].ToString()) + "',") <= -1)
                    {
                        itemList = itemList + "'" + EscapeQuote(r2["cSourceItem"].ToString()) + "',";
                        GetSourceList(r2["cSourceItem"].ToString(), olddataitem, ref itemList);
                    }
                }
                DataTable dt2 = olddataitem.Tables[0];
                // Self-relations, where source equals relation, add their item without recursing,
                // since recursing would only revisit the same code.
                DataRow[] dr2 = dt2.Select("('" + sItemCode + "' like cRelationItem+'%' or cRelationItem like '" + sItemCode + "%') and cRelationItem=cSourceItem");
                foreach (DataRow r4 in dr2)
                {
                    if (itemList.IndexOf("'" + EscapeQuote(r4["cSourceItem"].ToString()) + "',") <= -1)
                    {
                        itemList = itemList + "'" + EscapeQuote(r4["cSourceItem"].ToString()) + "',";
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps a single function call to a four-digit target code. The function is resolved by
        /// library GUID and by the function name found before the first unquoted "(". The lookup
        /// then switches on the function's English name.
        /// </summary>
        private string GetTargetCodeByFormula(string Expression)
        {
            string sLibguid;
            string sFname;
            U8ServiceFunctions libfunctions;
            U8ServiceFunction lib;

            try
            {
                // Expression is passed by ref, so the function name on the next line is read from
                // the text as the library call leaves it.
                sLibguid = GetU8ServiceLibrarys().GetGUIDByFormula(ref Expression);
                sFname = GetFunctionNameByFormula(Expression);
                libfunctions = GetU8ServiceLibrarys()[sLibguid].functions;
                lib = libfunctions[sFname];
                string s = lib.funcENGName.ToString();
                string sOutValue = "";
                // Only the listed English names produce a code. Any other function resolves
                // successfully but returns "", which GetProjectListByExpression treats as an
                // error.
                switch (s.ToUpper())
                {
                    case "YSQCJE": sOutValue = "1111"; break;
                    case "YSQCSL": sOutValue = "1112"; break;
                    case "YSQCWB": sOutValue = "1113"; break;
                    case "YSFSJE": sOutValue = "1121"; break;
                    case "YSFSSL": sOutValue = "1122"; break;
                    case "YSFSWB": sOutValue = "1123"; break;
                    case "YSFSJG": sOutValue = "1124"; break;
                    case "YSLJFSJE": sOutValue = "1131"; break;
                    case "YSLJFSSL": sOutValue = "1132"; break;
                    case "YSLJFSWB": sOutValue = "1133"; break;
                    case "YSQMJE": sOutValue = "1141"; break;
                    case "YSQMSL": sOutValue = "1142"; break;
                    case "YSQMWB": sOutValue = "1143"; break;
                }
                return sOutValue;
            }
            catch
            {
                // A failed lookup stores the message in ShareString and returns "". The caller
                // then throws that message.
                ShareString = "表达式中的函数不存在";
                return "";
            }
        }

        /// <summary>
        /// Returns true when the called function's format string contains the project-code
        /// placeholder. Lookup failure sets ShareString and returns false, so that call is treated
        /// as having no project parameter.
        /// </summary>
        private bool IsExistsProjectParm(string Expression)
        {
            try
            {
                string sLibguid = GetU8ServiceLibrarys().GetGUIDByFormula(ref Expression);
                string sFname = GetFunctionNameByFormula(Expression);
                U8ServiceFunctions libfunctions = GetU8ServiceLibrarys()[sLibguid].functions;
                U8ServiceFunction lib = libfunctions[sFname];
                string s = lib.funcFormat.ToString();
                if (s.IndexOf(c_ProjectParmName) > -1)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                ShareString = "表达式中的函数不存在";
                return false;
            }
        }

        /// <summary>
        /// Builds a cItemCode/cTargetCode row for each project-parameter call in the expression.
        /// The item code is the first argument with its double quotes removed, so F("0101",…)
        /// yields 0101.
        /// </summary>
        private DataTable GetProjectListByExpression(string sExpr)
        {
            DataTable data = new DataTable();
            data.Columns.Add("cItemCode", typeof(string));
            data.Columns.Add("cTargetCode", typeof(string));
            ArrayList list = GetFormulaListByExpression(sExpr);
            foreach (string sitem in list)
            {
                if (IsExistsProjectParm(sitem))
                {
                    // Both positions are quote-aware: the argument runs from the first unquoted
                    // "(" to the first unquoted ",".
                    int p1 = InStrA(sitem, "(", 0);
                    int p2 = InStrA(sitem, ",", 0);
                    string sitemitme = sitem.Substring(p1 + 1, p2 - p1 - 1);
                    string strPro_Target = GetTargetCodeByFormula(sitem);
                    if (strPro_Target != "")
                    {
                        DataRow dr = data.NewRow();
                        dr["cItemCode"] = sitemitme.Replace("\"", "");
                        dr["cTargetCode"] = strPro_Target;
                        data.Rows.Add(dr);
                        dr = null;
                    }
                    else
                    {
                        // A project-parameter function with no mapped target code aborts the whole
                        // expression with the message left in ShareString.
                        throw new AppException(ShareString);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// 将确定的As的表达式转化为表达式的数组
        /// </summary>
        /// <param name="Expression"></param>
        /// <returns></returns>
        public ArrayList GetFormulaListByExpression(string Expression)
        {
            // Spaces outside quotes are removed first, so the operator scans below only have to
            // deal with operator characters.
            string expression = ReplaceA(Expression, " ", "", false);
            int i = 0;
            int j = 0;
            int index2;
            ArrayList list = new ArrayList();
            // Each pass finds the next unquoted "(" at or after i and extracts the call that owns
            // it. i then moves past that call's closing parenthesis.
            while (i <= expression.Length - 1)
            {
                index2 = InStrA(expression, "(", i);

                if (index2 == -1)
                {
                    break;
                }
                int n = index2 - 1;
                // The function name starts just after the nearest operator, parenthesis or comma
                // to the left of "(". In "A+SUM(…)" the start is the "S".
                for (; n >= 0; n--)  //从index（index为左括号处）开始找起 直到第一次遇到+ - * /等符号时停止循环，
                {
                    //在表达式中就停止对左括号的查找(左括号右方的一条公式开始)
                    if (InStrA("+-*/%(),", expression.Substring(n, 1), 0) != -1)
                    {
                        break;
                    }
                }
                int index = n + 1;
                int p;
                int k = 0;
                int q = 0;
                n = index;

                // Scans forward to the ")" that closes the call. k counts nesting depth, and
                // characters inside double quotes are skipped by the quote count q.
                for (; n <= expression.Length; n++)
                {
                    if (expression.Substring(n, 1) == "\"")
                    {
                        q++;
                        continue;
                    }
                    if (q % 2 != 0)
                    {
                        continue;
                    }
                    if (expression.Substring(n, 1) == "(")
                    {
                        k++;
                        continue;
                    }

                    if (expression.Substring(n, 1) == ")")
                    {
                        if (k <= 1)
                        {
                            break;
                        }
                        k--;
                        continue;
                    }
                }

                p = n + 1;
                // If the extracted call contains a second unquoted "(", it has nested calls. The
                // text after its first "(" is parsed recursively, and the outer call itself is not
                // added.
                int index3 = InStrA(expression.Substring(index, p - index), "(", 0);
                int index4 = -1;
                if (index3 >= 0)
                {
                    index4 = InStrA(expression.Substring(index, p - index), "(", index3 + 1);
                }
                if (index4 >= 0)
                {
                    // Worked example: "A(1)+B(C(2))" yields "A(1)" directly. "B(C(2))" has a
                    // second "(", so "C(2))" is parsed and yields "C(2)". The final list is [A(1),
                    // C(2)].
                    ArrayList array = GetFormulaListByExpression(expression.Substring(index, p - index).Substring(index3 + 1));
                    foreach (string element in array)
                    {
                        list.Add(element);
                    }
                }
                else
                {
                    list.Add(expression.Substring(index, p - index));
                    j++;
                }

                i = p + 1;
            }

            return list;

        }

        /// <summary>
        /// Returns the text before the first unquoted "(", e.g. "YSQCJE" from YSQCJE(…). With no
        /// "(" the Substring length is -1 and it throws. The shown callers catch that in their own
        /// try blocks.
        /// </summary>
        private string GetFunctionNameByFormula(string formula)
        {
            return formula.Substring(0, InStrA(formula, "(", 0));
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted literal in SQL or a
        /// DataTable filter. null becomes "".
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }


        /// <summary>
        /// Creates and initializes the fetch-calculate service once, with account ID, year and
        /// operation date. It then sets the account database name. Any exception, including a
        /// missing login, surfaces as AppException with the resource message.
        /// </summary>
        private U8SrvInterface.U8FetchCalculateClass GetU8FetchCalculate()
        {
            try
            {
                if (mU8FetchCalculate == null)
                {
                    mU8FetchCalculate = new U8SrvInterface.U8FetchCalculateClass();
                    string fldvalue = mLogin.AccountID;
                    string fldvalue2 = mLogin.YearID;
                    string fldvalue3 = mLogin.OpDate;
                    mU8FetchCalculate.Initialize(ref fldvalue, ref fldvalue2, ref fldvalue3);
                    string fldValue = mLogin.UfDbName;
                    mU8FetchCalculate.InitAccountSqlConnectionString(ref fldValue);
                }
                return mU8FetchCalculate;
            }
            catch
            {
                throw new AppException(ResID_UI.MsgCanNotRetriveSOAP);
            }
        }

        /// <summary>
        /// 取子串出现的位置
        /// </summary>
        /// <param name="Expression"></param>
        /// <param name="find">子串</param>
        /// <param name="Start">开始位置</param>
        /// <returns></returns>
        public int InStrA(string Expression, string find, int Start)
        {
            // Returns the first index at or after Start where find occurs outside double quotes.
            // Quotes are counted from Start, so Start is expected to sit at an unquoted position.
            try
            {
                int t = 0;
                for (int i = Start; i < Expression.Length; i++)
                {
                    // Each double quote flips the inside/outside state. An odd count means the
                    // scan is inside a quoted string, e.g. the "(" in F("a(b") is skipped.
                    if (Expression.Substring(i, 1) == "\"")
                    {
                        t++;
                        continue;
                    }
                    if (Expression.Substring(i, find.Length) == find && t % 2 == 0)
                    {
                        return i;
                    }
                }
                return -1;
            }
            catch
            {
                // A Substring past the end throws once fewer than find.Length characters remain.
                // By then every full-length position has been tested, so the result is still "not
                // found".
                return -1;
            }
        }

        /// <summary>
        /// replace函数加入左右
        /// </summary>
        /// <param name="Expression">原始字符串</param>
        /// <param name="find">查找子串</param>
        /// <param name="replace">替换子串</param>
        /// <param name="IsParm">判断子串的左右是否存在%" 符号为True</param>
        /// <returns></returns>
        public string ReplaceA(string Expression, string find, string replace, bool IsParm)
        {
            int j = 0;
            int i;
            string exp = "";

            // Copies the expression character by character and swaps in replace only at matches
            // outside quotes. Quote characters are always copied and toggle the quoted state
            // through j.
            for (i = 0; i <= Expression.Length - 1; i++)
            {
                if (Expression.Substring(i, 1) == "\"")
                {
                    j++;
                    exp += Expression.Substring(i, 1);
                    continue;
                }
                // When fewer characters remain than find's length, no match is possible, so the
                // rest is copied unchanged.
                if (Expression.Length - i < find.Length)
                {
                    exp += Expression.Substring(i, 1);
                    continue;
                }

                if (Expression.Substring(i, find.Length) == find)
                {
                    bool flag = false;
                    // With IsParm false any unquoted match is replaced. With IsParm true the match
                    // must stand alone as an argument, preceded by "(", space, comma or the start,
                    // and followed by ")", space, comma or the end.
                    if (!IsParm)
                    {
                        flag = true;
                    }
                    else
                    {
                        if (i > 0)
                        {
                            if (Expression.Substring(i - 1, 1) != "(" && Expression.Substring(i - 1, 1) != " " && Expression.Substring(i - 1, 1) != ",")
                            {
                                flag = false;
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            flag = true;
                        }

                        if (flag)
                        {
                            if (i + find.Length < Expression.Length)
                            {
                                // Example with IsParm true: in "F(年,年份)" replacing "年" by "X"
                                // gives "F(X,年份)". The second occurrence is followed by "份", so
                                // flag becomes false.
                                if (Expression.Substring(i + find.Length, 1) != ")" && Expression.Substring(i + find.Length, 1) != " " && Expression.Substring(i + find.Length, 1) != ",")
                                {
                                    flag = false;
                                }
                                else
                                {
                                    flag = true;
                                }
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    if (flag && j % 2 == 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                    if (flag)
                    {
                        exp = exp + replace;
                        // Skips the rest of the matched text. The loop's own increment supplies
                        // the last step.
                        i = i + find.Length - 1;
                    }
                    else
                    {
                        exp += Expression.Substring(i, 1);
                    }
                    continue;

                }
                exp += Expression.Substring(i, 1);

            }
            return exp;
        }

        /// <summary>
        /// Finds the first row in rows with the same item, target, version and all three caliber
        /// key/code pairs. It then copies fPeriod1…fPeriod12 into nrow only where nrow is DBNull
        /// and the source is not. Values are compared as strings, so DBNull and "" count as equal.
        /// Returns whether a match was found.
        /// </summary>
        private bool FillData(DataRow nrow, DataRow[] rows)
        {
            for (int j = 0; j < rows.Length; j++)
            {
                if (rows[j]["cItemCode"].ToString() == nrow["cItemCode"].ToString() && rows[j]["cTargetCode"].ToString() == nrow["cTargetCode"].ToString() && rows[j]["cVersionCode"].ToString() == nrow["cVersionCode"].ToString() && rows[j]["cCaliberKey1"].ToString() == nrow["cCaliberKey1"].ToString() && rows[j]["cCaliberCode1"].ToString() == nrow["cCaliberCode1"].ToString() && rows[j]["cCaliberKey2"].ToString() == nrow["cCaliberKey2"].ToString() && rows[j]["cCaliberCode2"].ToString() == nrow["cCaliberCode2"].ToString() && rows[j]["cCaliberKey3"].ToString() == nrow["cCaliberKey3"].ToString() && rows[j]["cCaliberCode3"].ToString() == nrow["cCaliberCode3"].ToString())
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        if (nrow["fPeriod" + i.ToString().Trim()] == System.DBNull.Value && rows[j]["fPeriod" + i.ToString().Trim()] != System.DBNull.Value)
                        {
                            nrow["fPeriod" + i.ToString().Trim()] = rows[j]["fPeriod" + i.ToString().Trim()];
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        private MakingAccess GetMakingAccess()
        {
            if (mMakingAccess == null)
            {
                mMakingAccess = new MakingAccess(AccountSqlConnectionString);
            }
            return mMakingAccess;
        }

        private BgFormAccess GetBgFormAccess()
        {
            if (mBgFormAccess == null)
            {
                mBgFormAccess = new BgFormAccess(AccountSqlConnectionString);
            }
            return mBgFormAccess;
        }
        /// <summary>
        /// Only the first call queries. Later calls return the cached table whatever ItemList they
        /// pass.
        /// </summary>
        private DataTable GetItemPeriodDataByItemList(string ItemList)
        {
            if (mitemperioddata == null)
            {
                mitemperioddata = new DataTable();
                mitemperioddata = GetBgFormAccess().GetPeriodByProject(ItemList);
            }
            return mitemperioddata;
        }

        /// <summary>
        /// Returns null until GetItemPeriodDataByItemList has run once.
        /// </summary>
        private DataTable GetItemPeriodData()
        {
            return mitemperioddata;
        }

        /// <summary>
        /// Loads the full project list once, then selects by exact code. When no project matches,
        /// rows[0] throws IndexOutOfRangeException.
        /// </summary>
        private DataRow GetProjectByItemCode(string ItemCode)
        {
            if (mprojectdata == null)
            {
                mprojectdata = new SELSARO.U8.Budget.Access.ProjectAccess(AccountSqlConnectionString).Project1TailList(mLogin);
            }
            DataRow[] rows;

            rows = mprojectdata.Select("cItemCode='" + EscapeQuote(ItemCode) + "'");

            return rows[0];
        }

        /// <summary>
        /// A prefix match, so "01" also returns "0101" and "010203". An empty array means no
        /// project has that prefix.
        /// </summary>
        private DataRow[] GetProjectListByItemCode(string ItemCode)
        {
            if (mprojectdata == null)
            {
                mprojectdata = new SELSARO.U8.Budget.Access.ProjectAccess(AccountSqlConnectionString).Project1TailList(mLogin);
            }
            DataRow[] rows;

            rows = mprojectdata.Select("cItemCode like '" + EscapeQuote(ItemCode) + "%'");

            return rows;
        }

        private Archive[] GetArchives()
        {
            if (mArcs == null)
            {
                ArchiveAccess pAccess = new ArchiveAccess(AccountSqlConnectionString);
                mArcs = pAccess.GetArchives();
            }
            return mArcs;
        }

        /// <summary>
        /// Returns the first archive whose KeyWord equals cKey exactly, or null when none does.
        /// </summary>
        private Archive GetArchivesItem(string cKey)
        {
            foreach (Archive ArcType in GetArchives())
            {
                if (ArcType.KeyWord == cKey)
                {
                    return ArcType;
                }
            }
            return null;
        }

        /// <summary>
        /// Each call returns a new empty table with this schema. Rows added to one table are not
        /// shared with another.
        /// </summary>
        private DataTable GetCalcTable()
        {
            DataTable dt2 = new DataTable("calctable");
            DataColumnCollection columns = dt2.Columns;
            columns.Add("cItemCode", typeof(string));
            columns.Add("cTargetCode", typeof(string));
            columns.Add("cCaliberKey1", typeof(string));
            columns.Add("cCaliberCode1", typeof(string));
            columns.Add("cCaliberKey2", typeof(string));
            columns.Add("cCaliberCode2", typeof(string));
            columns.Add("cCaliberKey3", typeof(string));
            columns.Add("cCaliberCode3", typeof(string));
            columns.Add("cVersionCode", typeof(string));
            columns.Add(IXPOS, typeof(short));
            columns.Add(IYPOS, typeof(short));
            columns.Add(PeriodType_Field, typeof(string));
            columns.Add(Period_Field, typeof(short));
            columns.Add(Expression_Field, typeof(string));
            columns.Add(Value_Field, typeof(decimal));
            columns.Add(NewExpression_Field, typeof(string));
            columns.Add(NewValue_Field, typeof(decimal));
            return dt2;
        }

        /// <summary>
        /// Builds strItemList, a comma-separated list of quoted item codes, and strCaliberfor, a
        /// SQL filter starting with " and (". Up to three distinct caliber keys are collected in
        /// order of first appearance, each with its own list of codes. Returns false with
        /// ShareString set when no usable row remains.
        /// </summary>
        private bool BindQueryString(DataTable dt, ref string strItemList, ref string strCaliberfor)
        {
            StringBuilder strItems = new StringBuilder();
            StringBuilder strCaliber1 = new StringBuilder();
            StringBuilder strCaliber2 = new StringBuilder();
            StringBuilder strCaliber3 = new StringBuilder();
            StringBuilder strCaliberfors = new StringBuilder();
            StringBuilder strCaliberfor1 = new StringBuilder();
            StringBuilder strCaliberfor2 = new StringBuilder();
            StringBuilder strCaliberfor3 = new StringBuilder();
            string strCaliber1Key = "";
            string strCaliber2Key = "";
            string strCaliber3Key = "";
            foreach (DataRow dr in dt.Rows)
            {

                // Rows whose target code has "5" as its fourth character are skipped entirely.
                // Target codes shorter than four characters make Substring throw.
                if (dr["cTargetCode"].ToString().Substring(3, 1) != "5")
                {
                    if (strItems.ToString().IndexOf("'" + EscapeQuote(dr["cItemCode"].ToString()) + "'") <= -1)
                        strItems.Append("'" + EscapeQuote(dr["cItemCode"].ToString()) + "',");

                    // Slot 2 is examined only when slot 1 has a key, and slot 3 only when slot 2
                    // has one. Keys go to the first free of the three key variables not already
                    // holding them. A fourth distinct key is ignored.
                    if (dr["cCaliberKey1"].ToString() != "")
                    {
                        if (strCaliber1Key == "")
                        {
                            strCaliber1Key = dr["cCaliberKey1"].ToString();
                        }
                        else if (strCaliber2Key == "" && dr["cCaliberKey1"].ToString() != strCaliber1Key)
                        {
                            strCaliber2Key = dr["cCaliberKey1"].ToString();
                        }
                        else if (strCaliber3Key == "" && dr["cCaliberKey1"].ToString() != strCaliber1Key && dr["cCaliberKey1"].ToString() != strCaliber2Key)
                        {
                            strCaliber3Key = dr["cCaliberKey1"].ToString();
                        }
                        if (dr["cCaliberCode1"].ToString() != "")
                        {
                            // Each code is filed under the key variable that matches its slot's
                            // key and added once. Its membership is checked against the "'code',"
                            // pattern.
                            if (dr["cCaliberKey1"].ToString() == strCaliber1Key)
                            {
                                if (strCaliber1.ToString().IndexOf("'" + dr["cCaliberCode1"].ToString() + "',") <= -1)
                                    strCaliber1.Append("'" + dr["cCaliberCode1"].ToString() + "',");
                            }
                            else if (dr["cCaliberKey1"].ToString() == strCaliber2Key)
                            {
                                if (strCaliber2.ToString().IndexOf("'" + dr["cCaliberCode1"].ToString() + "',") <= -1)
                                    strCaliber2.Append("'" + dr["cCaliberCode1"].ToString() + "',");
                            }
                            else if (dr["cCaliberKey1"].ToString() == strCaliber3Key)
                            {
                                if (strCaliber3.ToString().IndexOf("'" + dr["cCaliberCode1"].ToString() + "',") <= -1)
                                    strCaliber3.Append("'" + dr["cCaliberCode1"].ToString() + "',");
                            }
                        }
                        if (dr["cCaliberKey2"].ToString() != "")
                        {
                            if (strCaliber1Key == "")
                            {
                                strCaliber1Key = dr["cCaliberKey2"].ToString();
                            }
                            else if (strCaliber2Key == "" && dr["cCaliberKey2"].ToString() != strCaliber1Key)
                            {
                                strCaliber2Key = dr["cCaliberKey2"].ToString();
                            }
                            else if (strCaliber3Key == "" && dr["cCaliberKey2"].ToString() != strCaliber1Key && dr["cCaliberKey2"].ToString() != strCaliber2Key)
                            {
                                strCaliber3Key = dr["cCaliberKey2"].ToString();
                            }
                            if (dr["cCaliberCode2"].ToString() != "")
                            {
                                if (dr["cCaliberKey2"].ToString() == strCaliber1Key)
                                {
                                    if (strCaliber1.ToString().IndexOf("'" + dr["cCaliberCode2"].ToString() + "',") <= -1)
                                        strCaliber1.Append("'" + dr["cCaliberCode2"].ToString() + "',");
                                }
                                else if (dr["cCaliberKey2"].ToString() == strCaliber2Key)
                                {
                                    if (strCaliber2.ToString().IndexOf("'" + dr["cCaliberCode2"].ToString() + "',") <= -1)
                                        strCaliber2.Append("'" + dr["cCaliberCode2"].ToString() + "',");
                                }
                                else if (dr["cCaliberKey2"].ToString() == strCaliber3Key)
                                {
                                    if (strCaliber3.ToString().IndexOf("'" + dr["cCaliberCode2"].ToString() + "',") <= -1)
                                        strCaliber3.Append("'" + dr["cCaliberCode2"].ToString() + "',");
                                }
                            }
                            if (dr["cCaliberKey3"].ToString() != "")
                            {
                                if (strCaliber1Key == "")
                                {
                                    strCaliber1Key = dr["cCaliberKey3"].ToString();
                                }
                                else if (strCaliber2Key == "" && dr["cCaliberKey3"].ToString() != strCaliber1Key)
                                {
                                    strCaliber2Key = dr["cCaliberKey3"].ToString();
                                }
                                else if (strCaliber3Key == "" && dr["cCaliberKey3"].ToString() != strCaliber1Key && dr["cCaliberKey3"].ToString() != strCaliber2Key)
                                {
                                    strCaliber3Key = dr["cCaliberKey3"].ToString();
                                }
                                if (dr["cCaliberCode3"].ToString() != "")
                                {
                                    if (dr["cCaliberKey3"].ToString() == strCaliber1Key)
                                    {
                                        if (strCaliber1.ToString().IndexOf("'" + dr["cCaliberCode3"].ToString() + "',") <= -1)
                                            strCaliber1.Append("'" + dr["cCaliberCode3"].ToString() + "',");
                                    }
                                    else if (dr["cCaliberKey3"].ToString() == strCaliber2Key)
                                    {
                                        if (strCaliber2.ToString().IndexOf("'" + dr["cCaliberCode3"].ToString() + "',") <= -1)
                                            strCaliber2.Append("'" + dr["cCaliberCode3"].ToString() + "',");
                                    }
                                    else if (dr["cCaliberKey3"].ToString() == strCaliber3Key)
                                    {
                                        if (strCaliber3.ToString().IndexOf("'" + dr["cCaliberCode3"].ToString() + "',") <= -1)
                                            strCaliber3.Append("'" + dr["cCaliberCode3"].ToString() + "',");
                                    }
                                }
                            }
                        }
                    }

                }

            }

            // Keys are escaped here because they are embedded in quoted literals below. Codes lose
            // their quotes when the lists are split instead.
            strCaliber1Key = strCaliber1Key.Replace("'", "''");
            strCaliber2Key = strCaliber2Key.Replace("'", "''");
            strCaliber3Key = strCaliber3Key.Replace("'", "''");

            char[] charr = { ',' };
            string[] cal;
            int i, j, k;
            // The key 2 and key 3 clauses are built only inside this block, so they appear only
            // when key 1 collected at least one code.
            if (strCaliber1.Length > 0)
            {
                strCaliber1.Remove(strCaliber1.Length - 1, 1);
                string strC1 = strCaliber1.ToString().Replace("'", "");
                cal = strC1.Split(charr);
                // For one key, a row passes if, in any of the three slots, the key is null, or the
                // key matches and the code is a prefix-relative of a collected code. With codes 01
                // and 0203, cCaliberCode1 "010" passes ('010' like '01%') and "02" passes ('0203'
                // like '02%').
                strCaliberfor1.Append("((isnull(cCaliberKey1,'')='" + strCaliber1Key + "' and (");
                strCaliberfor2.Append(" or ((isnull(cCaliberKey2,'')='" + strCaliber1Key + "' and (");
                strCaliberfor3.Append(" or ((isnull(cCaliberKey3,'')='" + strCaliber1Key + "' and (");
                for (i = 0; i < cal.Length; i++)
                {
                    if (i != 0)
                    {
                        strCaliberfor1.Append(" or ");
                        strCaliberfor2.Append(" or ");
                        strCaliberfor3.Append(" or ");
                    }
                    strCaliberfor1.Append(" isnull(cCaliberCode1,'') like '" + cal[i] + "%' or '" + cal[i] + "' like isnull(cCaliberCode1,'')+'%'");
                    strCaliberfor2.Append(" isnull(cCaliberCode2,'') like '" + cal[i] + "%' or '" + cal[i] + "' like isnull(cCaliberCode2,'')+'%'");
                    strCaliberfor3.Append(" isnull(cCaliberCode3,'') like '" + cal[i] + "%' or '" + cal[i] + "' like isnull(cCaliberCode3,'')+'%'");
                }
                strCaliberfor1.Append(")) or cCaliberKey1 is null)");
                strCaliberfor2.Append(")) or cCaliberKey2 is null)");
                strCaliberfor3.Append(")) or cCaliberKey3 is null)");
                // A clause is appended only while the total stays within 20000 characters. A
                // clause that would exceed that is dropped, and the filter is looser instead of
                // longer.
                if (strCaliberfor1.Length + strCaliberfor2.Length + strCaliberfor3.Length <= 20000)
                    strCaliberfors.Append("(" + strCaliberfor1.ToString() + strCaliberfor2.ToString() + strCaliberfor3.ToString() + ")");
                if (strCaliber2.Length > 0)
                {
                    strCaliber2.Remove(strCaliber2.Length - 1, 1);
                    strC1 = strCaliber2.ToString().Replace("'", "");
                    cal = strC1.Split(charr);
                    strCaliberfor1.Remove(0, strCaliberfor1.Length);
                    strCaliberfor2.Remove(0, strCaliberfor2.Length);
                    strCaliberfor3.Remove(0, strCaliberfor3.Length);
                    strCaliberfor1.Append("((isnull(cCaliberKey1,'')='" + strCaliber2Key + "' and (");
                    strCaliberfor2.Append(" or ((isnull(cCaliberKey2,'')='" + strCaliber2Key + "' and (");
                    strCaliberfor3.Append(" or ((isnull(cCaliberKey3,'')='" + strCaliber2Key + "' and (");
                    for (j = 0; j < cal.Length; j++)
                    {
                        if (j != 0)
                        {
                            strCaliberfor1.Append(" or ");
                            strCaliberfor2.Append(" or ");
                            strCaliberfor3.Append(" or ");
                        }
                        strCaliberfor1.Append(" isnull(cCaliberCode1,'') like '" + cal[j] + "%' or '" + cal[j] + "' like isnull(cCaliberCode1,'')+'%'");
                        strCaliberfor2.Append(" isnull(cCaliberCode2,'') like '" + cal[j] + "%' or '" + cal[j] + "' like isnull(cCaliberCode2,'')+'%'");
                        strCaliberfor3.Append(" isnull(cCaliberCode3,'') like '" + cal[j] + "%' or '" + cal[j] + "' like isnull(cCaliberCode3,'')+'%'");
                    }
                    strCaliberfor1.Append(")) or cCaliberKey1 is null)");
                    strCaliberfor2.Append(")) or cCaliberKey2 is null)");
                    strCaliberfor3.Append(")) or cCaliberKey3 is null)");
                    // Clauses for different keys are joined with " and ", so a row has to satisfy
                    // the condition for every key that was kept.
                    if (strCaliberfor1.Length + strCaliberfor2.Length + strCaliberfor3.Length + strCaliberfors.Length <= 20000)
                        strCaliberfors.Append((strCaliberfors.Length > 0 ? " and (" : "(") + strCaliberfor1.ToString() + strCaliberfor2.ToString() + strCaliberfor3.ToString() + ")");
                    if (strCaliber3.Length > 0)
                    {
                        strCaliber3.Remove(strCaliber3.Length - 1, 1);
                        strC1 = strCaliber3.ToString().Replace("'", "");
                        cal = strC1.Split(charr);
                        strCaliberfor1.Remove(0, strCaliberfor1.Length);
                        strCaliberfor2.Remove(0, strCaliberfor2.Length);
                        strCaliberfor3.Remove(0, strCaliberfor3.Length);
                        strCaliberfor1.Append("((isnull(cCaliberKey1,'')='" + strCaliber3Key + "' and (");
                        strCaliberfor2.Append(" or ((isnull(cCaliberKey2,'')='" + strCaliber3Key + "' and (");
                        strCaliberfor3.Append(" or ((isnull(cCaliberKey3,'')='" + strCaliber3Key + "' and (");
                        for (k = 0; k < cal.Length; k++)
                        {
                            if (k != 0)
                            {
                                strCaliberfor1.Append(" or ");
                                strCaliberfor2.Append(" or ");
                                strCaliberfor3.Append(" or ");
                            }
                            strCaliberfor1.Append(" isnull(cCaliberCode1,'') like '" + cal[k] + "%' or '" + cal[k] + "' like isnull(cCaliberCode1,'')+'%'");
                            strCaliberfor2.Append(" isnull(cCaliberCode2,'') like '" + cal[k] + "%' or '" + cal[k] + "' like isnull(cCaliberCode2,'')+'%'");
                            strCaliberfor3.Append(" isnull(cCaliberCode3,'') like '" + cal[k] + "%' or '" + cal[k] + "' like isnull(cCaliberCode3,'')+'%'");
                        }
                        strCaliberfor1.Append(")) or cCaliberKey1 is null)");
                        strCaliberfor2.Append(")) or cCaliberKey2 is null)");
                        strCaliberfor3.Append(")) or cCaliberKey3 is null)");
                        if (strCaliberfor1.Length + strCaliberfor2.Length + strCaliberfor3.Length + strCaliberfors.Length <= 20000)
                            strCaliberfors.Append((strCaliberfors.Length > 0 ? " and (" : "(") + strCaliberfor1.ToString() + strCaliberfor2.ToString() + strCaliberfor3.ToString() + ")");
                    }
                }
            }
            // strCaliberfor is assigned only when some clause was kept. Otherwise it keeps
            // whatever value the caller passed in.
            if (strCaliberfors.Length > 0)
            {
                strCaliberfor = " and (" + strCaliberfors.ToString() + ")";
            }

            if (strItems.Length <= 0)
            {
                ShareString = "传入的预算数据为空";
                return false;
            }
            // Drops the trailing comma, so "'A','B'," becomes "'A','B'", ready to use in an SQL IN
            // list.
            strItemList = strItems.Remove(strItems.Length - 1, 1).ToString();
            return true;
        }
        #endregion
    }

}
