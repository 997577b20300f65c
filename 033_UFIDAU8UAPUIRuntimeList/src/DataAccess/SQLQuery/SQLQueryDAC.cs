/*
 * Runs a list query against the application database through ADO.NET, from either an SQL script or
 * a stored procedure described in SQLQuerySetting. Initialize must run first: it checks that
 * Login, MetaInfo and ListService are set, parses the query setting into _qs and derives the
 * connection string from the login. Query and StatisticQuery then dispatch on the script type. The
 * SQL path assembles SELECT, FROM, WHERE, GROUP BY, HAVING and ORDER BY text, merging the caller's
 * dynamic parts where the setting allows changes, while the procedure path passes those parts as
 * string parameters. Both paths end in one helper that fills a DataTable and returns it in a
 * QueryResult.
 */
#region 引用命名空间

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;


using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.UAP.Common;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

#endregion

namespace UFIDA.U8.UAP.UI.Runtime.List.DataAccess.SQLQuery
{
    /// <summary>
    ///sql查询数据访问类。
    /// </summary>
    public class SQLQueryDAC : System.ComponentModel.Component, IDataAccessor
    {
        public const string SQL = "SQL";
        public const string PROCEDURE = "PROCEDURE";

        #region 声明变量

        private clsLogin _login;
        private DataAccessMeta _metaInfo;
        private string _appDBConnStr;
        private SQLQuerySetting _qs;
        private UFGeneralListService _listService;

        #endregion

        #region 属性

        /// <summary>
        /// Reports that results are not paged; the whole result is loaded into one DataTable.
        /// </summary>
        public bool SupportPaginate
        {
            get { return false; }
        }

        public bool BeERQuery
        {
            get { return false; }
        }

        public bool NeedQueryParameter
        {
            get 
            {
                // True only when the where-parameter name from the setting is blank after
                // trimming. It reads _qs, so it depends on Initialize having run.
                return SQLQuerySettingUtil.WhereToParameterName(_qs).Trim() == "";
            }
        }

        /// <summary>
        /// 当前用户登录会话
        /// </summary>
        public clsLogin Login
        {
            get { return _login; }
            set { _login = value; }
        }

        /// <summary>
        /// 数据 访问器 元数据信息
        /// </summary>
        public DataAccessMeta MetaInfo
        {
            get { return _metaInfo; }
            set { _metaInfo = value; }
        }

        /// <summary>
        /// 列表服务。
        /// </summary>
        public UFGeneralListService ListService
        {
            get { return _listService; }
            set { _listService = value; }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 初始化当前对象。
        /// </summary>
        public void Initialize()
        {
            if (this.Login == null)
                throw new NullReferenceException("Login is null!");

            if (this.MetaInfo == null)
                throw new NullReferenceException("MetaInfo is null!");

            if (this.ListService == null)
                throw new NullReferenceException("ListService is null!");

            // The setting is parsed once here and cached, so changing MetaInfo afterwards has no
            // effect until Initialize runs again.
            _qs = SQLQuerySettingUtil.GetQuerySetting(this.MetaInfo);

            SelsaRo.U8.Framework.LoginContext.UserData token = this.Login.GetLoginInfo();
            // The connection string from the login token is converted by ListUtil.GetNetConnString
            // before SqlConnection uses it.
            _appDBConnStr = ListUtil.GetNetConnString(token.ConnString);
        }

        /// <summary>
        /// 列表查询
        /// </summary>
        /// <param name="dynQuerySetting"></param>
        /// <returns></returns>
        public QueryResult Query(QuerySetting dynQuerySetting, System.Collections.Hashtable extendInfos)
        {
            return Query(dynQuerySetting, false, extendInfos);
        }

        /// <summary>
        /// 列表统计查询
        /// </summary>
        /// <param name="dynQuerySetting"></param>
        /// <returns></returns>
        public QueryResult StatisticQuery(QuerySetting dynQuerySetting, System.Collections.Hashtable extendInfos)
        {
            // The statistic variant differs only in what it leaves out: the SQL path omits GROUP
            // BY, HAVING and ORDER BY, and the procedure path omits the order and group
            // parameters.
            return Query(dynQuerySetting, true, extendInfos);
        }

        #endregion

        #region 私有方法

        private QueryResult Query(QuerySetting dynQuerySetting, bool beStatisticQuery, System.Collections.Hashtable extendInfos)
        {
            // Only an exact, case-sensitive "SQL" selects the script path; any other script type,
            // including PROCEDURE or null, runs a stored procedure.
            if (_qs.ScriptType == SQL)
                return SQLQuery(dynQuerySetting, beStatisticQuery);
            else
                return ProcedureQuery(dynQuerySetting, beStatisticQuery);
        }

        //sql脚本查询
        private QueryResult SQLQuery(QuerySetting dynQuerySetting, bool beStatisticQuery)
        {
            StringBuilder querySql = new StringBuilder();

            #region 构建Select 语句

            SQLQuerySetting.SQLScriptItem sqlItem = SQLQuerySettingUtil.GetSelectPartInfo(_qs);
            string selectPart = sqlItem.Script;
            // The caller's select list replaces the configured one only when the setting allows
            // changes and the caller's text is not blank; otherwise the configured script is used.
            if (sqlItem.SupportChange && dynQuerySetting.SelectPart != null
                && dynQuerySetting.SelectPart.Trim() != "")
                selectPart = dynQuerySetting.SelectPart;

            // The prefix check ignores case and leading spaces, so "code, name" becomes "SELECT
            // code, name" while "select *" is left as is.
            if (!selectPart.Trim().ToUpper().StartsWith("SELECT"))
                selectPart = "SELECT " + selectPart;

            querySql.AppendFormat(" {0} ", selectPart);
            querySql.AppendFormat(" {0} ", SQLQuerySettingUtil.GetFromPartInfo(_qs).Script);

            sqlItem = SQLQuerySettingUtil.GetWherePartInfo(_qs);

            // 合并用户过滤条件到where子句中
            string useWherePart = sqlItem.Script;
            // A blank configured filter becomes 1=1 so a user condition can always be joined with
            // AND. Example: configured "a=1" and user "b=2" give "WHERE a=1 AND b=2"; with no
            // configured filter the result is "WHERE 1=1 AND b=2".
            if (useWherePart == null || useWherePart.Trim() == "")
                useWherePart = "1=1";
            string tmpWhereInfo = dynQuerySetting.GetAllWhereScript();
            if (sqlItem.SupportChange && tmpWhereInfo != null && tmpWhereInfo.Trim() != "")
            {
                // When ListUtil.StartsWithConnector reports that the user text already begins with
                // a connector, the text is appended after only a space, so no second connector is
                // added.
                if (!ListUtil.StartsWithConnector(tmpWhereInfo))
                    useWherePart = useWherePart + " AND " + tmpWhereInfo;
                else
                    useWherePart += " " + tmpWhereInfo;
            }
            if (!useWherePart.Trim().ToUpper().StartsWith("WHERE"))
                useWherePart = "WHERE " + useWherePart;

            querySql.AppendFormat(" {0} ", useWherePart);

            string groupPart, orderPart;
            // Statistic queries stop after the WHERE clause.
            if (!beStatisticQuery)
            {
                //Group By
                sqlItem = SQLQuerySettingUtil.GetGroupPartInfo(_qs);
                groupPart = sqlItem.Script;
                if (sqlItem.SupportChange && dynQuerySetting.GroupbyPart != null
                    && dynQuerySetting.GroupbyPart.Trim() != "")
                    groupPart = dynQuerySetting.GroupbyPart;

                // A blank group part stays blank, so only spaces are appended; the same rule
                // applies to ORDER BY below.
                if (groupPart.Trim() != "" && !groupPart.Trim().ToUpper().StartsWith("GROUP BY"))
                    groupPart = "GROUP BY " + groupPart;
                querySql.AppendFormat(" {0} ", groupPart);

                // Order By
                sqlItem = SQLQuerySettingUtil.GetOrderPartInfo(_qs);
                orderPart = sqlItem.Script;
                if (sqlItem.SupportChange && dynQuerySetting.OrderbyPart != null
                    && dynQuerySetting.OrderbyPart.Trim() != "")
                    orderPart = dynQuerySetting.OrderbyPart;

                if (orderPart.Trim() != "" && !orderPart.Trim().ToUpper().StartsWith("ORDER BY"))
                    orderPart = "ORDER BY " + orderPart;

                //Having
                sqlItem = SQLQuerySettingUtil.GetHavingPartInfo(_qs);
                // The configured HAVING text is appended as stored, with no keyword added and no
                // caller override. It goes after GROUP BY and before ORDER BY, the order SQL
                // requires.
                querySql.AppendFormat(" {0} ", sqlItem.Script);

                querySql.AppendFormat(" {0} ", orderPart);
            }

            #endregion

            //SqlParameter
            List<SqlParameter> paras = new List<SqlParameter>();

            #region 外部条件参数

            // Each caller parameter is bound by name, with "@" added when missing, so the script
            // can use @name whether the key was given as "name" or "@name".
            foreach (string paraName in dynQuerySetting.Parameters.Keys)
            {
                string sqlParaName = paraName;
                if (!sqlParaName.StartsWith("@"))
                    sqlParaName = "@" + sqlParaName;

                paras.Add(new SqlParameter(sqlParaName, dynQuerySetting.Parameters[paraName]));
            }

            #endregion

            // Passing false selects CommandType.Text in the shared helper.
            return Query(querySql.ToString(), false, paras);
        }

        /// <summary>
        /// 存储过程。
        /// </summary>
        private
            QueryResult ProcedureQuery(QuerySetting dynQuerySet, bool beStatisticQuery)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter para;
            string boolVal;
            string tmpStr;

            // select
            string selectPara = SQLQuerySettingUtil.SelectToParameterName(_qs);
            if (selectPara.Trim() != "")
            {
                // Without a caller select list the procedure receives " SELECT *  ". Caller text
                // gets a SELECT prefix when needed and is padded with spaces.
                para = new SqlParameter(selectPara, " SELECT *  ");
                if (dynQuerySet.SelectPart != null
                    && dynQuerySet.SelectPart.Trim() != "")
                {
                    tmpStr = dynQuerySet.SelectPart;
                    if (!tmpStr.Trim().ToUpper().StartsWith("SELECT"))
                        tmpStr = "SELECT " + tmpStr;

                    para.Value = " " + tmpStr + " ";
                }

                parameters.Add(para);
            }

            //where
            string wherePara = SQLQuerySettingUtil.WhereToParameterName(_qs);
            if (wherePara.Trim() != "")
            {
                // The where parameter is always sent once it is configured, holding "" when the
                // caller has no conditions. Example: conditions "b=2" are sent as " AND b=2 ".
                para = new SqlParameter(wherePara, "");
                boolVal = dynQuerySet.GetAllWhereScript();
                if (boolVal != null && boolVal.Trim() != "")
                {
                    boolVal = boolVal.Trim();
                    if (!ListUtil.StartsWithConnector(boolVal))
                        boolVal = "AND " + boolVal;

                    para.Value = " " + boolVal + " ";
                }

                parameters.Add(para);
            }

            if (!beStatisticQuery)
            {
                //order by
                string orderPara = SQLQuerySettingUtil.OrderToParameterName(_qs);
                if (orderPara.Trim() != "")
                {
                    para = new SqlParameter(orderPara, "");
                    if (dynQuerySet.OrderbyPart != null
                        && dynQuerySet.OrderbyPart.Trim() != "")
                    {
                        // Example: OrderbyPart "code desc" is sent as " ORDER BY code desc ", and
                        // a blank one leaves the parameter at "". Group by is handled the same
                        // way.
                        tmpStr = dynQuerySet.OrderbyPart.Trim();
                        if (!tmpStr.ToUpper().StartsWith("ORDER BY"))
                            tmpStr = "ORDER BY " + tmpStr;

                        para.Value = " " + tmpStr + " ";
                    }

                    parameters.Add(para);
                }

                string groupByPara = SQLQuerySettingUtil.GroupToParameterName(_qs);
                if (groupByPara.Trim() != "")
                {
                    para = new SqlParameter(groupByPara, "");
                    if (dynQuerySet.GroupbyPart != null
                        && dynQuerySet.GroupbyPart.Trim() != "")
                    {
                        tmpStr = dynQuerySet.GroupbyPart.Trim();
                        if (!tmpStr.ToUpper().StartsWith("GROUP BY"))
                            tmpStr = "GROUP BY " + tmpStr;

                        para.Value = " " + tmpStr + " ";
                    }

                    parameters.Add(para);
                }
            }

            string paraName2;
            foreach (string paraName in dynQuerySet.Parameters.Keys)
            {
                paraName2 = paraName;
                if (!paraName2.StartsWith("@"))
                    paraName2 = "@" + paraName;

                // Caller parameters follow the clause parameters, with "@" added to names that
                // lack it.
                parameters.Add(new SqlParameter(paraName2, dynQuerySet.Parameters[paraName]));
            }

            // The command text is the procedure name from the setting, run with
            // CommandType.StoredProcedure.
            return Query(SQLQuerySettingUtil.GetProcedureName(_qs), true, parameters);
        }

        /// <summary>
        /// 通用查询。
        /// </summary>
        private QueryResult Query(string sql, bool beProcedure, List<SqlParameter> parameters)
        {
            QueryResult rtnData = new QueryResult();
            // The using block closes and disposes the connection even when Fill throws; errors
            // from opening or executing pass on to the caller.
            using (SqlConnection conn = new SqlConnection(_appDBConnStr))
            {
                conn.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(sql, conn);

                if (beProcedure)
                    adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                else
                    adapter.SelectCommand.CommandType = CommandType.Text;

                adapter.SelectCommand.Parameters.AddRange(parameters.ToArray());

                DataTable dt = new DataTable();
                adapter.Fill(dt);

                // The table goes straight into the result's _listData field, with no schema check
                // or row limit applied.
                rtnData._listData = dt;
            }

            return rtnData;
        }

        #endregion
    }
}
