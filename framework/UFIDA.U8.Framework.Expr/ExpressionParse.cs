// The budget formula scanner of the expression engine (framework code missing from the repo, written
// from its callers in the budget rules): it lists the function calls of a formula, splits a call into
// its name and arguments, reads a budget function's arguments (version, item, target, period type,
// period, three caliber key/code pairs, account, year) and fills the keywords of a formula in.
using System;
using System.Collections;
using System.Text;

namespace UFIDA.U8.Framework.Expr
{
    public class ExpressionParse
    {
        // keywords a budget formula holds in place of the values of the cell it is calculated for
        private const string VersionKey = "预算版本号";
        private const string PeriodTypeKey = "周期类型";
        private const string PeriodKey = "预算周期";
        private const string AccountYearKey = "账套年度";
        private const string AccountIdKey = "账套号";

        // a budget function: name(version, item, target, period type, period, key1, code1, key2, code2, key3, code3, account, year)
        private const int BudgetArgumentCount = 12;

        private readonly Expression mExpr;

        public ExpressionParse(Expression expr)
        {
            mExpr = expr;
        }

        /// <summary>
        /// The innermost function calls of the expression, in order, spaces outside quotes removed;
        /// with budgetOnly only the budget functions (twelve arguments or more).
        /// </summary>
        public ArrayList GetFuncList(string expression, bool budgetOnly)
        {
            ArrayList list = new ArrayList();
            string expr = RemoveSpaces(expression ?? "");
            int i = 0;
            while (i < expr.Length)
            {
                int open = IndexOutsideQuotes(expr, '(', i);
                if (open < 0)
                    break;
                int start = open;
                while (start > 0 && "+-*/%(),<>=!&| ".IndexOf(expr[start - 1]) < 0)
                    start--;
                int close = MatchingBracket(expr, open);
                if (close < 0)
                    throw new FormatException("公式括号不匹配: " + expression);
                string call = expr.Substring(start, close - start + 1);
                if (IndexOutsideQuotes(call, '(', call.IndexOf('(') + 1) >= 0)
                {
                    // nested calls: only the inner ones are listed
                    list.AddRange(GetFuncList(call.Substring(call.IndexOf('(') + 1, call.Length - call.IndexOf('(') - 2), budgetOnly));
                }
                else if (start < open && (!budgetOnly || SplitExpr(call).Length > BudgetArgumentCount))
                {
                    list.Add(call);
                }
                i = close + 1;
            }
            return list;
        }

        /// <summary>
        /// A call split into its name (index 0) and its arguments as written, quotes kept.
        /// </summary>
        public string[] SplitExpr(string function)
        {
            int open = function.IndexOf('(');
            if (open < 0)
                return new string[] { function };
            ArrayList parts = new ArrayList();
            parts.Add(function.Substring(0, open));
            int close = MatchingBracket(function, open);
            if (close < 0)
                close = function.Length;
            int depth = 0;
            bool quoted = false;
            StringBuilder arg = new StringBuilder();
            for (int i = open + 1; i < close; i++)
            {
                char c = function[i];
                if (c == '"')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')')
                    depth--;
                else if (!quoted && depth == 0 && c == ',')
                {
                    parts.Add(arg.ToString());
                    arg.Length = 0;
                    continue;
                }
                arg.Append(c);
            }
            if (arg.Length > 0 || parts.Count > 1)
                parts.Add(arg.ToString());
            return (string[])parts.ToArray(typeof(string));
        }

        /// <summary>
        /// The English name of a function: the engine registers its functions under it.
        /// </summary>
        public string GetFuncENGName(string name)
        {
            return (name ?? "").Trim();
        }

        public BGFunction GetBGFunction(string function)
        {
            string[] parts = SplitExpr(function);
            if (parts.Length <= BudgetArgumentCount)
                throw new FormatException("预算函数参数不足: " + function);
            BGFunction f = new BGFunction();
            f.Name = parts[0].Trim();
            f.VersionCode = Arg(parts, 1);
            f.ItemCode = Arg(parts, 2);
            f.TargetCode = Arg(parts, 3);
            f.PeriodType = Arg(parts, 4);
            f.Period = Arg(parts, 5);
            f.CaliberKey1 = Arg(parts, 6);
            f.CaliberCode1 = Arg(parts, 7);
            f.CaliberKey2 = Arg(parts, 8);
            f.CaliberCode2 = Arg(parts, 9);
            f.CaliberKey3 = Arg(parts, 10);
            f.CaliberCode3 = Arg(parts, 11);
            f.AccountID = Arg(parts, 12);
            f.YearID = Arg(parts, 13);
            return f;
        }

        public YSKZSJSFunction GetYSKZSJSFunction(string function)
        {
            BGFunction f = GetBGFunction(function);
            YSKZSJSFunction js = new YSKZSJSFunction();
            js.ItemCode = f.ItemCode;
            js.TargetCode = f.TargetCode;
            js.CaliberCode1 = f.CaliberCode1;
            js.CaliberCode2 = f.CaliberCode2;
            js.CaliberCode3 = f.CaliberCode3;
            return js;
        }

        /// <summary>
        /// The item code a YSKZSJS call reads; "" for any other call.
        /// </summary>
        public string GetItemCodeByFunctionExpressionForYSKZSJS(string function)
        {
            return IsYSKZSJS(function) ? GetYSKZSJSFunction(function).ItemCode : "";
        }

        public string GetTargetCodeByFunctionExpressionForYSKZSJS(string function)
        {
            return IsYSKZSJS(function) ? GetYSKZSJSFunction(function).TargetCode : "";
        }

        /// <summary>
        /// The variable names of the expression (cell names such as A1 or A_), each once, in order.
        /// </summary>
        public ArrayList GetExpressionVariableNameList(string expression)
        {
            ArrayList list = new ArrayList();
            mExpr.Parse(expression);
            if (mExpr.HasError())
                throw new FormatException(mExpr.GetErrorInfo());
            AddVariables(mExpr.GetParserTree().Nodes, list);
            list.Reverse();
            return list;
        }

        private static void AddVariables(SelsaRo.U8.Framework.NEP.Common.Data.ParserTreeNodes nodes, ArrayList list)
        {
            // the tree holds each node's children last to first
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Type == SelsaRo.U8.Framework.NEP.TreeNodeType.VariableNode)
                {
                    list.Remove(nodes[i].Name);
                    list.Add(nodes[i].Name);
                }
                AddVariables(nodes[i].Nodes, list);
            }
        }

        /// <summary>
        /// The item and target (string[2]) that each budget function of the expression reads.
        /// </summary>
        public ArrayList GetItemTargetListByExpression(string expression, bool budgetOnly)
        {
            ArrayList list = new ArrayList();
            foreach (string function in GetFuncList(expression, budgetOnly))
            {
                string[] parts = SplitExpr(function);
                if (parts.Length > 3)
                    list.Add(new string[] { Arg(parts, 2), Arg(parts, 3) });
            }
            return list;
        }

        /// <summary>
        /// Fills in a formula's keywords: each caliber key by its code, the version, period type,
        /// period, account and year of the cell the formula is calculated for.
        /// </summary>
        public string ReplaceFunctionExprKey(string expression, string versionCode, int periodType, int period,
            string caliberKey1, string caliberCode1, string caliberKey2, string caliberCode2,
            string caliberKey3, string caliberCode3, string accountId, string yearId)
        {
            string s = expression ?? "";
            s = ReplaceKey(s, caliberKey1, Quote(caliberCode1));
            s = ReplaceKey(s, caliberKey2, Quote(caliberCode2));
            s = ReplaceKey(s, caliberKey3, Quote(caliberCode3));
            s = ReplaceKey(s, VersionKey, Quote(versionCode));
            switch (periodType)
            {
                case 0: s = ReplaceKey(s, PeriodTypeKey, Quote("月份")); break;
                case 1: s = ReplaceKey(s, PeriodTypeKey, Quote("季度")); break;
                case 2: s = ReplaceKey(s, PeriodTypeKey, Quote("年份")); break;
            }
            s = ReplaceKey(s, PeriodKey, period.ToString());
            s = ReplaceKey(s, AccountIdKey, Quote(accountId));
            s = ReplaceKey(s, AccountYearKey, Quote(yearId));
            return s;
        }

        #region 内部
        private bool IsYSKZSJS(string function)
        {
            return string.Equals(GetFuncENGName(SplitExpr(function)[0]), "YSKZSJS", StringComparison.OrdinalIgnoreCase)
                && SplitExpr(function).Length > BudgetArgumentCount;
        }

        private static string Arg(string[] parts, int index)
        {
            if (index >= parts.Length)
                return "";
            string s = parts[index].Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                s = s.Substring(1, s.Length - 2);
            return s;
        }

        private static string Quote(string value)
        {
            return "\"" + (value ?? "") + "\"";
        }

        /// <summary>
        /// Replaces a keyword that stands as a whole argument, outside quotes.
        /// </summary>
        private static string ReplaceKey(string expression, string key, string value)
        {
            if (string.IsNullOrEmpty(key) || expression.IndexOf(key, StringComparison.Ordinal) < 0)
                return expression;
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < expression.Length; i++)
            {
                char c = expression[i];
                if (c == '"')
                    quoted = !quoted;
                if (!quoted && string.CompareOrdinal(expression, i, key, 0, key.Length) == 0
                    && (i == 0 || "(, ".IndexOf(expression[i - 1]) >= 0)
                    && (i + key.Length == expression.Length || "), ".IndexOf(expression[i + key.Length]) >= 0))
                {
                    sb.Append(value);
                    i += key.Length - 1;
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private static string RemoveSpaces(string expression)
        {
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            foreach (char c in expression)
            {
                if (c == '"')
                    quoted = !quoted;
                if (quoted || !char.IsWhiteSpace(c))
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private static int IndexOutsideQuotes(string expression, char find, int start)
        {
            bool quoted = false;
            for (int i = 0; i < expression.Length; i++)
            {
                if (expression[i] == '"')
                    quoted = !quoted;
                else if (!quoted && i >= start && expression[i] == find)
                    return i;
            }
            return -1;
        }

        private static int MatchingBracket(string expression, int open)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = open; i < expression.Length; i++)
            {
                char c = expression[i];
                if (c == '"')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')' && --depth == 0)
                    return i;
            }
            return -1;
        }
        #endregion
    }

    /// <summary>
    /// A budget function call's arguments, quotes removed.
    /// </summary>
    public class BGFunction
    {
        public string Name = "";
        public string VersionCode = "";
        public string ItemCode = "";
        public string TargetCode = "";
        public string PeriodType = "";
        public string Period = "";
        public string CaliberKey1 = "";
        public string CaliberCode1 = "";
        public string CaliberKey2 = "";
        public string CaliberCode2 = "";
        public string CaliberKey3 = "";
        public string CaliberCode3 = "";
        public string AccountID = "";
        public string YearID = "";
    }

    /// <summary>
    /// The item, target and caliber codes of a YSKZSJS (budget control execution) call.
    /// </summary>
    public class YSKZSJSFunction
    {
        public string ItemCode = "";
        public string TargetCode = "";
        public string CaliberCode1 = "";
        public string CaliberCode2 = "";
        public string CaliberCode3 = "";
    }
}
