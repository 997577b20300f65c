/*
 * Uses regular expressions to find and replace placeholder markers in SQL text and formulas, and
 * to pick apart connection strings and remoting URLs. The markers are #C(...), #entity(...) and
 * #entity[...], #P[...], #CA[...] and #fn[...]. Each Match method returns the distinct captured
 * names in the order they first appear. Each Replace method stores its lookup table in the shared
 * field _htReplaces and then calls Regex.Replace with a private MatchEvaluator that reads that
 * field. An evaluator therefore sees whatever table the most recent Replace call on the same
 * instance stored. Text that matches a marker but has no entry in the table is generally left as
 * it is. The connection-string methods turn OLE DB style keys into the key names used by .NET, and
 * ParseRemotingObjectUrl splits a URL into a RemotingObjectInfo.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;


namespace UFIDA.U8.UAP.Services.BizDAE
{
    /// <summary>SQL查询处理工具类
    /// 2005-10-25
    /// </summary>
    public class RegexUtil
    {
        /// <summary>
        /// Lookup table for the evaluator currently running. Each Replace method sets it just
        /// before calling Regex.Replace.
        /// </summary>
        Hashtable _htReplaces = null;
        /// <summary>
        /// Read only by FiledNameMatchEvaluator. ReplaceFiledName sets it on each call.
        /// </summary>
        bool _appendAsPart = false;

        public RegexUtil()
        {
        }

        /// <summary>分析返回列头
        /// 返回列头表达式“C(列名)” 列名中不能包括“,” 和 ")" 符号
        /// 解析格式:select #C(Sale.code) from ..,#c(Sale.name as 客户名) from..
        /// </summary>
        /// <param name="selectPart"></param>
        /// <returns></returns>
        public ArrayList MatchResultColumn(string selectPart) 
        {
            ArrayList rtList = new ArrayList() ;

            if(selectPart == null || selectPart.Trim() == "")
                return rtList;
            // The greedy [^,]+ runs on to the last ")" before the next comma. So "#C(Sale.code),
            // #c(Sale.name as 客户名)" gives "Sale.code" and "Sale.name as 客户名".
            string pattern= @"#[cC]\((?<Content>[^,]+(\s+[aA][sS]\s+[^,]+){0,1})\)"; 
			
            MatchCollection matches = Regex.Matches(selectPart,pattern);
            foreach (Match m in matches)
            {
                if(m != Match.Empty)
                {
                    string content = m.Result("${Content}");
                    // A repeated column is listed once, at the place where it first appears.
                    if(!rtList.Contains(content)) rtList.Add(content);
                }
            }
            return rtList;
        }

        /// <summary>解析返回列头
        /// 返回列头表达式“C(列名)” 列名中不能包括“,” 和 ")" 符号
        /// 解析格式:select #C(Sale.code) from ..,#c(Sale.name as 客户名) from..
        /// </summary>
        /// <param name="selectPart"></param>
        /// <returns></returns>
        public string ReplaceResultColumn(string selectPart) 
        {
            // Null or blank input gives "" rather than null.
            if(selectPart == null || selectPart.Trim() == "")
                return "";
            string pattern= @"#[cC]\((?<Content>[^,]+(\s+[aA][sS]\s+[^,]+){0,1})\)"; 

            // Every marker is replaced by its inner text, so "#C(Sale.code)" becomes "Sale.code".
            return Regex.Replace(selectPart, pattern, 
                new MatchEvaluator(ResultColumnMatchEvaluator));

        }

        private string ResultColumnMatchEvaluator(Match match)
        {
            return match.Result("${Content}");
        }


        /// <summary>
        /// 替换top 返回记录个数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="TopNum"></param>
        /// <returns></returns>
        public string ReplaceTopNum(string sql,int TopNum)
        {
            // Null or blank input is returned unchanged.
            if(sql == null || sql.Trim() == "")
                return sql;
            _htReplaces = new Hashtable();
            _htReplaces["TopNum"] = TopNum.ToString();

            // The pattern is anchored to the start of the text and has no Multiline option. It
            // therefore rewrites only a leading "select [distinct] top N", whatever its letter
            // case.
            string pattern = @"^\s*([sS][eE][lL][eE][cC][tT]){1,1}" +
                @"\s+([dD][iI][sS][tT][iI][nN][cC][tT]\s*){0,1}([tT][oO][pP]){1,1}\s+(?<Number>\d+)";
            
            return Regex.Replace(sql, pattern,
                new MatchEvaluator(TopNumMatchEvaluator));
        }

        private string TopNumMatchEvaluator(Match match)
        {
            string str = match.Result("${Number}");
            if (_htReplaces.Contains("TopNum"))
            {
                // Only the matched prefix is rewritten. With TopNum 50, "select top 10 * from t"
                // becomes "select top 50 * from t".
                return match.Value.Replace(str, _htReplaces["TopNum"].ToString());
            }
            else
                return match.Value;
        }

        /// <summary>解析返回的数据表名
        /// 关联数据实体名表达式“#entity(Sale)” 实体名中不能包括[,= *] 
        /// 解析格式:from #entity(Property_ContractDemand) Property_ContractDemand
        /// </summary>
        /// <param name="FromPart"></param>
        /// <returns></returns>
        public ArrayList MatchEntity(string FromPart) 
        {
            ArrayList rtList = new ArrayList() ;

            if(FromPart == null || FromPart.Trim() == "")
                return rtList;
            // This form uses parentheses, #entity(Name), while ReplaceEntity looks for square
            // brackets, #entity[Name]. The name cannot contain brackets, dots or commas.
            string pattern= @"#[eE][nN][tT][iI][tT][yY]\((?<Name>[^\[\]\.,]+)\)";
            MatchCollection matches = Regex.Matches(FromPart,pattern);
            foreach (Match match in matches)
            {
                if(match != Match.Empty)
                {
                    string entityName = match.Result("${Name}");
                    if(!rtList.Contains(entityName)) rtList.Add(entityName);
                }
            }
            return rtList;
        }

        /// <summary>解析FromSql部分
        /// 数据表名称表达式“#[entity(表名)]” 表名在Hashtable的Key中
        /// 解析格式:from #[entity(Sale)].#[entity(Sale)].Sale where ....
        /// </summary>
        /// <param name="FromSql"></param>
        /// <param name="expressions">Hashtable expressions; Key:输入参数名(#[entity(Sale)] 中Sale),Value:输出物理表名 (ufdata..Sale表) </param>
        /// <returns></returns>
        public string ReplaceEntity(string FromSql, Hashtable expressions) 
        {
            if(FromSql == null || FromSql.Trim() == "")
                return "";
            // Keys are the names written inside #entity[...] and values are physical table names.
            // The match is case-sensitive unless the Hashtable was built with another comparer.
            _htReplaces = expressions; //Key 是参数名,Value 是真实表名
            string pattern= @"#[eE][nN][tT][iI][tT][yY]\[(?<Name>[^\[\]\.,]+)\]"; 

            return Regex.Replace(FromSql, pattern, 
                new MatchEvaluator(EntityMatchEvaluator));

        }

        private string EntityMatchEvaluator(Match match)
        {
            string entityName = match.Result("${Name}");
            if(_htReplaces.Contains(entityName))
            {
                // With {"Sale": "ufdata..Sale"}, "#entity[Sale]" becomes "ufdata..Sale as Sale".
                return string.Format("{0} as {1}", 
                    (string)_htReplaces[entityName],
                    entityName);                
            }
            // An unknown name keeps its marker, wrapped in one more pair of brackets, as in
            // "[#entity[Sale]]".
            return "["+match.Value + "]";
        }

        /// <summary>判断str中是否包含 SubStr
        /// 
        /// </summary>
        /// <param name="str"></param>
        /// <param name="SubStr"></param>
        /// <returns></returns>
        public bool ContainString(string str, string SubStr)
        {
            if(str==null || str.Length == 0)
                return false;
            // SubStr is compiled as a case-insensitive regular expression, so characters such as
            // "." or "(" act as regex syntax. A null SubStr makes the Regex constructor throw.
            Regex regex = new Regex(SubStr,RegexOptions.IgnoreCase);
            Match match = regex.Match(str);
            if(match != null && match.Success)
            {
                return true;
            }
            return false;
        }

        #region 解析公式
        /// <summary>返回数据实体表达式中的实体属性列表
        /// 数据实体表达式表达：“#Property[Entity.Property1]”
        /// </summary>
        /// <param name="formula">如：“#P[Contract.Name] * #P[Contract.Price]” 则返回“Contract.Name” 和 “Contract.Price”</param>
        public ArrayList MatchProperty(string formula) 
        {
            ArrayList arlist = new ArrayList();

            if(formula == null || formula.Trim() == "")
                return arlist;

            //匹配公式中带关联实体的属性
            string pattern = @"#[pP]\[(?<Name>[^\[\]\.]+\.[^\[\]\.]+)\]";           
            MatchCollection matches = Regex.Matches(formula, pattern);
            foreach(Match match in matches)
            {
                if(match != Match.Empty)
                {
                    string str = match.Result("${Name}");
                    if(!arlist.Contains(str))
                        arlist.Add(str);
                }
            }

            return arlist;
        }


        /// <summary>解析公式中的实体属性
        /// 数据实体属性表达式：“#Property[Entity.Property1]”
        /// </summary>
        /// <param name="formula">公式表达式</param>
        /// <param name="expressions">替换原始实体Hashtable expressions;
        /// key关联实体和自身实体的属性列表：Key:“Entity.Prop，Entity.Prop1または[Entity].[Prop]，[Entity].[Prop1]”
        /// </param>
        /// <returns></returns>
        public string ReplaceProperty(string formula, Hashtable expressions) 
        {
            if(formula == null || formula.Trim() == "")
                return "";
            _htReplaces = expressions;


            string pattern = @"#[pP]\[(?<Name>[^\[\]\.]+\.[^\[\]\.]+)\]";

            return Regex.Replace(formula, pattern, 
                new MatchEvaluator(PropertyMatchEvaluator));
        }

        private string PropertyMatchEvaluator(Match match)
        {
            string property = match.Result("${Name}");
            // With no table the marker is removed and the bare "Entity.Prop" is left. With a
            // table, a name that has no entry keeps its whole marker.
            if(_htReplaces==null)
                return property;
            if(_htReplaces.Contains(property))
            {
                return (string)_htReplaces[property];;
            }
            return match.Value;
        }

        /// <summary>
        /// 替换实体属性
        /// 数据实体属性表达式：“#[pP][Entity.Property1]”
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="hash">实体和属性Hashtable; 
        /// key “Entity.Prop”，
        /// Value [Entity].[Prop] 
        /// </param>
        /// <returns></returns>
        public string ReplaceEntityProp(string formula, Hashtable hash) 
        {
            if(formula == null || formula.Trim() == "")
                return "";
            _htReplaces = hash;
            string result = formula;
            // Each key must have the form "Entity Prop", with a space. A key without a space
            // leaves strs with one element, so strs[1] throws. The key parts are put into the
            // pattern without escaping.
            foreach(object Key in hash.Keys)
            {
                string[] strs = Key.ToString().Split(' ');
                // The dot between the two parts is an unescaped regex "." and the brackets are
                // optional. For key "Sale code", both "Sale.code" and "[Sale].[code]" match, with
                // or without a #P prefix.
                string keyPattern = @"\[?(?<EntityTable>" + strs[0] +  @")\]?.\[?(?<Property>" + strs[1] +  @")\]?";
                // Each key runs a separate pass over the text produced by the pass before it. The
                // order of the passes follows the Hashtable's enumeration order.
                result = Regex.Replace(result, keyPattern, 
                    new MatchEvaluator(EntityPropMatchEvaluator));
            }
            return result;
        }

        private string EntityPropMatchEvaluator(Match match)
        {
            string EntityTable = match.Result("${EntityTable}");
            string Property = match.Result("${Property}");
            // The key is rebuilt from the captured parts in the same "Entity Prop" form, so it
            // matches the key that built the pattern.
            string key = string.Format("{0} {1}",EntityTable,Property);
            if(_htReplaces.Contains(key))
            {
                return (string)_htReplaces[key];;
            }
            return match.Value;
        }
        #endregion


        #region 解析属性公式
        /// <summary>返回数据实体表达式中的关联实体字段
        /// 数据实体表达式表达：“#Property[Parent.Property1]”
        /// </summary>
        /// <param name="formula"></param>
        public ArrayList MatchOwner(string formula) 
        {
            ArrayList arlist = new ArrayList();

            if(formula == null || formula.Trim() == "")
                return arlist;


            //匹配公式中带关联实体的属性
            string pattern = @"#[pP]\[(?<Name>[^\[\]\.]+)\.[^\[\]\.]+\]";
            MatchCollection matches = Regex.Matches(formula, pattern);

            foreach(Match match in matches)
            {
                if(match != Match.Empty)
                {
                    string str = match.Result("${Name}");
                    if(!arlist.Contains(str))
                        arlist.Add(str);
                }
            }

            return arlist;
        }

        /// <summary>根据结果集替换过滤条件中的记录集参数
        /// 数据实体表达式表达：“#Property[Parent.Property1]”
        /// </summary>
        /// <param name="formula">公式表达式</param>
        /// <param name="ht">分析公式后的结果集</param>
        /// <returns></returns>
        public string ReplaceOwner(string formula, Hashtable ht) 
        {
            if(formula == null || formula.Trim() == "")
                return "";
            _htReplaces = ht;

            string pattern = (@"#[pP]\[(?<Owner>[^\[\]\.]+)\.(?<Child>[^\[\]\.]+)\]");
            
            return Regex.Replace(formula, pattern, 
                new MatchEvaluator(OwnerMatchEvaluator));
        }

        private string OwnerMatchEvaluator(Match match)
        {
            string OwnerTable = match.Result("${Owner}");
            // With {"Contract": "T1"}, "#p[Contract.Name]" becomes "#p[T1.Name]". An owner with no
            // entry leaves the marker unchanged.
            if(_htReplaces.Contains(OwnerTable))
            {
                string key = (string)_htReplaces[OwnerTable];
                // the placeholder keeps its own "#P" or "#p"
                return string.Format("{0}[{1}.{2}]", match.Value.Substring(0, 2),
                    key,match.Result("${Child}"));
            }
            return match.Value;
        }

        
        /// <summary>替换SQL语句生成公式中的字段名
        /// 
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        public ArrayList MatchColumnName(string formula) 
        {
            ArrayList arlist = new ArrayList();

            if(formula == null || formula.Trim() == "")
                return arlist;


            //匹配公式中带关联实体的属性
            string pattern = @"#[cC][aA]\[(?<COLUMN>[\s\(\[]*\w+[\]\s\)]*(\.[\(\s\[]*\w+[\)\s\]]*){0,1})(?<ALIAS>\s*[aA][sS][\s\[\(]*\w+[\s\]\)]*){0,1}\]";
            //该正则表达式如果出现“b as [name two]”这样的形式就有问题
            MatchCollection matches = Regex.Matches(formula, pattern);

            foreach(Match match in matches)
            {
                if(match != Match.Empty)
                {
                    string str = match.Result("${COLUMN}");
                    // The stored value keeps any trailing space, which ReplaceColumnName then
                    // looks up unchanged.
                    if(!arlist.Contains(str))
                        arlist.Add(str);
                }
            }

            return arlist;
        }
        /// <summary>根据结果集替换过滤条件中的记录集参数
        /// 
        /// </summary>
        /// <param name="formula">公式表达式</param>
        /// <param name="ht">分析公式后的结果集</param>
        /// <returns></returns>
        public string ReplaceColumnName(string formula, Hashtable ht) 
        {
            if(formula == null || formula.Trim() == "")
                return "";
            _htReplaces = ht;

            string pattern = @"#[cC][aA]\[(?<COLUMN>[\s\(\[]*\w+[\]\s\)]*(\.[\(\s\[]*\w+[\)\s\]]*){0,1})(?<ALIAS>\s*[aA][sS][\s\[\(]*\w+[\s\]\)]*){0,1}\]";

            return Regex.Replace(formula, pattern, 
                new MatchEvaluator(ColumnNameMatchEvaluator));
        }

        private string ColumnNameMatchEvaluator(Match match)
        {
            string COLUMN = match.Result("${COLUMN}");
            // The key must equal COLUMN exactly, including any trailing space, as traced in
            // MatchColumnName.
            if(_htReplaces.Contains(COLUMN))
            {
                string alias = match.Result("${ALIAS}");
                string name = (string)_htReplaces[COLUMN];
                // The output is a #P marker that the property methods can resolve later. With
                // {"a.b ": "Sale.code"}, "#CA[a.b as c]" becomes "#P[Sale.code] as c". With no
                // alias a trailing space is left.
                return string.Format("#P[{0}] {1}", name,alias);
            }
            return match.Value;
        }
        #endregion

        #region 解析字段解析公式
        /// <summary>返回数据实体表达式中的关联实体字段
        /// 数据实体表达式表达：“#fn[fieldName]”
        /// </summary>
        /// <param name="formula"></param>
        public ArrayList MatchFieldName(string formula) 
        {
            ArrayList arlist = new ArrayList();

            if(formula == null || formula.Trim() == "")
                return arlist;

            //匹配公式中的字段名
            string pattern = @"#[fF][nN]\[(?<FieldName>[^\[\]\.]+)\]";
            MatchCollection matches = Regex.Matches(formula, pattern);

            foreach(Match match in matches)
            {
                if(match != Match.Empty)
                {
                    string str = match.Result("${FieldName}");
                    if(!arlist.Contains(str))
                        arlist.Add(str);
                }
            }

            return arlist;
        }

        /// <summary>根据结果集替换过滤条件中的记录集参数
        /// 
        /// </summary>
        /// <param name="formula">公式表达式</param>
        /// <param name="ht">分析公式后的结果集</param>
        /// <param name="appendAsPart">是否追加“as [字段名]”</param>
        /// <returns></returns>
        public string ReplaceFiledName(string formula, Hashtable ht, bool appendAsPart)
        {
            if(formula == null || formula.Trim() == "")
                return "";
            _htReplaces = ht;

            _appendAsPart = appendAsPart;
            string pattern = @"#[fF][nN]\[(?<FieldName>[^\[\]\.]+)\]";

            return Regex.Replace(formula, pattern, 
                new MatchEvaluator(FiledNameMatchEvaluator));
        }

        private string FiledNameMatchEvaluator(Match match)
        {
            string FieldName = match.Result("${FieldName}");
            if( _htReplaces.Contains(FieldName))
            {
                string beforeName = (string)_htReplaces[FieldName];
                // With {"Amount": "t.iAmount"}, "#fn[Amount]" becomes "t.iAmount as [Amount]" when
                // the flag is set. Without the flag it becomes just "t.iAmount".
                if(_appendAsPart)
                    return string.Format("{0} as [{1}]", beforeName, FieldName);                
                else    
                    return string.Format("{0}", beforeName);                
            }
            return match.Value;
        }

        #endregion

        /// <summary>移除sqlserver 连接字符串的Provider
        /// Provider:没有了以后默认表示为SQLOLEDB，这样可以兼容Mssql Client 访问
        /// </summary>
        /// <param name="strConn">原始字符串:Provider=sqloledb;Network Library=DBMSSOCN;Data Source=dbserver.example,1433;Initial Catalog=SampleDB;User ID=user;Password=</param>
        /// <returns></returns>
        public string RemoveProviderInConnStr(string strConn)
        {
            // Captures the "Provider=value" text up to the next ";", ignoring case. The separators
            // around it are not captured.
            string pattern = @"(\s|;)*(?<Provider>[pP][rR][oO][vV][iI][dD][eE][rR]\s*[=]\s*[^;]+)";
            string result = strConn;
            MatchCollection matches = Regex.Matches(strConn, pattern);
            foreach(Match match in matches)
            {
                if(match != Match.Empty)
                {
                    string str = match.Result("${Provider}");
                    // Only the captured text is removed, so "Provider=sqloledb;Data Source=x"
                    // becomes ";Data Source=x". The same text is also removed wherever else it
                    // appears. A null strConn makes Regex.Matches throw.
                    result = result.Replace(str,"");
                }
            }
            return result;
        }

        /// <summary>分析数据库连接字符串
        /// 
        /// </summary>
        /// <param name="strConn"></param>
        /// <returns></returns>
        public Hashtable ParseDBConnStr(string strConn, bool removeSpace, bool toLower)
        {
            if (removeSpace)
                strConn = Regex.Replace(strConn, @"[\s]", "");
            // Each ";"-separated segment gives a Name and an optional Value. A segment without "="
            // gets an empty Value from Match.Result.
            string pattern = @"(\s|;)*(?<Name>[^;\=]+)\s*(\=\s*(?<Value>[^;\=]+)){0,1}(\s|;)*";
            MatchCollection matches = Regex.Matches(strConn, pattern);
            Hashtable rtHashtable = new Hashtable();
            foreach (Match match in matches)
            {
                if (match != Match.Empty)
                {
                    string strName = match.Result("${Name}");
                    string strValue = match.Result("${Value}");

                    // Names and values are trimmed only when they are lowercased. Otherwise the
                    // spaces around "=" stay in the name or value.
                    if (toLower)
                    {
                        strName = strName.Trim().ToLower();
                        strValue = strValue.Trim().ToLower();
                    }

                    // A repeated key keeps the value from its last occurrence.
                    rtHashtable[strName] = strValue;
                }
            }
            return rtHashtable;
        }

        /// <summary>
        /// 替换数据库连接字符串 用于生成.Net 的数据库连接字符串，而不是OLEDB 或者ADO 对象的数据连接字符串
        /// </summary>
        /// <param name="strConn"></param>
        /// <returns></returns>
        public string GetNetDBConnStr(string strConn)
        {
            if (strConn == null || strConn.Trim() == "")
                return strConn;
            string rtStr = "";

            //创建Hashtable
            Hashtable hash = ParseDBConnStr(strConn, false, false);
            foreach (string key in hash.Keys)
            {
                string val = hash[key] as string;
                // "Data Source", "DATASOURCE" and "data source" all become "datasource" before the
                // switch.
                string strKey = Regex.Replace(key, @"[\s]", "").Trim().ToLower();

                // Aliases map to one .NET key, and any key not listed is dropped. For example,
                // "Provider=sqloledb;Server=srv;Database=db;uid=sa" gives "Data Source=srv;",
                // "Initial Catalog=db;" and "User ID=sa;".
                switch (strKey)
                {
                    case "attachdbfilename":    //通过路径指定数据库连接字符串
                        rtStr += string.Format("{0}={1};", "AttachDBFilename", val);
                        break;
                    case "initialfilename":     //通过路径指定数据库连接字符串
                        rtStr += string.Format("{0}={1};", "Initial File Name", val);
                        break;
                    case "extendedproperties":    //通过路径指定数据库连接字符串
                        rtStr += string.Format("{0}={1};", "extended properties", val);
                        break;
                    case "connecttimeout":      //连接超时
                    case "connectiontimeout":      //连接超时
                        rtStr += string.Format("{0}={1};", "Connect Timeout", val);
                        break;
                    case "datasource":          //数据库IP,服务器名
                    case "server":              //数据库IP,服务器名
                        rtStr += string.Format("{0}={1};", "Data Source", val);
                        break;
                    case "address":             //网络地址
                    case "addr":                //网络地址
                    case "networkaddress"://网络地址
                        rtStr += string.Format("{0}={1};", "Network Address", val);
                        break;
                    case "initialcatalog":      //初始的数据库
                    case "database":            //默认数据库
                        rtStr += string.Format("{0}={1};", "Initial Catalog", val);
                        break;
                    case "userid":              //用户ID
                    case "uid":                 //用户ID
                        rtStr += string.Format("{0}={1};", "User ID", val);
                        break;
                    case "password":            //密码
                    case "pwd":                 //密码
                        rtStr += string.Format("{0}={1};", "Password", val);
                        break;
                    case "language":            //当前使用的语言
                    case "currentlanguage":     //当前使用的语言
                        rtStr += string.Format("{0}={1};", "Current Language", val);
                        break;
                    default:
                        break;
                }
            }
            // Each pair ends with ";". Their order follows Hashtable enumeration, not the input.
            // An input with no recognised keys gives "".
            return rtStr;
        }

        #region 解析远程连接字符串  远程调用地址
        /// <summary>分析Remoitng 调用URL中的服务名、遗传协议和主机名
        /// 2005-11-03
        /// </summary>
        /// <param name="urlInfos">如：tcp://localhost:9093/UFIDA.U8.UAP.Services.Query</param>
        public RemotingObjectInfo ParseRemotingObjectUrl(string urlInfos)
        {
            RemotingObjectInfo rtInfo = null;
            // Null input, and any URL the pattern does not match, both give null.
            if(urlInfos==null)
                return rtInfo;
			
            //匹配协议、服务器名、端口和对象URI
            string pattern = @"(?<NetProtocal>[^:/]+)\s*:\s*/\s*/\s*(?<ServerName>[^:/]+)\s*(:\s*(?<Port>[\d]+)){0,1}\s*/\s*(?<ObjectUri>.+)";
            Match mth = Regex.Match(urlInfos, pattern);

            // Regex.Match returns Match.Empty when it fails, so this check catches a URL that did
            // not match.
            if(mth!=null && mth!=Match.Empty)
            {
                string netProtocal = mth.Result("${NetProtocal}");
                string serverName = mth.Result("${ServerName}");
                string port = mth.Result("${Port}");
                string objectUri = mth.Result("${ObjectUri}");
					
                rtInfo = new RemotingObjectInfo();
                if( netProtocal != null && netProtocal.Trim() != "")
                    rtInfo.NetProtocal = netProtocal.Trim();
                if( serverName != null && serverName.Trim() != "")
                    rtInfo.ServerName = serverName.Trim();
                // A missing port leaves Port at its default value. A digit run too large for an
                // int makes int.Parse throw.
                if( port != null && port.Trim() != "")
                    rtInfo.Port =int.Parse(port.Trim());
                if( objectUri != null && objectUri.Trim() != "")
                    rtInfo.ObjectUri = objectUri.Trim();
            }
            return rtInfo;
        }
        #endregion
    }
}
