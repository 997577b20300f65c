/*
 * Holds one expression and the tables it is parsed against: a symbol table seeded with constants,
 * a function table filled by AddStandardFunctions or AddFunction, and an alias table that maps
 * extra names to registered ones. Parse first normalises the text: it hides string literals,
 * strips spaces and fills empty arguments with "". It then rewrites aliases and hands the text,
 * together with both tables, to a shared parser, keeping the resulting tree root and any error.
 * ToObject and the typed To* methods evaluate that root on demand, so Parse must come first.
 * Beside the executable commands, each standard group is also recorded as a ServiceLibrary of
 * display metadata, which AddAttributes and GetFunctionByName read.
 */
using System;
using System.IO;

using System.Collections;

using SelsaRo.U8.Framework.NEP.Functions;



namespace SelsaRo.U8.Framework.NEP
{
    public class Expression
    {
        /// <summary>
        /// Set only by AddAlias and AddAttributes when they return false. No method here clears it,
        /// so a later success leaves the last message in place.
        /// </summary>
        private string m_ErrorMessage;

        /// <summary>
        /// 异常信息。
        /// </summary>
        public string ErrorMessage
        {
            get { return m_ErrorMessage; }
            set { m_ErrorMessage = value; }
        }

        private SelsaRo.U8.Framework.NEP.Common.SymbolTable m_symboltable;
        private SelsaRo.U8.Framework.NEP.Common.FunctionTable m_functiontable;
        /// <summary>
        /// Root of the tree from the last Parse. It is null before any parse and after a parse that
        /// threw.
        /// </summary>
        private INode m_root;
        /// <summary>
        /// Passed to the parser on every Parse. It is assigned only in InitExpression, where it is
        /// set to false.
        /// </summary>
        private bool m_Traverse;
        private Parser m_parser;
        /// <summary>
        /// Holds the ParseException from the last failing Parse or evaluation. It is null when a
        /// parse failed with some other exception type.
        /// </summary>
        private ParseException m_parseException;
        private SelsaRo.U8.Framework.NEP.Common.AliasTable m_aliasTable;
        /// <summary>
        /// Created lazily by the Librarys property.
        /// </summary>
        private SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrarys m_funcLibrarys;
        /// <summary>
        /// Starts true in InitExpression, so HasError reports true and ToObject returns null until
        /// a Parse succeeds.
        /// </summary>
        private bool m_hasError;

        /// <summary>
        /// When true, Parse writes the stack trace of any exception other than ParseException to
        /// the console.
        /// </summary>
        private bool m_debug = true;

        /// <summary>
        /// One parser is created on first use and then shared by Parse, GetErrorInfo and
        /// GetIdentifiers.
        /// </summary>
        private Parser GetParser()
        {
            if (m_parser == null)
                m_parser = new Parser();
            return m_parser;
        }

        public Expression()
        {
            InitExpression(false);
        }

        public Expression(bool bCaseSensitive)
        {
            InitExpression(bCaseSensitive);
        }

        /// <summary>
        /// Builds case-insensitive tables plus one standard function group. Other groups can be
        /// added later with the AddStandardFunctions overloads.
        /// </summary>
        public Expression(StandardLibraryType type)
        {
            InitExpression(false);	//默认对大小写不敏感
            AddStandardFunctions(type);
        }

        /// <summary>
        /// The symbol table must exist before AddStandardConstants writes into it. All three tables
        /// share the one case-sensitivity setting.
        /// </summary>
        private void InitExpression(bool bCase)
        {
            m_root = null;
            m_Traverse = false;
            m_hasError = true;
            m_parseException = null;

            InitializeSymbolTable(bCase);
            InitializeFunctionTable(bCase);
            InitializeAliasTable(bCase);
            AddStandardConstants();
        }

        private void InitializeSymbolTable(bool bCase)
        {
            m_symboltable = new SelsaRo.U8.Framework.NEP.Common.SymbolTable();
            m_symboltable.CaseSensitive = bCase;
        }

        private void InitializeFunctionTable(bool bCase)
        {
            m_functiontable = new SelsaRo.U8.Framework.NEP.Common.FunctionTable();
            m_functiontable.CaseSensitive = bCase;
        }

        private void InitializeAliasTable(bool bCase)
        {
            m_aliasTable = new SelsaRo.U8.Framework.NEP.Common.AliasTable();
            m_aliasTable.CaseSensitive = bCase;
        }

        /// <summary>
        /// 添加标准函数。
        /// </summary>
        /// <param name="type1">功能类型</param>
        /// <param name="type2">功能类型</param>
        public void AddStandardFunctions(StandardLibraryType type1, StandardLibraryType type2)
        {
            // Groups are added in argument order. Each larger overload below reaches this one by
            // peeling off its last argument in turn.
            this.AddStandardFunctions(type1);
            this.AddStandardFunctions(type2);
        }

        /// <summary>
        /// 添加标准函数。
        /// </summary>
        /// <param name="type1">功能类型</param>
        /// <param name="type2">功能类型</param>
        /// <param name="type3">功能类型</param>
        public void AddStandardFunctions(StandardLibraryType type1, StandardLibraryType type2, StandardLibraryType type3)
        {
            this.AddStandardFunctions(type1, type2);
            this.AddStandardFunctions(type3);
        }

        /// <summary>
        /// 添加标准函数。
        /// </summary>
        /// <param name="type1">功能类型</param>
        /// <param name="type2">功能类型</param>
        /// <param name="type3">功能类型</param>
        /// <param name="type4">功能类型</param>
        public void AddStandardFunctions(StandardLibraryType type1, StandardLibraryType type2, StandardLibraryType type3, StandardLibraryType type4)
        {
            this.AddStandardFunctions(type1, type2, type3);
            this.AddStandardFunctions(type4);
        }

        /// <summary>
        /// 添加标准函数。
        /// </summary>
        /// <param name="type1">功能类型</param>
        /// <param name="type2">功能类型</param>
        /// <param name="type3">功能类型</param>
        /// <param name="type4">功能类型</param>
        /// <param name="type5">功能类型</param>
        public void AddStandardFunctions(StandardLibraryType type1, StandardLibraryType type2, StandardLibraryType type3,
            StandardLibraryType type4, StandardLibraryType type5)
        {
            this.AddStandardFunctions(type1, type2, type3, type4);
            this.AddStandardFunctions(type5);
        }

        /// <summary>
        /// 添加标准函数。
        /// </summary>
        /// <param name="type1">功能类型</param>
        /// <param name="type2">功能类型</param>
        /// <param name="type3">功能类型</param>
        /// <param name="type4">功能类型</param>
        /// <param name="type5">功能类型</param>
        /// <param name="type6">功能类型</param>
        public void AddStandardFunctions(StandardLibraryType type1, StandardLibraryType type2, StandardLibraryType type3,
            StandardLibraryType type4, StandardLibraryType type5, StandardLibraryType type6)
        {
            this.AddStandardFunctions(type1, type2, type3, type4, type5);
            this.AddStandardFunctions(type6);
        }

        /// <summary>
        /// 添加标准函数。
        /// </summary>
        /// <param name="type1">功能类型</param>
        /// <param name="type2">功能类型</param>
        /// <param name="type3">功能类型</param>
        /// <param name="type4">功能类型</param>
        /// <param name="type5">功能类型</param>
        /// <param name="type6">功能类型</param>
        /// <param name="type7">功能类型</param>
        public void AddStandardFunctions(StandardLibraryType type1, StandardLibraryType type2, StandardLibraryType type3,
            StandardLibraryType type4, StandardLibraryType type5, StandardLibraryType type6, StandardLibraryType type7)
        {
            this.AddStandardFunctions(type1, type2, type3, type4, type5, type6);
            this.AddStandardFunctions(type7);
        }



        /// <summary>
        /// 添加标准函数。
        /// </summary>
        /// <param name="type">功能类型</param>
        public void AddStandardFunctions(StandardLibraryType type)
        {
            SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary lib;

            // All matches every group block below, so one call registers the Math, Trigonometry,
            // Collect, Control, Date and Convert groups.
            if (type == StandardLibraryType.All || type == StandardLibraryType.Math)
            {
                // Executable commands go into the function table first, because AddAttributes
                // below rejects names that are not yet registered there.
                m_functiontable.Add("mod", new Operators.ModOperator());
                m_functiontable.Add("rand", new SelsaRo.U8.Framework.NEP.Functions.RandomFunction());
                m_functiontable.Add("log", new LogFunction());
                m_functiontable.Add("ln", new LnFunction());
                m_functiontable.Add("abs", new AbsFunction());
                m_functiontable.Add("sqrt", new SqrtFunction());

                lib = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary();
                lib.LibName = "Math";
                lib.Desc = "基本数学函数";
                lib.Type = SelsaRo.U8.Framework.NEP.LibraryType.Standard;
                // The library must be added to Librarys before the AddAttributes calls, which
                // return false for an unknown LibName.
                this.Librarys.Add(lib);
                // The alias argument is empty for every standard entry, and the format text is
                // only stored as user-facing example text.
                this.AddAttributes(lib, "mod", "", "模数运算：mod(5,3)=2.0 ", "模数运算", typeof(System.Object));
                this.AddAttributes(lib, "rand", "", "随机函数：rand()=0.54 结果在 0~1 之间.", "随机函数", typeof(System.Object));
                this.AddAttributes(lib, "log", "", "对数函数：log(10)=1.0 ", "对数函数", typeof(System.Object));
                this.AddAttributes(lib, "ln", "", "自然对数：ln(10)=2.30258509299405 ", "自然对数", typeof(System.Object));
                this.AddAttributes(lib, "abs", "", "取绝对值：abs(-1)=1", "取绝对值", typeof(System.Object));
                this.AddAttributes(lib, "sqrt", "", "开方函数：sqrt(9)=3", "开方函数", typeof(System.Object));
                lib = null;
            }

            if (type == StandardLibraryType.All || type == StandardLibraryType.Trigonometry)
            {
                m_functiontable.Add("sin", new SelsaRo.U8.Framework.NEP.Functions.Trigonometric.Sine());
                m_functiontable.Add("cos", new SelsaRo.U8.Framework.NEP.Functions.Trigonometric.Cosine());
                m_functiontable.Add("tan", new SelsaRo.U8.Framework.NEP.Functions.Trigonometric.Tan());
                m_functiontable.Add("asin", new SelsaRo.U8.Framework.NEP.Functions.Trigonometric.ArcSine());
                m_functiontable.Add("acos", new SelsaRo.U8.Framework.NEP.Functions.Trigonometric.ArcCosine());
                m_functiontable.Add("atan", new SelsaRo.U8.Framework.NEP.Functions.Trigonometric.ArcTangent());
                m_functiontable.Add("atan2", new SelsaRo.U8.Framework.NEP.Functions.Trigonometric.Atan2());
                lib = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary();
                lib.LibName = "Trigonometry";
                lib.Desc = "三角函数";
                lib.Type = SelsaRo.U8.Framework.NEP.LibraryType.Standard;
                this.Librarys.Add(lib);
                this.AddAttributes(lib, "sin", "", "正弦函数：sin(pi/2)=1.0", "正弦函数", typeof(System.Object));
                this.AddAttributes(lib, "cos", "", "余弦函数：cos(pi/2)=0.0", "余弦函数", typeof(System.Object));
                this.AddAttributes(lib, "tan", "", "正切函数：tan(pi/4)=0.0", "正切函数", typeof(System.Object));
                this.AddAttributes(lib, "asin", "", "反正弦函数", "反正弦函数", typeof(System.Object));
                this.AddAttributes(lib, "acos", "", "反余弦函数", "反余弦函数", typeof(System.Object));
                this.AddAttributes(lib, "atan", "", "反正切函数", "反正切函数", typeof(System.Object));
                this.AddAttributes(lib, "atan2", "", "返回正切值为两个指定数字的商的角度", "返回正切值为两个指定数字的商的角度", typeof(System.Object));
                lib = null;
            }
            if (type == StandardLibraryType.All || type == StandardLibraryType.Collect)
            {
                m_functiontable.Add("sum", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.SumFunction());
                m_functiontable.Add("avg", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.AverageFunction());
                m_functiontable.Add("count", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.CountFunction());
                m_functiontable.Add("max", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.MaxFunction());
                m_functiontable.Add("min", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.MinFunction());
                m_functiontable.Add("stdev", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.StdEvFunction());
                m_functiontable.Add("stdevp", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.StdEvPFunction());
                m_functiontable.Add("var", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.VarFunction());
                m_functiontable.Add("varp", new SelsaRo.U8.Framework.NEP.Functions.DataAnalysis.VarPFunction());
                lib = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary();
                lib.LibName = "Collect";
                lib.Desc = "汇总函数";
                lib.Type = SelsaRo.U8.Framework.NEP.LibraryType.Standard;
                this.Librarys.Add(lib);
                this.AddAttributes(lib, "sum", "", "求和函数：sum(0,1,2,3,4)=10", "求和函数", typeof(System.Object));
                this.AddAttributes(lib, "avg", "", "求平均函数：avg(0,1,2,3,4)=2", "求平均函数", typeof(System.Object));
                this.AddAttributes(lib, "count", "", "求个数函数：count(0,1,2,3,4)=5", "求个数函数", typeof(System.Object));
                this.AddAttributes(lib, "max", "", "取最大值函数：max(0,1)=1", "取最大值函数", typeof(System.Object));
                this.AddAttributes(lib, "min", "", "取最小值函数：min(0,1)=0", "取最小值函数", typeof(System.Object));
                this.AddAttributes(lib, "stdev", "", "求标准差：stdev(0,1,2,3,4)=1.58113883008419", "求标准差", typeof(System.Object));
                this.AddAttributes(lib, "stdevp", "", "求和函数：stdevp(0,1,2,3,4)=1.4142135623731", "求和函数", typeof(System.Object));
                this.AddAttributes(lib, "var", "", "求方差函数：var(0,1,2,3,4)=2.5", "求方差函数", typeof(System.Object));
                this.AddAttributes(lib, "varp", "", "求和函数：varp(0,1,2,3,4)=2", "求和函数", typeof(System.Object));
                lib = null;
            }
            if (type == StandardLibraryType.All || type == StandardLibraryType.Control)
            {
                m_functiontable.Add("iif", new SelsaRo.U8.Framework.NEP.Functions.IIFFunction());
                m_functiontable.Add("while", new SelsaRo.U8.Framework.NEP.Functions.WhileFunction());
                lib = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary();
                lib.LibName = "Control";
                lib.Desc = "控制函数";
                lib.Type = SelsaRo.U8.Framework.NEP.LibraryType.Standard;
                this.Librarys.Add(lib);
                this.AddAttributes(lib, "iif", "", "条件函数：iif(10>5,100,25)=100", "条件函数", typeof(System.Object));
                this.AddAttributes(lib, "while", "", "循环函数：while(10>5,rand())", "循环函数", typeof(System.Object));
                lib = null;
            }
            if (type == StandardLibraryType.All || type == StandardLibraryType.Date)
            {
                m_functiontable.Add("dateadd", new SelsaRo.U8.Framework.NEP.Functions.DateAddFunction());
                m_functiontable.Add("dateformat", new SelsaRo.U8.Framework.NEP.Functions.DateFormatFunction());
                m_functiontable.Add("datediff", new SelsaRo.U8.Framework.NEP.Functions.DateDiffFunction());
                m_functiontable.Add("getdate", new SelsaRo.U8.Framework.NEP.Functions.GetDateFunction());
                lib = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary();
                lib.LibName = "Date";
                lib.Desc = "日期函数";
                lib.Type = SelsaRo.U8.Framework.NEP.LibraryType.Standard;
                this.Librarys.Add(lib);
                // Inside AddAttributes the return types map as follows: String to String, Object
                // to Object, and anything else, such as Int16 for datediff, to Number.
                this.AddAttributes(lib, "dateadd", "", "日期增减函数：dateadd(\"m\", 1, \"2003/12/26\")=\"2004/1/26\"", "日期增减", typeof(System.String));
                this.AddAttributes(lib, "dateformat", "", "日期格式化函数：dateformat(\"y年m月d日\",\"2003/12/26\")=\"2002年12月26日\"", "日期格式化", typeof(System.String));
                this.AddAttributes(lib, "datediff", "", "日期间隔函数：datediff(\"m\", \"2003/11/26\", \"2003/12/26\")=1", "日期间隔", typeof(System.Int16));
                this.AddAttributes(lib, "getdate", "", "系统日期函数：getdate(0)=\"2004/1/1\"", "系统日期", typeof(System.String));
                lib = null;
            }
            if (type == StandardLibraryType.All || type == StandardLibraryType.Convert)
            {
                m_functiontable.Add("converttype", new SelsaRo.U8.Framework.NEP.Functions.ConvertFunction());
                lib = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary();
                lib.LibName = "Convert";
                lib.Desc = "类型转换函数";
                lib.Type = SelsaRo.U8.Framework.NEP.LibraryType.Standard;
                this.Librarys.Add(lib);
                this.AddAttributes(lib, "converttype", "", "类型转换函数：converttype(\"int16\",\"12\")=12", "类型转换函数", typeof(System.Object));
                lib = null;
            }
        }

        /// <summary>
        /// Reads every *.xml file in the Config folder under the application base directory and
        /// loads one ServiceLibrary per file. A missing folder makes GetFiles throw
        /// DirectoryNotFoundException.
        /// </summary>
        private SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrarys GetLibsByXmlFile()
        {
            string strCurDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            DirectoryInfo dir = new DirectoryInfo(strCurDirectory + "Config");
            FileInfo[] fs = dir.GetFiles("*.xml");
            SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrarys libs =
                new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrarys(this.m_functiontable.CaseSensitive);
            SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary lib;
            foreach (FileInfo f in fs)
            {
                lib = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary();
                lib.Load(f.FullName);
                libs.Add(lib);
                lib = null;
            }
            return libs;
        }

        /// <summary>
        /// 返回已经注册的所有函数名
        /// </summary>
        /// <returns>函数名数组</returns>
        public string[] GetRegisteredFunctions()
        {
            return GetRegisteredIdentitis(m_functiontable);
        }

        public string[] GetRegisteredVariables()
        {
            return GetRegisteredIdentitis(m_symboltable);
        }

        /// <summary>
        /// Both tables are Hashtables, so names come back in the table's enumeration order, not in
        /// insertion or alphabetical order.
        /// </summary>
        private static string[] GetRegisteredIdentitis(Hashtable ht)
        {
            ArrayList al = new ArrayList();
            foreach (string key in ht.Keys)
            {
                al.Add(key);
            }

            String[] rt = new string[al.Count];
            al.CopyTo(rt);
            return rt;
        }

        private void AddStandardConstants()
        {
            m_symboltable.Add("PI", Math.PI);
            m_symboltable.Add("E", Math.E);
            m_symboltable.Add("TRUE", true);
            m_symboltable.Add("FALSE", false);
            // NOW is captured once, as text, when the instance is built, so a long-lived
            // Expression keeps reporting its creation time.
            m_symboltable.Add("NOW", System.DateTime.Now.ToString());
        }

        /// <summary>
        /// 通知解释器,要解释名称为 name 的函数.
        /// 请参见 Function 类中的 add (String name, Function function) 方法.
        /// </summary>
        /// <param name="name">函数名称</param>
        /// <param name="f">实现IPostfixMathCommand接口的对象.</param>
        public void AddFunction(string name, IPostfixMathCommand f)
        {
            // An existing name is overwritten rather than added a second time, so re-registering a
            // name swaps in the new implementation.
            if (m_functiontable.ContainsKey(name))
            {
                m_functiontable[name] = f;
            }
            else
            {
                m_functiontable.Add(name, f);
            }
        }

        /// <summary>
        /// 通知解释器，变量名和变量值.
        /// 请参见 SymbolTable 类中的 add (String name, Object value) 方法.
        /// </summary>
        /// <param name="name">The argument name.</param>
        /// <param name="o">The object.</param>
        public void AddObject(string name, object o)
        {
            // An existing variable has its stored value overwritten in place instead of being
            // added again.
            if (m_symboltable.ContainsKey(name))
            {
                m_symboltable[name] = o;
            }
            else
            {
                m_symboltable.Add(name, o);
            }
        }

        /// <summary>
        /// 函数注册别名，这将使表达式更易读.
        /// </summary>
        /// <param name="name">The name of a function you have added.</param>
        /// <param name="alais">替代名称.</param>
        public bool AddAlias(string name, string alais)
        {
            // The target may be either a registered function or a registered variable. The alias
            // table maps the alias text to that name.
            bool bIsFunctionRegister = m_functiontable.ContainsKey(name);
            bool bIsVariableRegister = m_symboltable.ContainsKey(name);
            if (!bIsFunctionRegister && !bIsVariableRegister)
            {
                string strType = !bIsVariableRegister ? "变量" : "函数";
                throw new Exception(strType + " '" + name + "' 尚未注册,不可设置别名.");
            }

            // A duplicate alias is refused and reported through ErrorMessage with a false result.
            // An unregistered target, by contrast, throws.
            if (!m_aliasTable.ContainsKey(alais))
            {
                m_aliasTable.Add(alais, name);
                return true;
            }
            else
            {
                this.ErrorMessage = "别名:" + alais + "已经存在";
                return false;
            }
        }

        /// <summary>
        /// Orders strings shortest first, e.g. "ab" before "abc". Equal lengths compare as 0, and
        /// any non-string argument throws.
        /// </summary>
        private class SortStringByLengthComparer : IComparer
        {


            // 定义要使用的排序方法
            public int Compare(object xx, object yy)
            {


                if (xx is string && yy is string)
                {
                    string x = (string)xx;
                    string y = (string)yy;

                    if (x.Length > y.Length)
                        return +1;
                    else if (x.Length < y.Length)
                        return -1;
                    else
                        return 0;

                }
                throw new Exception("该比较不被支持.");

            }
        }

        /// <summary>
        /// 解析别名,返回解析后的表达式(1.0.0.7 2004.02.25)
        /// </summary>
        /// <param name="expression"> 表达式</param>
        /// <returns>解析后表达式</returns>
        private string FilterAlais(string expression)
        {
            // With no aliases registered the text is returned unchanged, which also skips the
            // unclosed-string check in PreParseExpression.
            if (m_aliasTable.Count <= 0)
            {
                return expression;
            }
            //初步分割表达式
            string[] sExpArray = PreParseExpression(expression);

            // Records whether any segment was rewritten, so that otherwise the input string itself
            // is returned.
            bool bReplaced = false;

            //遍历分割后的表达式数组，只解析不属于字符串对象
            for (int i = 0; i < sExpArray.Length; i++)
            {
                // Even-index segments are code and odd ones are quoted literals. With alias x1 for
                // sin, x1(0)+"x1" splits into x1(0)+, "x1" and an empty piece, and only the first
                // piece becomes sin(0)+.
                string currentExp = sExpArray[i];

                //只解析不属于字符串对象
                if (currentExp.Length > 0 && currentExp.Substring(0, 1) != "\"")
                {
                    //解析
                    foreach (string key in m_aliasTable.Keys)
                    {


                        // Only whole identifiers matching the key are rewritten, and later keys
                        // see text already rewritten by earlier ones.
                        if (currentExp.IndexOf(key) >= 0)
                        {
                            //重新分割，以便还原为有效的表达式
                            string alias = (string)m_aliasTable[key];
                            // The containment test above uses the segment as it was before this
                            // loop, while ReplaceWholeName works on the current, possibly already
                            // rewritten, text.
                            sExpArray[i] = ReplaceWholeName(sExpArray[i], key, alias);
                            bReplaced = true;
                        }

                    }

                }
            }
            //如果有被替换的,则需要合并
            if (bReplaced)
                return CombineExpression(sExpArray);
            else
                return expression;


        }

        /// <summary>
        /// Replaces only occurrences not joined to a letter, digit or underscore on either side.
        /// For example, key a with value b turns a+ab into b+ab, because the second a touches b.
        /// </summary>
        private static string ReplaceWholeName(string text, string key, string value)
        {
            int pos = text.IndexOf(key);
            // The length guard stops an empty key, which IndexOf finds at every position, from
            // looping forever.
            while (pos >= 0 && key.Length > 0)
            {
                int end = pos + key.Length;
                bool joinedBefore = pos > 0 && (Char.IsLetterOrDigit(text[pos - 1]) || text[pos - 1] == '_');
                bool joinedAfter = end < text.Length && (Char.IsLetterOrDigit(text[end]) || text[end] == '_');
                if (!joinedBefore && !joinedAfter)
                {
                    text = text.Substring(0, pos) + value + text.Substring(end);
                    // Resuming after the inserted value means text that contains the key is not
                    // rescanned, e.g. key a with value aa turns a+a into aa+aa and stops.
                    end = pos + value.Length;
                }
                pos = text.IndexOf(key, end);
            }
            return text;
        }

        /// <summary>
        /// 分割字符串中的字符串（忽略字符串？）
        /// </summary>
        private string[] PreParseExpression(string exp)
        {

            // Splitting on every double quote leaves literal contents at odd indexes, e.g. a"b"c
            // gives a, b and c, with b the quoted part.
            string[] sExpArray = exp.Split('"');

            // An even piece count means an odd number of quotes, so one literal is left open; a"b
            // yields two pieces and throws.
            if (sExpArray.Length % 2 != 1)
                throw new ParseException("表达式中的字符串没有关闭.");


            //需要在分割过程中，重新包装字符串字面量
            for (int i = 0; i < sExpArray.Length; i++)
            {
                // Re-wrapping the literals lets CombineExpression rebuild the exact input text and
                // lets FilterAlais recognise them by their leading quote.
                if (i % 2 == 1)
                    sExpArray[i] = "\"" + sExpArray[i] + "\"";
            }

            return sExpArray;
        }

        private string CombineExpression(string[] exps)
        {
            // Plain concatenation is enough because PreParseExpression has already put the quotes
            // back around the literals.
            string ret = "";

            for (int i = 0; i < exps.Length; i++)
            {
                ret += exps[i];
            }

            return ret;
        }

        #region 自定义方法管理

        /// <summary>
        /// 获取函数库
        /// </summary>
        public SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrarys Librarys
        {
            // Created on first access with the function table's case sensitivity, so it relies on
            // InitExpression having built that table.
            get
            {
                if (m_funcLibrarys == null)
                {
                    m_funcLibrarys = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrarys(this.m_functiontable.CaseSensitive);
                }
                return m_funcLibrarys;
            }

        }
        /// <summary>
        /// 获取函数附加信息
        /// </summary>
        public bool AddAttributes(SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary library, string name, string alias, string format, string description, Type returnType)
        {
            // Two checks must pass: the library must already be in Librarys under its LibName, and
            // the function must be registered. Otherwise ErrorMessage is set and false is
            // returned.
            if (!Librarys.Contains(library.LibName))
            {
                this.ErrorMessage = "函数类别:'" + library.LibName + "' 不存在";
                return false;
            }
            if (!m_functiontable.ContainsKey(name))
            {
                this.ErrorMessage = "函数:'" + name + "' 尚未注册,不可设置注册附加信息.";
                return false;
            }

            SelsaRo.U8.Framework.NEP.Common.Data.ServiceFunction fun = new SelsaRo.U8.Framework.NEP.Common.Data.ServiceFunction();
            fun.Name = name;
            fun.Alias = alias;
            fun.Format = format;
            fun.Desc = description;
            fun.Library = library;
            // Only String and Object are recognised by type; every other type, e.g. Int16 or
            // Double, is recorded as Number.
            if (returnType == typeof(System.String))
                fun.ReturnType = SelsaRo.U8.Framework.NEP.Common.Data.EnumDataType.String;
            else if (returnType == typeof(System.Object))
                fun.ReturnType = SelsaRo.U8.Framework.NEP.Common.Data.EnumDataType.Object;
            else
                fun.ReturnType = SelsaRo.U8.Framework.NEP.Common.Data.EnumDataType.Number;
            // A name already listed in this library keeps its first entry, yet the call still
            // returns true.
            if (!library.Funcs.Contains(name))
                library.Funcs.Add(fun.Name, fun);
            return true;

        }
        /// <summary>
        /// 从所有库中
        /// </summary>
        public SelsaRo.U8.Framework.NEP.Common.Data.ServiceFunction GetFunctionByName(string name)
        {
            // Libraries are searched in Librarys order and the first one listing the name wins.
            // Null means no library describes the name, even when the function itself is
            // registered.
            foreach (SelsaRo.U8.Framework.NEP.Common.Data.ServiceLibrary library in this.Librarys)
            {
                if (library.Funcs.Contains(name))
                    return library.Funcs[name];
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Returns the count the command declared, e.g. 1 for abs, or -1 as set by BinderInvok. A
        /// registered command not derived from AbstractPostfixMathCommand throws.
        /// </summary>
        public int GetFunctionParamCount(string name)
        {
            bool b = m_functiontable.ContainsKey(name);
            if (!b)
            {
                throw new ParseException("函数 '" + name + "' 尚未注册.");
            }

            Object o = m_functiontable[name];
            AbstractPostfixMathCommand pc = o as AbstractPostfixMathCommand;
            if (pc != null)
                return pc.GetParameterCount();

            throw new ParseException(name + " 可能不是一个有效的函数.");

        }

        /// <summary>
        /// Returns the live table rather than a copy, so changes made through it are what later
        /// Parse calls pass to the parser.
        /// </summary>
        public SelsaRo.U8.Framework.NEP.Common.FunctionTable GetFunctionTable()
        {
            return m_functiontable;
        }




        /// <summary>
        /// Counts occurrences of find that end at or before End; each search resumes at the
        /// previous match end.
        /// </summary>
        private int InStrCount(string Expression, string find, int Start, int End)
        {
            try
            {
                int num = 0;
                // For example, counting quotes in a"b"c from 0 to 4 finds positions 1 and 3,
                // giving 2.
                int pos = Expression.IndexOf(find, Start);
                while (pos >= 0 && pos + find.Length <= End)
                {
                    num++;
                    pos = Expression.IndexOf(find, pos + find.Length);
                }
                return num;
            }
            catch
            {
                // Any exception, such as a Start past the end of the text, is reported as zero
                // occurrences.
                return 0;
            }
        }

        private int InStrA(string Expression, string find, int Start)
        {
            try
            {
                // For example, finding a space in "a b" c from 0: the space at 2 has one quote
                // before it, so the search moves on to the space at 5, which has two.
                int k1 = Expression.IndexOf(find, Start);
                if (k1 < 0)
                    return -1;
                // An odd count of quotes between Start and the match means it lies inside a string
                // literal, so the search moves to the next occurrence.
                while (InStrCount(Expression, "\"", Start, k1) % 2 != 0)
                {
                    k1 = Expression.IndexOf(find, k1 + find.Length);
                    // If no later occurrence exists, there is no match outside a literal.
                    if (k1 == -1)
                        return -1;
                }
                return k1;
            }
            catch
            {
                // Failures such as a Start beyond the text are read as not found.
                return -1;
            }
        }

        private string ReplaceA(string Expression, string find, string replace)
        {
            int k1 = InStrA(Expression, find, 0);
            if (k1 < 0)
                return Expression;
            String sbEx = Expression;
            while (k1 >= 0)
            {
                String str11 = sbEx.Substring(0, k1);
                // str13 is everything after the match: its length is the total minus the prefix
                // and the matched text. For "a b" with find " ", this gives a and b.
                String str13 = sbEx.Substring((k1 + find.Length), (sbEx.Length - (str11.Length + find.Length)));
                sbEx = str11 + replace + str13;
                // The next search starts after the inserted text, so a replacement containing find
                // is not rescanned. InStrA counts quotes only from that point onward.
                k1 = InStrA(sbEx.ToString(), find, k1 + replace.Length);
            }
            return sbEx;
        }

        private string ReplaceQuote(string origin, Hashtable table)
        {
            ArrayList openQuotes = new ArrayList();
            ArrayList closeQuotes = new ArrayList();
            ArrayList literals = new ArrayList();
            ArrayList placeholders = new ArrayList();
            // ord numbers the quotes seen so far: odd-numbered quotes open a literal and
            // even-numbered ones close it.
            int ord = 1;
            for (int i = 0; i < origin.Length; i++)
            {
                if (origin[i].Equals('"'))
                {
                    if (ord % 2 == 1)
                    {
                        openQuotes.Add(i);
                    }
                    else
                    {
                        closeQuotes.Add(i);
                    }
                    ord++;
                }
            }
            for (int i = 0; i < openQuotes.Count; i++)
            {
                int start = Convert.ToInt32(openQuotes[i]);
                // A final opening quote with no partner is left in the text as is.
                if (i < closeQuotes.Count)
                {
                    int end = Convert.ToInt32(closeQuotes[i]);
                    string inner = origin.Substring(start, end - start + 1);
                    // A fresh GUID per literal gives a placeholder with no quotes or spaces, so
                    // the space stripping in ReplaceExpr cannot alter literal contents.
                    string pstr = Guid.NewGuid().ToString();
                    literals.Add(inner);
                    placeholders.Add(pstr);
                    table.Add(pstr, inner);
                }
            }
            for (int i = 0; i < literals.Count; i++)
            {
                string f = Convert.ToString(literals[i]);
                string r = Convert.ToString(placeholders[i]);
                // String.Replace swaps every copy of a literal, so a literal that appears twice
                // takes the first placeholder in both places. GetOrigin still restores both
                // copies.
                origin = origin.Replace(f, r);
            }
            return origin;
        }

        /// <summary>
        /// Swaps each placeholder back for its quoted literal; a placeholder with nothing left to
        /// match changes nothing.
        /// </summary>
        private string GetOrigin(string expression, Hashtable table)
        {
            foreach (Object x in table.Keys)
            {
                string r = Convert.ToString(table[x]);
                expression = expression.Replace((string)x, r);
            }
            return expression;
        }

        private void ReplaceExpr(ref string expression_in)
        {
            Hashtable innertable = new Hashtable();
            // Literals are hidden first so that spaces inside strings survive the stripping below.
            expression_in = ReplaceQuote(expression_in, innertable);
            // Passes repeat until one leaves the text unchanged.
            string expression_out = ReplaceA(expression_in, " ", "");
            while (!expression_out.Equals(expression_in))
            {
                expression_in = expression_out;
                expression_out = ReplaceA(expression_in, " ", "");
            }
            // Literals are restored before the comma rewriting, so the quote counting in InStrA
            // sees their quotes again.
            expression_in = GetOrigin(expression_in, innertable);
            // Empty arguments become empty strings, e.g. f(,1,,2,) becomes f("",1,"",2,""). The
            // loop is needed because each resumed search starts after the inserted text, so a run
            // such as ,,, leaves one pair behind for the next pass.
            while (InStrA(expression_in, ",,", 0) >= 0)
            {
                expression_in = ReplaceA(expression_in, ",,", ",\"\",");
            }
            expression_in = ReplaceA(expression_in, "(,", "(\"\",");
            expression_in = ReplaceA(expression_in, ",)", ",\"\")");
            // The leading and trailing forms are likewise repeated until none remain outside
            // literals.
            while (InStrA(expression_in, ",)", 0) >= 0 || InStrA(expression_in, "(,", 0) >= 0)
            {
                expression_in = ReplaceA(expression_in, "(,", "(\"\",");
                expression_in = ReplaceA(expression_in, ",)", ",\"\")");
            }
            expression_in = expression_in.Trim();
        }

        public void Parse(string expression_in)
        {
            // Normalising runs before alias filtering, so aliases are matched on text whose spaces
            // outside literals are already gone.
            ReplaceExpr(ref expression_in);
            // FilterAlais runs outside the try below, so an unclosed string found there propagates
            // out of Parse instead of setting HasError.
            expression_in = FilterAlais(expression_in);
            StringReader reader = new StringReader(expression_in);
            // The error state is reset here so that a previous parse's failure does not carry
            // over.
            m_hasError = false;
            m_parseException = null;
            try
            {
                m_root = GetParser().ParseStream(reader, m_symboltable, m_functiontable, m_Traverse);
            }
            catch (Exception ex)
            {
                if (m_debug && (!(ex is ParseException)))
                {
                    Console.WriteLine(ex.StackTrace.ToString());
                }
                m_root = null;
                m_hasError = true;
                // Only a ParseException is kept, for line and column reporting. Other exceptions
                // leave just the HasError flag set.
                if (ex is ParseException)
                {
                    m_parseException = (ParseException)(ex);
                }
                else
                {
                    m_parseException = null;
                }
            }
            // The parser can collect errors without throwing. Any collected error marks the parse
            // failed even though m_root may be set, and ToObject then returns null.
            ArrayList errorlist = GetParser().GetErrorList();
            if (errorlist.Count != 0)
                m_hasError = true;
        }

        /// <summary>
        /// Uses a fresh, case-insensitive instance holding the standard constants; no standard
        /// function group is added here.
        /// </summary>
        public static object Evaluate(string expression_in)
        {
            SelsaRo.U8.Framework.NEP.Expression ex = new SelsaRo.U8.Framework.NEP.Expression();
            ex.Parse(expression_in);

            // Parse failures surface as a ParseException carrying the combined GetErrorInfo text.
            // Failures during evaluation instead come back as null from ToObject.
            if (ex.HasError())
            {

                throw new ParseException(ex.GetErrorInfo());


            }
            return ex.ToObject();
        }


        /// <summary>
        /// Every To* method converts the result of ToObject with System.Convert. A failed
        /// evaluation (null) yields false or 0 rather than throwing, while an out-of-range value,
        /// such as 300 for ToByte, throws OverflowException.
        /// </summary>
        public bool ToBoolean()
        {
            object o = ToObject();
            return Convert.ToBoolean(o);
        }

        public byte ToByte()
        {
            object o = ToObject();
            return Convert.ToByte(o);
        }

        public UInt16 ToUInt16()
        {
            object o = ToObject();
            return Convert.ToUInt16(o);
        }

        public UInt32 ToUInt32()
        {
            object o = ToObject();
            return Convert.ToUInt32(o);
        }

        public UInt64 ToUInt64()
        {
            object o = ToObject();
            return Convert.ToUInt64(o);
        }

        public SByte ToSByte()
        {
            object o = ToObject();
            return Convert.ToSByte(o);
        }

        public Int16 ToInt16()
        {
            object o = ToObject();
            return Convert.ToInt16(o);
        }

        public Int32 ToInt32()
        {
            object o = ToObject();
            return Convert.ToInt32(o);
        }

        public Int64 ToInt64()
        {
            object o = ToObject();
            return Convert.ToInt64(o);
        }

        public float ToSingle()
        {
            object o = ToObject();
            return Convert.ToSingle(o);
        }

        public double ToDouble()
        {
            object o = ToObject();
            return Convert.ToDouble(o);
        }

        public decimal ToDecimal()
        {
            object o = ToObject();
            return Convert.ToDecimal(o);
        }

        /// <summary>
        /// Convert.ToString of null is the empty string, so an unparsed or failed expression prints
        /// as empty.
        /// </summary>
        public override string ToString()
        {
            object o = ToObject();
            return Convert.ToString(o);
        }

        public object ToObject()
        {
            // Returns null before a successful Parse or when the last parse reported errors.
            if (!m_hasError && m_root != null)
            {
                try
                {
                    return m_root.GetValue();
                }
                catch (Exception ex)
                {
                    // The exception is stored while m_hasError keeps its value. GetErrorInfo,
                    // GetErrorLine and GetErrorColumn consult the stored exception only while
                    // m_hasError is true.
                    if (ex is ParseException)
                    {
                        this.m_parseException = (SelsaRo.U8.Framework.NEP.ParseException)ex;
                    }
                    return null;
                }

            }
            return null;
        }

        public bool HasError()
        {
            return m_hasError;
        }

        public string GetErrorInfo()
        {
            if (m_hasError)
            {
                ArrayList errorlist = GetParser().GetErrorList();
                string result = "";
                // The generic heading is used only when there is neither an exception nor a listed
                // error. The exception text, when present, takes its place, and each parser error
                // follows on its own line.
                if (m_parseException == null && errorlist.Count == 0)
                {
                    result = "语法错误:\n";
                }
                if (m_parseException != null)
                {
                    result = m_parseException.GetErrorInfo() + "\n";
                }
                for (int i = 0; i < errorlist.Count; i++)
                {
                    result = result + errorlist[i] + "\n";
                }
                return result;
            }
            // Returns null, not an empty string, when the last parse succeeded.
            return null;
        }

        /// <summary>
        /// Line and column come from the stored ParseException and are 0 when there is none.
        /// </summary>
        public int GetErrorColumn()
        {
            if (m_hasError && m_parseException != null)
            {
                return m_parseException.getColumn();
            }
            return 0;
        }

        public int GetErrorLine()
        {
            if (m_hasError && m_parseException != null)
            {
                return m_parseException.getLine();
            }
            return 0;
        }

        private string[] GetIdentifiers()
        {
            return GetParser().GetTokenManager().GetIdentifiers();
        }

        /// <summary>
        /// A new array is built on each call, so a caller may alter it without affecting other
        /// callers.
        /// </summary>
        public String[] GetOperators()
        {
            String[] ops = { "+", "-", "*", "/", "-", "%", "!", "^", "||", "&&", ">", ">=", "==", "<=", "<", "!=", "\\" };
            return ops;
        }

        public SelsaRo.U8.Framework.NEP.Common.Data.ParserTree GetParserTree()
        {

            Common.Data.ParserTree pt = new SelsaRo.U8.Framework.NEP.Common.Data.ParserTree();
            // Needs a prior successful Parse: after a failed one m_root is null and this line
            // throws NullReferenceException.
            AddTreeNode(pt.Nodes, this.m_root.GetParent()); //头结点不可用.
            return pt;
        }

        private void AddTreeNode(SelsaRo.U8.Framework.NEP.Common.Data.ParserTreeNodes nodes, INode node_in)
        {
            // Children are visited last to first, so each level lists them in reverse, e.g. a node
            // with children A and B gets B, then A.
            for (int i = node_in.GetChildrenCount() - 1; i >= 0; i--)
            {
                Common.Data.ParserTreeNode tn = new SelsaRo.U8.Framework.NEP.Common.Data.ParserTreeNode();
                tn.Name = node_in.GetChild(i).GetNodeName();
                tn.Type = node_in.GetChild(i).GetNodeType();
                nodes.Add(tn);
                // Recursion descends only into children that have children of their own; leaves
                // end the walk.
                if (node_in.GetChild(i).GetChildrenCount() > 0)
                {
                    AddTreeNode(tn.Nodes, node_in.GetChild(i));
                }

            }
        }


    }
}
