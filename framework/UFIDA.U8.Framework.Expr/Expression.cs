// The formula engine that the budget rules evaluate their formulas with (framework code missing from
// the repo, written from its callers): Parse builds a tree, ToDecimal/ToBoolean/ToString/ToObject
// evaluate it, HasError/GetErrorInfo report a parse or evaluation error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UFIDA.U8.Framework.Expr.Common.Data;

namespace UFIDA.U8.Framework.Expr
{
    public class Expression
    {
        public delegate object ExprFunction(object[] args);

        private readonly Dictionary<string, ExprFunction> mFunctions = new Dictionary<string, ExprFunction>(StringComparer.OrdinalIgnoreCase);
        private ParserTree mTree;
        private string mError = "";
        private string mText;
        private int mPos;

        public string ErrorMessage
        {
            get { return mError; }
        }

        public string DataSource { get; private set; }
        public string Year { get; private set; }
        public string EndDate { get; private set; }
        public string Server { get; private set; }

        public void AddFunction(string name, ExprFunction function)
        {
            mFunctions[name] = function;
        }

        public void AddStandardFunctions(StandardLibraryType type)
        {
            if ((type & StandardLibraryType.Math) != 0)
            {
                AddFunction("ABS", a => Math.Abs(Dec(a[0])));
                AddFunction("INT", a => Math.Truncate(Dec(a[0])));
                AddFunction("ROUND", a => Math.Round(Dec(a[0]), a.Length > 1 ? (int)Dec(a[1]) : 0, MidpointRounding.AwayFromZero));
                AddFunction("MAX", a => { decimal m = Dec(a[0]); foreach (object o in a) m = Math.Max(m, Dec(o)); return m; });
                AddFunction("MIN", a => { decimal m = Dec(a[0]); foreach (object o in a) m = Math.Min(m, Dec(o)); return m; });
                AddFunction("SUM", a => { decimal m = 0; foreach (object o in a) m += Dec(o); return m; });
            }
            if ((type & StandardLibraryType.String) != 0)
            {
                AddFunction("LEN", a => (decimal)Convert.ToString(a[0]).Length);
                AddFunction("LEFT", a => { string s = Convert.ToString(a[0]); return s.Substring(0, Math.Min(s.Length, (int)Dec(a[1]))); });
                AddFunction("RIGHT", a => { string s = Convert.ToString(a[0]); int n = Math.Min(s.Length, (int)Dec(a[1])); return s.Substring(s.Length - n); });
                AddFunction("MID", a => { string s = Convert.ToString(a[0]); int start = (int)Dec(a[1]) - 1; return a.Length > 2 ? s.Substring(start, Math.Min((int)Dec(a[2]), s.Length - start)) : s.Substring(start); });
                AddFunction("TRIM", a => Convert.ToString(a[0]).Trim());
            }
            if ((type & StandardLibraryType.Logic) != 0)
            {
                AddFunction("IIF", a => Bool(a[0]) ? a[1] : a[2]);
            }
        }

        /// <summary>
        /// Binds the U8 service functions to an account, year, closing date and application server.
        /// </summary>
        public bool AddU8ServiceFunctions(string dataSource, string year, string endDate, string server)
        {
            DataSource = dataSource;
            Year = year;
            EndDate = endDate;
            Server = server;
            mError = "";
            return true;
        }

        public bool HasError()
        {
            return mError.Length > 0;
        }

        public string GetErrorInfo()
        {
            return mError;
        }

        public ParserTree GetParserTree()
        {
            return mTree;
        }

        public void Parse(string expression)
        {
            mError = "";
            mTree = new ParserTree();
            mText = expression ?? "";
            mPos = 0;
            try
            {
                ParserTreeNode root = ParseOr();
                Skip();
                if (mPos < mText.Length)
                    throw new FormatException("表达式在位置" + (mPos + 1) + "处有多余的字符: " + mText.Substring(mPos));
                mTree.Nodes.Add(root);
            }
            catch (FormatException e)
            {
                mTree = null;
                mError = e.Message;
            }
        }

        public object ToObject()
        {
            if (mTree == null)
            {
                if (mError.Length == 0)
                    mError = "没有可计算的表达式";
                return null;
            }
            try
            {
                return Evaluate(mTree.Nodes[0]);
            }
            catch (Exception e)
            {
                mError = e.Message;
                return null;
            }
        }

        public decimal ToDecimal()
        {
            object value = ToObject();
            try
            {
                return value == null ? 0m : Dec(value);
            }
            catch (FormatException e)
            {
                mError = e.Message;
                return 0m;
            }
        }

        public bool ToBoolean()
        {
            object value = ToObject();
            return value != null && Bool(value);
        }

        public override string ToString()
        {
            object value = ToObject();
            if (value is decimal)
                return ((decimal)value).ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(value);
        }

        #region 求值
        private object Evaluate(ParserTreeNode node)
        {
            switch (node.Type)
            {
                case ParserTreeNodeType.Leaf:
                    return node.Value;
                case ParserTreeNodeType.Function:
                    ExprFunction function;
                    if (!mFunctions.TryGetValue(node.Name, out function))
                        throw new InvalidOperationException("未定义的函数: " + node.Name);
                    object[] args = new object[node.Nodes.Count];
                    for (int i = 0; i < args.Length; i++)
                        args[i] = Evaluate(node.Nodes[args.Length - 1 - i]);
                    return function(args);
            }
            object right = Evaluate(node.Nodes[0]);
            if (node.Nodes.Count == 1)
                return node.Name == "-" ? (object)(-Dec(right)) : !Bool(right);
            object left = Evaluate(node.Nodes[1]);
            switch (node.Name)
            {
                case "+":
                    if (left is string || right is string)
                        return Convert.ToString(left) + Convert.ToString(right);
                    return Dec(left) + Dec(right);
                case "-": return Dec(left) - Dec(right);
                case "*": return Dec(left) * Dec(right);
                case "/":
                    if (Dec(right) == 0m)
                        throw new DivideByZeroException("除数为零");
                    return Dec(left) / Dec(right);
                case "AND": return Bool(left) && Bool(right);
                case "OR": return Bool(left) || Bool(right);
            }
            int c = (left is string || right is string)
                ? string.CompareOrdinal(Convert.ToString(left), Convert.ToString(right))
                : Dec(left).CompareTo(Dec(right));
            switch (node.Name)
            {
                case "=": return c == 0;
                case "<>": return c != 0;
                case ">": return c > 0;
                case "<": return c < 0;
                case ">=": return c >= 0;
                default: return c <= 0;
            }
        }

        private static decimal Dec(object value)
        {
            if (value is decimal)
                return (decimal)value;
            if (value is bool)
                return (bool)value ? 1m : 0m;
            string s = Convert.ToString(value).Trim();
            if (s.Length == 0)
                return 0m;
            decimal d;
            if (!decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw new FormatException("不是数值: " + s);
            return d;
        }

        private static bool Bool(object value)
        {
            if (value is bool)
                return (bool)value;
            if (value is string)
                return string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
            return Dec(value) != 0m;
        }
        #endregion

        #region 语法分析
        private static ParserTreeNode Op(string name, params ParserTreeNode[] operands)
        {
            ParserTreeNode node = new ParserTreeNode(ParserTreeNodeType.Operator, name, null);
            for (int i = operands.Length - 1; i >= 0; i--)
                node.Nodes.Add(operands[i]);
            return node;
        }

        private void Skip()
        {
            while (mPos < mText.Length && char.IsWhiteSpace(mText[mPos]))
                mPos++;
        }

        private bool Accept(string token)
        {
            Skip();
            if (string.Compare(mText, mPos, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) != 0)
                return false;
            // a word operator must stand alone
            if (char.IsLetter(token[0]) && mPos + token.Length < mText.Length && IsNamePart(mText[mPos + token.Length]))
                return false;
            mPos += token.Length;
            return true;
        }

        private ParserTreeNode ParseOr()
        {
            ParserTreeNode left = ParseAnd();
            while (Accept("or") || Accept("||"))
                left = Op("OR", left, ParseAnd());
            return left;
        }

        private ParserTreeNode ParseAnd()
        {
            ParserTreeNode left = ParseCompare();
            while (Accept("and") || Accept("&&"))
                left = Op("AND", left, ParseCompare());
            return left;
        }

        private ParserTreeNode ParseCompare()
        {
            ParserTreeNode left = ParseAdd();
            foreach (string op in new string[] { "<>", "!=", ">=", "<=", "==", "=", ">", "<" })
            {
                if (Accept(op))
                {
                    string name = op == "!=" ? "<>" : op == "==" ? "=" : op;
                    return Op(name, left, ParseAdd());
                }
            }
            return left;
        }

        private ParserTreeNode ParseAdd()
        {
            ParserTreeNode left = ParseMul();
            while (true)
            {
                if (Accept("+")) left = Op("+", left, ParseMul());
                else if (Accept("-")) left = Op("-", left, ParseMul());
                else return left;
            }
        }

        private ParserTreeNode ParseMul()
        {
            ParserTreeNode left = ParseUnary();
            while (true)
            {
                if (Accept("*")) left = Op("*", left, ParseUnary());
                else if (Accept("/")) left = Op("/", left, ParseUnary());
                else return left;
            }
        }

        private ParserTreeNode ParseUnary()
        {
            if (Accept("-"))
                return Op("-", ParseUnary());
            if (Accept("not") || Accept("!"))
                return Op("NOT", ParseUnary());
            return ParsePrimary();
        }

        private static bool IsNamePart(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '#' || c == '@' || c == ':';
        }

        private ParserTreeNode ParsePrimary()
        {
            Skip();
            if (mPos >= mText.Length)
                throw new FormatException("表达式不完整");
            char c = mText[mPos];
            if (Accept("("))
            {
                ParserTreeNode inner = ParseOr();
                if (!Accept(")"))
                    throw new FormatException("缺少右括号");
                return inner;
            }
            if (c == '"' || c == '\'')
            {
                int end = mText.IndexOf(c, mPos + 1);
                if (end < 0)
                    throw new FormatException("字符串缺少结束引号");
                string s = mText.Substring(mPos + 1, end - mPos - 1);
                mPos = end + 1;
                return new ParserTreeNode(ParserTreeNodeType.Leaf, s, s);
            }
            int start = mPos;
            if (char.IsDigit(c) || c == '.')
            {
                while (mPos < mText.Length && (char.IsDigit(mText[mPos]) || mText[mPos] == '.'))
                    mPos++;
                string number = mText.Substring(start, mPos - start);
                decimal d;
                if (!decimal.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    throw new FormatException("数值格式不正确: " + number);
                return new ParserTreeNode(ParserTreeNodeType.Leaf, number, d);
            }
            while (mPos < mText.Length && IsNamePart(mText[mPos]))
                mPos++;
            if (mPos == start)
                throw new FormatException("表达式在位置" + (mPos + 1) + "处有不能识别的字符: " + c);
            string name = mText.Substring(start, mPos - start);
            if (Accept("("))
            {
                List<ParserTreeNode> args = new List<ParserTreeNode>();
                if (!Accept(")"))
                {
                    do
                        args.Add(ParseOr());
                    while (Accept(","));
                    if (!Accept(")"))
                        throw new FormatException("函数" + name + "缺少右括号");
                }
                ParserTreeNode function = new ParserTreeNode(ParserTreeNodeType.Function, name, null);
                for (int i = args.Count - 1; i >= 0; i--)
                    function.Nodes.Add(args[i]);
                return function;
            }
            if (string.Equals(name, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "false", StringComparison.OrdinalIgnoreCase))
                return new ParserTreeNode(ParserTreeNodeType.Leaf, name, bool.Parse(name));
            return new ParserTreeNode(ParserTreeNodeType.Leaf, name, name);
        }
        #endregion
    }
}
