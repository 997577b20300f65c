/*
 * Backs a budget formula editor with function help lookup, archive code assistance, expression
 * validation and small XML descriptors for the parameters of account-fetch functions. The three
 * validators follow one path: prepare the text, call Parse on the expression object from the login
 * data, check HasError, then evaluate and check again. They return either that object's error text
 * or the literal "true". The static builders read parm1 and parm2 from a request XML and look up
 * caliber archives for an item and a three-character group code. They answer with a root element
 * holding some of key, default, list, useref, refID and readonly.
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework.U8ArchiveAdapter;
using SELSARO.U8.Budget.Access;
using UFIDA.U8.Framework.Expr;

namespace SELSARO.U8.Budget.Facade
{
    public class FunctionConsultFacade : FacadeBase
    {
        /// <summary>
        /// Instance methods work through the login given here. The static builders further down
        /// cannot reach it and make their own login from a connection string instead.
        /// </summary>
        public FunctionConsultFacade(LoginData objLogin)
            : base(objLogin)
        { 
        }

        /// <summary>
        /// 根据函数名称获取函数帮助信息
        /// </summary>
        /// <param name="FuncName"></param>
        /// <returns></returns>
        public FunctionConsultData GetFunctionConsultDataByFuncName(string FuncName)
        {
            FunctionConsultData Fdata = new FunctionConsultData();
            // Lookup by function name is handed to the data-access layer with this facade's login,
            // and its result is returned as is.
            FunctionConsultAccess Faccess = new FunctionConsultAccess(GetLoginData(), null);
            return Faccess.GetFunctionConsultDataByFuncName(FuncName);
        }

        /// <summary>
        /// 获取类型的参照
        /// </summary>
        public string GetCodeAssistant(string code)
        {
            // Archives matching the typed code are read through the account database connection
            // string, not through the facade's other access classes.
            U8ArchiveAccess access = new U8ArchiveAccess(this.GetLoginData().AccountDatabaseConnectionString);
            U8Archive[] ar = access.GetCodeAssistant(code);
            // The result is flat: one Root with U8Key and U8Name siblings alternating, not one
            // element per archive, so a reader pairs them by position. For two archives A and B
            // the order is key A, name A, key B, name B. An empty array leaves just the Root
            // element.
            XmlDocument xd = new XmlDocument();
            xd.LoadXml("<Root></Root>");
            XmlElement elem = xd.DocumentElement;
            foreach (U8Archive arch in ar)
            {
                XmlNode node;
                node = xd.CreateElement("U8Key");
                node.InnerText = arch.KeyWord;
                elem.AppendChild(node);
                node = null;

                node = xd.CreateElement("U8Name");
                node.InnerText = arch.Name;
                elem.AppendChild(node);
                node = null;
            }

            // InnerXml gives the markup without an XML declaration, since none was loaded.
            return xd.InnerXml;
        }

        /// <summary>
        /// Rewrites a formula so the expression parser can check it without real data. It removes
        /// line breaks, then swaps each caliber archive name and a fixed set of keywords for sample
        /// literals of a plausible type. The result is only used for checking and is never stored;
        /// CheckExpr and CheckLogicExpr both parse this rewritten text rather than the caller's.
        /// </summary>
        private string RelaceExprKey(string expr)
        {
            // Carriage returns and line feeds are removed first, so a formula typed over several
            // lines is parsed as one expression.
            string e = expr.Replace("\r", "").Replace("\n", "");
            // The caliber archive list is fetched on every call through a new CaliberArchiveFacade
            // sharing this login, so each check costs one lookup.
            ArchiveCollection ArchCol = new CaliberArchiveFacade(this.GetLoginData()).GetCaliberArchives();//获取表外档案

            foreach (Archive Arch in ArchCol)
            {
                // Each archive name becomes the quoted code "01", so a function argument naming an
                // archive turns into a string literal the parser accepts.
                e = StringFunction.ReplaceA(e, Arch.Name, "\"01\"", false);
            }

            //预算版本号
            e = StringFunction.ReplaceA(e, "预算版本号", "\"01\"", true);
            // The account set number and year keywords are removed outright rather than given a
            // sample value, unlike the other keywords here.
            e = StringFunction.ReplaceA(e, "账套号", "", true);
            e = StringFunction.ReplaceA(e, "账套年度", "", true);
            e = StringFunction.ReplaceA(e, "周期类型", "\"月份\"", true);
            // Budget period is handled before the month keywords. Month in its long form is
            // replaced before the single month character it contains. Otherwise the short form
            // would be replaced first and leave a stray character behind from the longer keyword.
            e = StringFunction.ReplaceA(e, "预算周期", "1", false);
            e = StringFunction.ReplaceA(e, "月份", "1", true);
            e = StringFunction.ReplaceA(e, "月", "1", true);

            return e;
        }

        /// <summary>
        /// 检查表达式的正确性
        /// </summary>
        /// <param name="expr"></param>
        public string CheckExpr(string expr)
        {
            #region 替换表达式中函数用到此方法，另外要注意表达式中有多个情况
            //因为函数中有表外档案，解析表达式时解析不了，所以要替换掉
            GetLoginData().GetExpr().Parse(RelaceExprKey(expr));
            // A syntax error from Parse ends the check here, and its message becomes the return
            // value.
            if (GetLoginData().GetExpr().HasError())
            {
                return GetLoginData().GetExpr().GetErrorInfo();
            }
            #endregion
            // ToObject is the second pass on what Parse left in the expression object. It can
            // still report an error after a clean parse, which the next test catches.
            GetLoginData().GetExpr().ToObject();
            if (GetLoginData().GetExpr().HasError())
            {
                return GetLoginData().GetExpr().GetErrorInfo();
            }
            else
            {
                // Callers compare against the literal string "true"; any other value is error text
                // meant for display.
                return "true";
            }
        }

        /// <summary>
        /// 检查为逻辑表达式
        /// </summary>
        /// <param name="expr"></param>
        public string CheckLogicExpr(string expr)
        {
            #region 替换表达式中函数用到此方法，另外要注意表达式中有多个情况
            //因为函数中有表外档案，解析表达式时解析不了，所以要替换掉
            GetLoginData().GetExpr().Parse(RelaceExprKey(expr));
            // As in CheckExpr, a parse error returns the evaluator's message before any evaluation
            // is attempted.
            if (GetLoginData().GetExpr().HasError())
            {
                return GetLoginData().GetExpr().GetErrorInfo();
            }
            #endregion

            // The expression is evaluated to text and upper-cased, so a boolean result matches
            // TRUE or FALSE however the evaluator spells it.
            string strV = GetLoginData().GetExpr().ToString().ToUpper();
            if (GetLoginData().GetExpr().HasError())
            {
                return GetLoginData().GetExpr().GetErrorInfo();
            }
            // A formula that parses and evaluates to anything else, such as a number, is rejected
            // with a fixed not-logical message instead of an evaluator error.
            if (strV != "TRUE" && strV != "FALSE")
            {
                return "此表达式不是逻辑";
            }
            return "true";
        }

        /// <summary>
        /// 检查单元格名称的逻辑表达式
        /// </summary>
        /// <param name="expr"></param>
        public string CheckCellLogicExpr(string expr)
        {
            try
            {
                // Variable names are taken from the raw text through ExpressionParse, which wraps
                // the same expression object used for parsing below.
                ExpressionParse express = new ExpressionParse(this.GetLoginData().GetExpr());
                ArrayList array = express.GetExpressionVariableNameList(expr);

                // Replacements go into a copy, so expr itself is never changed by the loop.
                string tempExpr = expr;
                foreach (string str in array)
                {
                    // The first name that is not a valid cell location ends the check with a
                    // message naming it; later names are not examined.
                    if (!StringFunction.CheckIsValidCellLocation(str))
                    {
                        return "单元格位置：" + str + "不合法！";
                    }
                    // Each accepted cell name becomes the number 1. A formula such as A1>B1 is
                    // therefore checked as 1>1, which evaluates to FALSE and still counts as a
                    // valid logical expression.
                    tempExpr = StringFunction.ReplaceA(tempExpr, str, "1", false);                
                }
                // The text is not passed through the archive and keyword rewriting used by the
                // other two checks; only cell names are replaced.
                this.GetLoginData().GetExpr().Parse(tempExpr);
                if (GetLoginData().GetExpr().HasError())
                {
                    return GetLoginData().GetExpr().GetErrorInfo();
                }

                // Same logical test as CheckLogicExpr: the evaluated, upper-cased value must be
                // exactly TRUE or FALSE.
                string strV = GetLoginData().GetExpr().ToString().ToUpper();
                if (GetLoginData().GetExpr().HasError())
                {
                    return GetLoginData().GetExpr().GetErrorInfo();
                }
                if (strV != "TRUE" && strV != "FALSE")
                {
                    return "此表达式不是逻辑";
                }            

                return "true";
            }
            catch (Exception)
            {
                // Any exception from listing variables, parsing or evaluating becomes one generic
                // invalid-expression message instead of reaching the caller.
                return "表达式不合法，请确认表达式正确！";
            }
        }

        #region 科目取数问题
        /// <summary>
        /// Returns the caliber archives configured for an item and target group as collection XML.
        /// </summary>
        public string GetFormCaliberTypeXml(string itemCode,string targetGroupCode)
        {
            FormAccess access = new FormAccess(GetLoginData(), null);
            ArchiveCollection col = access.GetFormCaliberTypes(itemCode, targetGroupCode);
            // A null collection from the access layer yields an empty string rather than empty
            // collection XML.
            if (col != null)
            {
                return col.GetXml();
            }
            return "";
        }

        /// <summary>
        /// Builds the descriptor for the budget-period parameter from the period type in parm1; key
        /// and default code and name are always the budget-period keyword itself.
        /// </summary>
        public static string GetPeriodList(string xml)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xml);
                XmlElement elem1 = xdoc.DocumentElement;
                // When parm1 is missing, SelectSingleNode returns null, and reading InnerText
                // throws; the catch passes that exception on to the caller.
                string periodType = elem1.SelectSingleNode("parm1").InnerText;

                xd.LoadXml("<root></root>");
                XmlElement elem = xd.DocumentElement;
                XmlElement temp = xd.CreateElement("key");
                temp.InnerText = "预算周期";
                elem.AppendChild(temp);
                XmlElement temp2 = xd.CreateElement("default");
                XmlElement tempc;
                XmlElement tempn;
                tempc = xd.CreateElement("code");
                tempc.InnerText = "预算周期";
                temp2.AppendChild(tempc);
                tempn = xd.CreateElement("name");
                tempn.InnerText = "预算周期";
                temp2.AppendChild(tempn);
                elem.AppendChild(temp2);

                XmlElement comboboxLst = xd.CreateElement("list");
                XmlElement tempRowElement;
                XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                // Period-independent and yearly types get a single read-only row with code and
                // name 1. Quarterly gets rows 1 to 4 and monthly gets rows 1 to 12, both editable.
                // Any other type leaves the list empty and the readonly element with no text.
                switch (periodType)
                {
                    case "周期无关":
                        isReadOnlyElement.InnerText = "true";

                        tempRowElement = xd.CreateElement("row");
                        tempc = xd.CreateElement("code");
                        tempc.InnerText = "1";
                        tempRowElement.AppendChild(tempc);
                        tempn = xd.CreateElement("name");
                        tempn.InnerText = "1";
                        tempRowElement.AppendChild(tempn);
                        comboboxLst.AppendChild(tempRowElement);

                        break;
                    case "年份":
                        isReadOnlyElement.InnerText = "true";

                        tempRowElement = xd.CreateElement("row");
                        tempc = xd.CreateElement("code");
                        tempc.InnerText = "1";
                        tempRowElement.AppendChild(tempc);
                        tempn = xd.CreateElement("name");
                        tempn.InnerText = "1";
                        tempRowElement.AppendChild(tempn);
                        comboboxLst.AppendChild(tempRowElement);

                        break;
                    case "季度":
                        isReadOnlyElement.InnerText = "false";
                        // The quarterly loop produces code 1 with name 1 followed by the quarter
                        // suffix, up to code 4, so code stays numeric while name is for display.
                        int akl = 1;
                        while (akl <= 4)
                        {
                            tempRowElement = xd.CreateElement("row");
                            tempc = xd.CreateElement("code");
                            tempc.InnerText = akl.ToString();
                            tempRowElement.AppendChild(tempc);
                            tempn = xd.CreateElement("name");
                            tempn.InnerText = akl.ToString() + "季";
                            tempRowElement.AppendChild(tempn);
                            comboboxLst.AppendChild(tempRowElement);
                            akl++;
                        }

                        break;
                    case "月份":
                        isReadOnlyElement.InnerText = "false";
                        // The monthly loop works the same way from 1 to 12 with the month suffix
                        // on each name.
                        int jkl = 1;
                        while (jkl <= 12)
                        {
                            tempRowElement = xd.CreateElement("row");
                            tempc = xd.CreateElement("code");
                            tempc.InnerText = jkl.ToString();
                            tempRowElement.AppendChild(tempc);
                            tempn = xd.CreateElement("name");
                            tempn.InnerText = jkl.ToString() + "月";
                            tempRowElement.AppendChild(tempn);
                            comboboxLst.AppendChild(tempRowElement);
                            jkl++;
                        }
                        break;
                    default:

                        break;
                }
                // This builder appends list and readonly before useref and refID, while the
                // caliber builders append readonly last, so readers should find elements by name,
                // not position.
                elem.AppendChild(comboboxLst);
                elem.AppendChild(isReadOnlyElement);

                // useref false with an empty refID marks a list-driven parameter; the Code
                // builders instead set useref true and fill refID from GetRefID.
                XmlElement useref = xd.CreateElement("useref");
                useref.InnerText = "false";
                elem.AppendChild(useref);
                XmlElement refId = xd.CreateElement("refID");
                refId.InnerText = "";
                elem.AppendChild(refId);
            }

            catch (Exception exp)
            {
                throw exp;
            }

            return xd.InnerXml;
        }

        /// <summary>
        /// Gives the static entry points a login of their own with only the connection string and
        /// the sign-in flag set; each call returns a new object.
        /// </summary>
        public static LoginData GetLogin(string conn)
        {
            LoginData loginData = new LoginData();
            loginData.AccountDatabaseConnectionString = conn;//账套库连接字符串
            loginData.IsUseU8Login = false;//不使用U8登录
            return loginData;
        }

        //判断第几个为取数的 key ，取档案,从1开始
        private static Archive GetCaliberArchive(string conn, string itemCode, string targetGroupCode, int count)
        {
            // Every lookup builds a fresh login, so a builder that also fills a list ends up
            // creating two.
            LoginData loginData = GetLogin(conn);

            FormAccess access = new FormAccess(loginData, null);
            ArchiveCollection col = access.GetFormCaliberTypes(itemCode, targetGroupCode);
            // count is 1-based: count 2 returns col[1], the second configured caliber. A null
            // collection, or one shorter than count, gives null, which the callers turn into a
            // read-only descriptor.
            if (col != null && col.Count >= count)
            {
                return col[count - 1];
            }

            return null;
        }        

        /// <summary>
        /// Describes the first caliber parameter as an editable drop-down. Key and default come
        /// from the item's first configured caliber archive, and the list offers every caliber
        /// archive known to the account.
        /// </summary>
        public static string GetCaliberKey1(string conn,string xml)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xml);
                XmlElement elem1 = xdoc.DocumentElement;
                string itemCode = elem1.SelectSingleNode("parm1").InnerText;//科目编码
                string targetGroupCode = elem1.SelectSingleNode("parm2").InnerText;//在预算方案表页代码中取预算目标代码
                // The group code is three characters starting at index 5 of parm2: for ABCDE123XYZ
                // it is 123. A parm2 shorter than eight characters makes Substring throw
                // ArgumentOutOfRangeException, which is passed on.
                string groupCode = targetGroupCode.Substring(5, 3);

                Archive archive = GetCaliberArchive(conn,itemCode, groupCode, 1);

                xd.LoadXml("<root></root>");
                XmlElement elem = xd.DocumentElement;

                // Without a first caliber only readonly true is emitted, and key, default and list
                // are left out.
                if (archive != null)
                {
                    XmlElement temp = xd.CreateElement("key");
                    temp.InnerText = archive.Name;
                    elem.AppendChild(temp);
                    XmlElement temp2 = xd.CreateElement("default");
                    XmlElement tempc;
                    XmlElement tempn;

                    tempc = xd.CreateElement("code");
                    tempc.InnerText = archive.Key;
                    temp2.AppendChild(tempc);
                    tempn = xd.CreateElement("name");
                    tempn.InnerText = archive.Name;
                    temp2.AppendChild(tempn);
                    elem.AppendChild(temp2);

                    XmlElement comboboxLst = xd.CreateElement("list");

                    // The list is filled through a second login made from the same connection
                    // string.
                    LoginData loginData = GetLogin(conn);
                    CaliberArchiveFacade calibarFacd = new CaliberArchiveFacade(loginData);
                    // All caliber archives are listed, not only those configured for this item,
                    // each as a row of Key as code and Name as name.
                    foreach (Archive tepArchive in calibarFacd.GetCaliberArchives())
                    {
                        XmlElement tempRowElement = xd.CreateElement("row");
                        tempc = xd.CreateElement("code");
                        tempc.InnerText = tepArchive.Key;
                        tempRowElement.AppendChild(tempc);
                        tempn = xd.CreateElement("name");
                        tempn.InnerText = tepArchive.Name;
                        tempRowElement.AppendChild(tempn);
                        comboboxLst.AppendChild(tempRowElement);
                    }

                    elem.AppendChild(comboboxLst);

                    XmlElement useref = xd.CreateElement("useref");
                    useref.InnerText = "false";
                    elem.AppendChild(useref);
                    XmlElement refId = xd.CreateElement("refID");
                    refId.InnerText = "";
                    elem.AppendChild(refId);

                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "false";
                    elem.AppendChild(isReadOnlyElement);
                }
                else
                {
                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "true";
                    elem.AppendChild(isReadOnlyElement);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return xd.InnerXml;
        }

        /// <summary>
        /// Pairs with GetCaliberKey1 for the same first caliber. Instead of a list, it sets useref
        /// true and gives a reference id chosen by GetRefID from the archive's sort flags.
        /// </summary>
        public static string GetCaliberCode1(string conn, string xml)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xml);
                XmlElement elem1 = xdoc.DocumentElement;
                string itemCode = elem1.SelectSingleNode("parm1").InnerText;//科目编码
                string targetGroupCode = elem1.SelectSingleNode("parm2").InnerText;//在预算方案表页代码中取预算目标代码
                string groupCode = targetGroupCode.Substring(5, 3);
                Archive archive = GetCaliberArchive(conn,itemCode, groupCode, 1);

                xd.LoadXml("<root></root>");
                XmlElement elem = xd.DocumentElement;

                if (archive != null)
                {
                    XmlElement temp = xd.CreateElement("key");
                    temp.InnerText = archive.Name;
                    elem.AppendChild(temp);
                    XmlElement temp2 = xd.CreateElement("default");
                    XmlElement tempc;
                    XmlElement tempn;
                    tempc = xd.CreateElement("code");
                    tempc.InnerText = archive.Key;
                    temp2.AppendChild(tempc);
                    tempn = xd.CreateElement("name");
                    tempn.InnerText = archive.Name;
                    temp2.AppendChild(tempn);
                    elem.AppendChild(temp2);

                    XmlElement useref = xd.CreateElement("useref");
                    useref.InnerText = "true";
                    elem.AppendChild(useref);
                    XmlElement refId = xd.CreateElement("refID");
                    // The refID depends on the archive found for this item, so different items can
                    // open different reference windows.
                    refId.InnerText = GetRefID(archive);
                    elem.AppendChild(refId);

                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText ="false";
                    elem.AppendChild(isReadOnlyElement);
                }
                else
                {
                    // No first caliber gives the same read-only-only descriptor as GetCaliberKey1.
                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "true";
                    elem.AppendChild(isReadOnlyElement);
                }                
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return xd.InnerXml;
        }

        /// <summary>
        /// Same as GetCaliberKey1 but for the second configured caliber. An item with only one
        /// caliber gets the read-only descriptor.
        /// </summary>
        public static string GetCaliberKey2(string conn, string xml)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xml);
                XmlElement elem1 = xdoc.DocumentElement;
                string itemCode = elem1.SelectSingleNode("parm1").InnerText;//科目编码
                string targetGroupCode = elem1.SelectSingleNode("parm2").InnerText;//在预算方案表页代码中取预算目标代码
                string groupCode = targetGroupCode.Substring(5, 3);
                // Passing 2 selects the second entry of the item's caliber collection.
                Archive archive = GetCaliberArchive(conn,itemCode, groupCode, 2);

                xd.LoadXml("<root></root>");
                XmlElement elem = xd.DocumentElement;

                if (archive != null)
                {
                    XmlElement temp = xd.CreateElement("key");
                    temp.InnerText = archive.Name;
                    elem.AppendChild(temp);
                    XmlElement temp2 = xd.CreateElement("default");
                    XmlElement tempc;
                    XmlElement tempn;
                    tempc = xd.CreateElement("code");
                    tempc.InnerText = archive.Key;
                    temp2.AppendChild(tempc);
                    tempn = xd.CreateElement("name");
                    tempn.InnerText = archive.Name;
                    temp2.AppendChild(tempn);
                    elem.AppendChild(temp2);

                    XmlElement comboboxLst = xd.CreateElement("list");

                    LoginData loginData = GetLogin(conn);
                    CaliberArchiveFacade calibarFacd = new CaliberArchiveFacade(loginData);
                    foreach (Archive tepArchive in calibarFacd.GetCaliberArchives())
                    {
                        XmlElement tempRowElement = xd.CreateElement("row");
                        tempc = xd.CreateElement("code");
                        tempc.InnerText = tepArchive.Key;
                        tempRowElement.AppendChild(tempc);
                        tempn = xd.CreateElement("name");
                        tempn.InnerText = tepArchive.Name;
                        tempRowElement.AppendChild(tempn);
                        comboboxLst.AppendChild(tempRowElement);
                    }
                    elem.AppendChild(comboboxLst);

                    XmlElement useref = xd.CreateElement("useref");
                    useref.InnerText = "false";
                    elem.AppendChild(useref);
                    XmlElement refId = xd.CreateElement("refID");
                    refId.InnerText = "";
                    elem.AppendChild(refId);

                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "false";
                    elem.AppendChild(isReadOnlyElement);
                }
                else
                {
                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "true";
                    elem.AppendChild(isReadOnlyElement);
                }  
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return xd.InnerXml;
        }

        /// <summary>
        /// Reference-window counterpart of GetCaliberKey2, built from the second configured
        /// caliber.
        /// </summary>
        public static string GetCaliberCode2(string conn, string xml)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xml);
                XmlElement elem1 = xdoc.DocumentElement;
                string itemCode = elem1.SelectSingleNode("parm1").InnerText;//科目编码
                string targetGroupCode = elem1.SelectSingleNode("parm2").InnerText;//在预算方案表页代码中取预算目标代码
                string groupCode = targetGroupCode.Substring(5, 3);
                Archive archive = GetCaliberArchive(conn,itemCode, groupCode, 2);

                xd.LoadXml("<root></root>");
                XmlElement elem = xd.DocumentElement;

                if (archive != null)
                {
                    XmlElement temp = xd.CreateElement("key");
                    temp.InnerText = archive.Name;
                    elem.AppendChild(temp);
                    XmlElement temp2 = xd.CreateElement("default");
                    XmlElement tempc;
                    XmlElement tempn;
                    tempc = xd.CreateElement("code");
                    tempc.InnerText = archive.Key;
                    temp2.AppendChild(tempc);
                    tempn = xd.CreateElement("name");
                    tempn.InnerText = archive.Name;
                    temp2.AppendChild(tempn);
                    elem.AppendChild(temp2);

                    XmlElement useref = xd.CreateElement("useref");
                    useref.InnerText = "true";
                    elem.AppendChild(useref);
                    XmlElement refId = xd.CreateElement("refID");
                    refId.InnerText = GetRefID(archive);
                    elem.AppendChild(refId);

                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "false";
                    elem.AppendChild(isReadOnlyElement);
                }
                else
                {
                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "true";
                    elem.AppendChild(isReadOnlyElement);
                }  
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return xd.InnerXml;
        }

        /// <summary>
        /// Same as GetCaliberKey1 for the third configured caliber. Items with fewer than three
        /// calibers get the read-only descriptor.
        /// </summary>
        public static string GetCaliberKey3(string conn, string xml)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xml);
                XmlElement elem1 = xdoc.DocumentElement;
                string itemCode = elem1.SelectSingleNode("parm1").InnerText;//科目编码
                string targetGroupCode = elem1.SelectSingleNode("parm2").InnerText;//在预算方案表页代码中取预算目标代码
                string groupCode = targetGroupCode.Substring(5, 3);
                Archive archive = GetCaliberArchive(conn,itemCode, groupCode, 3);

                xd.LoadXml("<root></root>");
                XmlElement elem = xd.DocumentElement;

                if (archive != null)
                {
                    XmlElement temp = xd.CreateElement("key");
                    temp.InnerText = archive.Name;
                    elem.AppendChild(temp);
                    XmlElement temp2 = xd.CreateElement("default");
                    XmlElement tempc;
                    XmlElement tempn;
                    tempc = xd.CreateElement("code");
                    tempc.InnerText = archive.Key;
                    temp2.AppendChild(tempc);
                    tempn = xd.CreateElement("name");
                    tempn.InnerText = archive.Name;
                    temp2.AppendChild(tempn);
                    elem.AppendChild(temp2);

                    XmlElement comboboxLst = xd.CreateElement("list");
                    LoginData loginData = GetLogin(conn);
                    CaliberArchiveFacade calibarFacd = new CaliberArchiveFacade(loginData);
                    foreach (Archive tepArchive in calibarFacd.GetCaliberArchives())
                    {
                        XmlElement tempRowElement = xd.CreateElement("row");
                        tempc = xd.CreateElement("code");
                        tempc.InnerText = tepArchive.Key;
                        tempRowElement.AppendChild(tempc);
                        tempn = xd.CreateElement("name");
                        tempn.InnerText = tepArchive.Name;
                        tempRowElement.AppendChild(tempn);
                        comboboxLst.AppendChild(tempRowElement);
                    }
                    elem.AppendChild(comboboxLst);

                    XmlElement useref = xd.CreateElement("useref");
                    useref.InnerText = "false";
                    elem.AppendChild(useref);
                    XmlElement refId = xd.CreateElement("refID");
                    refId.InnerText = "";
                    elem.AppendChild(refId);

                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "false";
                    elem.AppendChild(isReadOnlyElement);
                }
                else
                {
                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "true";
                    elem.AppendChild(isReadOnlyElement);
                }  
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return xd.InnerXml;
        }

        /// <summary>
        /// Reference-window counterpart of GetCaliberKey3, built from the third configured caliber.
        /// </summary>
        public static string GetCaliberCode3(string conn, string xml)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xml);
                XmlElement elem1 = xdoc.DocumentElement;
                string itemCode = elem1.SelectSingleNode("parm1").InnerText;//科目编码
                string targetGroupCode = elem1.SelectSingleNode("parm2").InnerText;//在预算方案表页代码中取预算目标代码
                string groupCode = targetGroupCode.Substring(5, 3);
                Archive archive = GetCaliberArchive(conn,itemCode, groupCode, 3);

                xd.LoadXml("<root></root>");
                XmlElement elem = xd.DocumentElement;

                if (archive != null)
                {
                    XmlElement temp = xd.CreateElement("key");
                    temp.InnerText = archive.Name;
                    elem.AppendChild(temp);
                    XmlElement temp2 = xd.CreateElement("default");
                    XmlElement tempc;
                    XmlElement tempn;
                    tempc = xd.CreateElement("code");
                    tempc.InnerText = archive.Key;
                    temp2.AppendChild(tempc);
                    tempn = xd.CreateElement("name");
                    tempn.InnerText = archive.Name;
                    temp2.AppendChild(tempn);
                    elem.AppendChild(temp2);

                    XmlElement useref = xd.CreateElement("useref");
                    useref.InnerText = "true";
                    elem.AppendChild(useref);
                    XmlElement refId = xd.CreateElement("refID");
                    refId.InnerText = GetRefID(archive);
                    elem.AppendChild(refId);

                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "false";
                    elem.AppendChild(isReadOnlyElement);
                }
                else
                {
                    XmlElement isReadOnlyElement = xd.CreateElement("readonly");
                    isReadOnlyElement.InnerText = "true";
                    elem.AppendChild(isReadOnlyElement);
                }                
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return xd.InnerXml;
        }

        /// <summary>
        /// Picks the reference id from two flags. A sort archive gets BG_ArchiveSortListSub when
        /// HasSortArchive is set and BG_ArchiveSortSub otherwise. A non-sort archive gets
        /// BG_ArchiveListSub whatever HasSortArchive says.
        /// </summary>
        private static string GetRefID(Archive archive)
        {
            if (archive.IsSort)
            {
                if (archive.HasSortArchive)
                {
                    return "BG_ArchiveSortListSub";
                }
                else
                {
                    return "BG_ArchiveSortSub";
                }
            }
            return "BG_ArchiveListSub";
        }

        #endregion
    }
}
