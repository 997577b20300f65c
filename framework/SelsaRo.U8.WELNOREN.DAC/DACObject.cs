using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.AuthSrv;
using SelsaRo.U8.WELNOREN.AuthSrv.AuthImpl;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC.DataProviderSvr;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.Exceptions.DAC;

namespace SelsaRo.U8.WELNOREN.DAC
{
    /// <summary>
    /// Base of the data access classes (DAC) of the manufacturing modules. A call names its SQL
    /// command by module, collection class and command (see SqlCmdCollection); a query or a save of
    /// a table may name the table alone, and then runs the collection's DefaultSelect&lt;name&gt;
    /// (DefaultInsert, DefaultUpdate, DefaultDelete) command. Values go in by parameter name
    /// (ExecuteParameters); output values come back in the same collection. A command written as
    /// "exec &lt;procedure&gt;" calls the procedure with its parameters by name. The control
    /// parameters (a Hashtable) go to the commands that take them; when they hold the caller's data
    /// permissions (_AddDataAuthControlParams), the rows of a query are limited on the columns the
    /// command names for them ("KeyUser", "KeyDepartment", "KeyVoucherTemplate"). Every command runs
    /// on the account database the sign-in names (StaticDAC).
    /// </summary>
    public abstract class DACObject : IContextContainer
    {
        private static readonly Regex __procedureCall = new Regex(@"^\s*exec(ute)?\s+([^\s@,;]+)\s*;?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex __clause = new Regex(@"\G\b(from|where|order\s+by|group\s+by|having)\b", RegexOptions.IgnoreCase);

        // data permission entry (set by _AddDataAuthControlParams) and the control parameter in which a command names its column
        private static readonly string[,] __authColumns = { { "User", "KeyUser" }, { "Department", "KeyDepartment" }, { "VoucherTemplate", "KeyVoucherTemplate" } };

        private Context __context;

        public Context context
        {
            get { return __context; }
            set { __context = value; }
        }

        /// <summary>The signed-in user of the call: user, account and operating date.</summary>
        protected U8LoginInfo _ContextHelper
        {
            get { return UserContextGetter.U8LoginInfo; }
        }

        /// <summary>The parameters of the names and values given in turn (name, value, name, value, ...).</summary>
        protected static ExecuteParameters _Parameters(params object[] nameValues)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            for (int i = 0; i < nameValues.Length; i += 2) parameters.Add((string)nameValues[i], nameValues[i + 1]);
            return parameters;
        }

        #region queries

        protected int _Fill(DataSet ds, string tableName, string moduleName, string className, string commandName,
            EnumSqlFunctionType functionType, ExecuteParameters parameters)
        {
            return _Fill(ds, tableName, moduleName, className, commandName, functionType, parameters, null);
        }

        /// <summary>Fills the table of the data set (made when missing) with the rows of the query; the number of rows.</summary>
        protected int _Fill(DataSet ds, string tableName, string moduleName, string className, string commandName,
            EnumSqlFunctionType functionType, ExecuteParameters parameters, Hashtable controlParams)
        {
            SqlCommand command = __Command(moduleName, className, commandName, "Select", parameters, controlParams);
            return __Run(command, parameters, delegate
            {
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                DataTable table = ds.Tables[tableName];
                return table != null ? adapter.Fill(table) : adapter.Fill(ds, tableName);
            });
        }

        protected int _Fill(DataTable table, string moduleName, string className, string commandName,
            EnumSqlFunctionType functionType, ExecuteParameters parameters)
        {
            return _Fill(table, moduleName, className, commandName, functionType, parameters, null);
        }

        protected int _Fill(DataTable table, string moduleName, string className, string commandName,
            EnumSqlFunctionType functionType, ExecuteParameters parameters, Hashtable controlParams)
        {
            SqlCommand command = __Command(moduleName, className, commandName, "Select", parameters, controlParams);
            return __Run(command, parameters, delegate { return new SqlDataAdapter(command).Fill(table); });
        }

        protected object _ExecuteScalar(string moduleName, string className, string commandName, ExecuteParameters parameters)
        {
            return _ExecuteScalar(moduleName, className, commandName, EnumSqlFunctionType.None, parameters, null);
        }

        protected object _ExecuteScalar(string moduleName, string className, string commandName, EnumSqlFunctionType functionType)
        {
            return _ExecuteScalar(moduleName, className, commandName, functionType, null, null);
        }

        protected object _ExecuteScalar(string moduleName, string className, string commandName, EnumSqlFunctionType functionType,
            ExecuteParameters parameters)
        {
            return _ExecuteScalar(moduleName, className, commandName, functionType, parameters, null);
        }

        /// <summary>The first column of the first row; null when the query gives no row.</summary>
        protected object _ExecuteScalar(string moduleName, string className, string commandName, EnumSqlFunctionType functionType,
            ExecuteParameters parameters, Hashtable controlParams)
        {
            SqlCommand command = __Command(moduleName, className, commandName, "Select", parameters, controlParams);
            return __Run(command, parameters, delegate { return command.ExecuteScalar(); });
        }

        protected int _ExecuteNonQuery(string moduleName, string className, string commandName, ExecuteParameters parameters)
        {
            return _ExecuteNonQuery(moduleName, className, commandName, EnumSqlFunctionType.None, parameters, null);
        }

        protected int _ExecuteNonQuery(string moduleName, string className, string commandName, EnumSqlFunctionType functionType)
        {
            return _ExecuteNonQuery(moduleName, className, commandName, functionType, null, null);
        }

        protected int _ExecuteNonQuery(string moduleName, string className, string commandName, EnumSqlFunctionType functionType,
            ExecuteParameters parameters)
        {
            return _ExecuteNonQuery(moduleName, className, commandName, functionType, parameters, null);
        }

        /// <summary>
        /// Runs the command: the number of rows it changed, or for ExecStoreFunction the value the
        /// stored function returns.
        /// </summary>
        protected int _ExecuteNonQuery(string moduleName, string className, string commandName, EnumSqlFunctionType functionType,
            ExecuteParameters parameters, Hashtable controlParams)
        {
            SqlCommand command = __Command(moduleName, className, commandName, null, parameters, controlParams);
            if (functionType == EnumSqlFunctionType.ExecStoreFunction && command.CommandType == CommandType.StoredProcedure)
            {
                SqlParameter returned = command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                returned.Direction = ParameterDirection.ReturnValue;
                return __Run(command, parameters, delegate
                {
                    command.ExecuteNonQuery();
                    return returned.Value is int ? (int)returned.Value : 0;
                });
            }
            return __Run(command, parameters, delegate { return command.ExecuteNonQuery(); });
        }

        protected ArrayList _FillArrayUsingColumn(string moduleName, string className, string commandName, int columnIndex,
            ExecuteParameters parameters)
        {
            return _FillArrayUsingColumn(moduleName, className, commandName, columnIndex, EnumSqlFunctionType.Select, parameters, null);
        }

        /// <summary>The values of one column of the query, row by row.</summary>
        protected ArrayList _FillArrayUsingColumn(string moduleName, string className, string commandName, int columnIndex,
            EnumSqlFunctionType functionType, ExecuteParameters parameters, Hashtable controlParams)
        {
            DataTable table = new DataTable();
            _Fill(table, moduleName, className, commandName, functionType, parameters, controlParams);
            ArrayList values = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                values.Add(row[columnIndex]);
            }
            return values;
        }

        #endregion

        #region saves

        protected int _Persist(DataSet ds, string tableName, string moduleName, string className, string commandName,
            EnumSqlFunctionType functionType)
        {
            return _Persist(ds, tableName, moduleName, className, commandName, functionType, null);
        }

        /// <summary>
        /// Writes the changed rows of the table that the kind selects: the Delete kinds the deleted
        /// rows, the Insert kinds the added and modified rows, the others every change left. A save
        /// in two passes thus deletes children before parents and then writes parents before
        /// children. A row that was changed or deleted by someone else since it was read (the update
        /// or delete matches no row) fails the save. Written rows are accepted; the number of rows.
        /// </summary>
        protected int _Persist(DataSet ds, string tableName, string moduleName, string className, string commandName,
            EnumSqlFunctionType functionType, ExecuteParameters parameters)
        {
            DataTable table = ds.Tables[tableName];
            DataRow[] rows = table.Select(null, null, __PersistedRows(functionType));
            if (rows.Length == 0)
            {
                return 0;
            }
            SqlDataAdapter adapter = new SqlDataAdapter();
            ArrayList commands = new ArrayList();
            foreach (DataRow row in rows)
            {
                if (row.RowState == DataRowState.Added && adapter.InsertCommand == null)
                    commands.Add(adapter.InsertCommand = __Command(moduleName, className, commandName, "Insert", parameters, null));
                else if (row.RowState == DataRowState.Modified && adapter.UpdateCommand == null)
                    commands.Add(adapter.UpdateCommand = __Command(moduleName, className, commandName, "Update", parameters, null));
                else if (row.RowState == DataRowState.Deleted && adapter.DeleteCommand == null)
                    commands.Add(adapter.DeleteCommand = __Command(moduleName, className, commandName, "Delete", parameters, null));
            }
            return StaticDAC.Run(commandName, delegate(SqlConnection connection, SqlTransaction transaction)
            {
                foreach (SqlCommand command in commands)
                {
                    command.Connection = connection;
                    command.Transaction = transaction;
                }
                try
                {
                    return adapter.Update(rows);
                }
                catch (DBConcurrencyException e)
                {
                    throw new U8MDBConcurrentException(ErrorNoDef.ErrorNo_U8MDBConcurrentException,
                        "The " + tableName + " row was changed or deleted by another user since it was read.", e);
                }
            });
        }

        private static DataViewRowState __PersistedRows(EnumSqlFunctionType functionType)
        {
            switch (functionType)
            {
                case EnumSqlFunctionType.Delete:
                case EnumSqlFunctionType.DeleteWithCondition:
                case EnumSqlFunctionType.DeleteDataObjectExpression:
                case EnumSqlFunctionType.DataSet:
                case EnumSqlFunctionType.ExecuteNonQuery:
                    return DataViewRowState.Deleted;
                case EnumSqlFunctionType.Insert:
                case EnumSqlFunctionType.INSERT:
                case EnumSqlFunctionType.Add:
                case EnumSqlFunctionType.InsertDataObject:
                    return DataViewRowState.Added | DataViewRowState.ModifiedCurrent;
                default:
                    return DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted;
            }
        }

        /// <summary>
        /// Gives the added rows of each table their keys: ids of the table's voucher type reserved in
        /// the account (BillIDGetter), in row order; the rows of the data set's relations that refer
        /// to a new row take its key too. Parent tables go first.
        /// </summary>
        protected void _SetIdentityValue(PKSetterParameter parameter)
        {
            BillIDGetter ids = null;
            foreach (PKSetterParameter.Entry entry in parameter)
            {
                DataTable table = entry.DataSet.Tables[entry.TableName];
                DataRow[] added = table.Select(null, null, DataViewRowState.Added);
                if (added.Length == 0)
                {
                    continue;
                }
                if (table.PrimaryKey.Length != 1)
                {
                    throw new InvalidOperationException("The table " + entry.TableName + " has no single-column key to number.");
                }
                DataColumn key = table.PrimaryKey[0];
                if (ids == null)
                {
                    ids = new BillIDGetter();
                    ids.context = __context;
                }
                int first = 0;
                int last = 0;
                ids.GetBillID(entry.VoucherType, added.Length, ref first, ref last);

                // the rows referring to each new row, found by its key before it changes
                ArrayList referring = new ArrayList();
                foreach (DataRow row in added)
                {
                    ArrayList children = new ArrayList();
                    foreach (DataRelation relation in table.ChildRelations)
                    {
                        if (relation.ParentColumns.Length == 1 && relation.ParentColumns[0] == key)
                        {
                            foreach (DataRow child in row.GetChildRows(relation))
                            {
                                children.Add(new object[] { child, relation.ChildColumns[0] });
                            }
                        }
                    }
                    referring.Add(children);
                }
                // first out of the way of the new ids (a temporary key may equal one), then the ids
                int below = 0;
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && !row.IsNull(key)) below = Math.Min(below, Convert.ToInt32(row[key]));
                }
                for (int i = 0; i < added.Length; i++)
                {
                    added[i][key] = below - 1 - i;
                }
                for (int i = 0; i < added.Length; i++)
                {
                    int id = last - added.Length + 1 + i;
                    added[i][key] = id;
                    foreach (object[] child in (ArrayList)referring[i])
                    {
                        ((DataRow)child[0])[(DataColumn)child[1]] = id;
                    }
                }
            }
        }

        #endregion

        #region data permissions

        protected Hashtable _AddDataAuthControlParams(Hashtable controlParams)
        {
            return _AddDataAuthControlParams(controlParams, EnumAuthControlType.None);
        }

        /// <summary>
        /// Adds the caller's data permissions for the operation to the control parameters (made when
        /// null): "User", "Department", "Planner" and "VoucherTemplate", each "&lt;ALL&gt;",
        /// "&lt;NONE&gt;" or the permitted values " a , b ". When no permission limits the caller,
        /// the parameters come back as they were given.
        /// </summary>
        protected Hashtable _AddDataAuthControlParams(Hashtable controlParams, EnumAuthControlType authType)
        {
            AuthAnalyze analyze = new AuthAnalyze();
            analyze.Init(new UserContextHelper(__context == null ? null : __context.calledContext), authType.ToString(), EnumAuthResultType.ConditionResult);
            if (!analyze.UseDataAuthControl)
            {
                return controlParams;
            }
            Hashtable authList = controlParams == null ? new Hashtable() : controlParams;
            __AddAuth(analyze.GetAuthControlInfo(EnumAuthCatalog.UserAuth), "User", authList);
            __AddAuth(analyze.GetAuthControlInfo(EnumAuthCatalog.DepartmentAuth), "Department", authList);
            __AddAuth(analyze.GetAuthControlInfo(EnumAuthCatalog.PlannerAuth), "Planner", authList);
            __AddAuth(analyze.GetAuthControlInfo(EnumAuthCatalog.VouchTypeAuth), "VoucherTemplate", authList);
            return authList;
        }

        private static void __AddAuth(AuthControlInfo info, string key, Hashtable authList)
        {
            if (info.ControlState == EnumAuthState.All)
                authList[key] = "<ALL>";
            else if (info.ControlState == EnumAuthState.NegativeAll || info.ValueLists == null || info.ValueLists.Length == 0)
                authList[key] = "<NONE>";
            else
                authList[key] = " " + string.Join(" , ", info.ValueLists) + " ";
        }

        /// <summary>Limits the rows of the query to the caller's permitted values on the columns the command named.</summary>
        private static void __LimitToDataAuth(SqlCommand command, Hashtable controlParams)
        {
            StringBuilder condition = new StringBuilder();
            for (int i = 0; i < __authColumns.GetLength(0); i++)
            {
                string values = controlParams[__authColumns[i, 0]] as string;
                string column = controlParams[__authColumns[i, 1]] as string;
                if (values == null || column == null || values == "<ALL>")
                {
                    continue;
                }
                if (condition.Length > 0) condition.Append(" AND ");
                if (values == "<NONE>")
                {
                    condition.Append("1 = 0");
                    continue;
                }
                condition.Append(column).Append(" IN (");
                int n = 0;
                foreach (string value in values.Split(','))
                {
                    string v = value.Trim();
                    if (v.Length == 0) continue;
                    string name = "@DataAuth" + __authColumns[i, 0] + n;
                    condition.Append(n++ == 0 ? "" : ", ").Append(name);
                    command.Parameters.AddWithValue(name, v);
                }
                condition.Append(")");
            }
            if (condition.Length > 0)
            {
                command.CommandText = AppendCondition(command.CommandText, condition.ToString());
            }
        }

        /// <summary>
        /// Adds the condition to the outermost WHERE of the statement's last FROM (both kept whole:
        /// "WHERE (condition) AND (...)"), or as its WHERE, before any ORDER BY, GROUP BY or HAVING.
        /// </summary>
        internal static string AppendCondition(string sql, string condition)
        {
            int depth = 0;
            bool quoted = false;
            int where = -1;
            int end = sql.Length;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                else if (c == ')') depth--;
                if (depth != 0 || (i > 0 && (char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_'))) continue;
                Match clause = __clause.Match(sql, i);
                if (!clause.Success) continue;
                string word = clause.Groups[1].Value.ToLowerInvariant();
                if (word == "from")
                {
                    where = -1;
                    end = sql.Length;
                }
                else if (word == "where")
                {
                    where = i + clause.Length;
                }
                else if (end == sql.Length)
                {
                    end = i;
                }
            }
            if (where < 0 || where > end)
            {
                return sql.Substring(0, end) + " WHERE " + condition + " " + sql.Substring(end);
            }
            return sql.Substring(0, where) + " (" + condition + ") AND (" + sql.Substring(where, end - where) + ") " + sql.Substring(end);
        }

        #endregion

        #region commands

        /// <summary>
        /// The command of the collection: the one of that name, or else for a table the collection's
        /// Default&lt;verb&gt;&lt;name&gt; one; its parameters take their values.
        /// </summary>
        private SqlCommand __Command(string moduleName, string className, string commandName, string verb,
            ExecuteParameters parameters, Hashtable controlParams)
        {
            SqlCmdCollection commands;
            try
            {
                commands = SqlCmdCollection.Create(moduleName, className);
            }
            catch (Exception e)
            {
                throw new U8MDACSqlCmdLoadException("The SQL command collection " + moduleName + "." + className + " could not be loaded: " + e.Message, e);
            }
            string name = commandName;
            if (verb != null && !commands.HasCommand(name))
            {
                name = "Default" + verb + commandName;
            }
            if (!commands.HasCommand(name))
            {
                throw new U8MDACSqlCmdLoadException("The SQL command collection " + moduleName + "." + className + " has no command " + commandName + ".");
            }
            SqlCommand command = commands.GetCommand(name, controlParams);
            try
            {
                Match call = __procedureCall.Match(command.CommandText);
                if (call.Success)
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = call.Groups[2].Value;
                }
                else if (controlParams != null)
                {
                    __LimitToDataAuth(command, controlParams);
                }
                __SetValues(command, parameters);
            }
            catch (Exception e)
            {
                throw new U8MDACCmdPrepareException(command.CommandText, e);
            }
            return command;
        }

        /// <summary>
        /// Gives the command's parameters the caller's values by name (ignoring case, as SQL does):
        /// null goes as NULL, a parameter without a value and not bound to a column is NULL; a value
        /// the command does not declare but its text uses is added.
        /// </summary>
        private static void __SetValues(SqlCommand command, ExecuteParameters parameters)
        {
            Hashtable values = new Hashtable(StringComparer.OrdinalIgnoreCase);
            if (parameters != null)
            {
                foreach (DictionaryEntry value in parameters) values[(string)value.Key] = value.Value;
            }
            foreach (SqlParameter parameter in command.Parameters)
            {
                if (values.ContainsKey(parameter.ParameterName))
                {
                    parameter.Value = values[parameter.ParameterName] ?? DBNull.Value;
                    values.Remove(parameter.ParameterName);
                }
                else if (parameter.Value == null && parameter.SourceColumn.Length == 0 && parameter.Direction != ParameterDirection.ReturnValue)
                {
                    parameter.Value = DBNull.Value;
                }
            }
            if (command.CommandType != CommandType.Text) return;
            foreach (DictionaryEntry value in values)
            {
                string name = (string)value.Key;
                if (Regex.IsMatch(command.CommandText, Regex.Escape(name) + @"\b", RegexOptions.IgnoreCase))
                {
                    command.Parameters.AddWithValue(name, value.Value ?? DBNull.Value);
                }
            }
        }

        /// <summary>Runs the command on the account database, then hands its output values back to the caller's parameters.</summary>
        private static T __Run<T>(SqlCommand command, ExecuteParameters parameters, Func<T> run)
        {
            return StaticDAC.Run(command.CommandText, delegate(SqlConnection connection, SqlTransaction transaction)
            {
                command.Connection = connection;
                command.Transaction = transaction;
                T result = run();
                if (parameters != null)
                {
                    foreach (SqlParameter parameter in command.Parameters)
                    {
                        if (parameter.Direction == ParameterDirection.Input) continue;
                        string key = parameter.ParameterName;
                        foreach (object given in parameters.Keys)
                        {
                            if (string.Equals((string)given, key, StringComparison.OrdinalIgnoreCase)) key = (string)given;
                        }
                        parameters[key] = parameter.Value;
                    }
                }
                return result;
            });
        }

        #endregion
    }
}
