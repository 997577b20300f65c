// The data-access layer of the budget system (SELSARO.U8.Budget.Access), missing from the repo and
// written from its callers in the rules (098) and facades (097): every *Access class reads and writes
// the account database over SqlClient, through the caller's TransactionWrapper when it hands one in.
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// 数据访问基类：命令在调用者的事务里执行，没有事务时自开自关连接
	/// </summary>
	public abstract class AccessBase : IDisposable
	{
		private LoginData mLogin;
		private TransactionWrapper mTransaction;
		/// <summary>
		/// When set, every command runs on this command's connection and transaction instead of on
		/// mTransaction, and InTransaction leaves begin, commit and rollback to whoever owns that
		/// command.
		/// </summary>
		private SqlCommand mCommand;

		protected AccessBase(LoginData login)
			: this(login, null)
		{
		}

		protected AccessBase(LoginData login, TransactionWrapper transaction)
		{
			mLogin = login;
			// A wrapper handed in by the caller is reused, so this class's commands join the
			// caller's unit of work. Otherwise a new wrapper is built over the login's account
			// database. With a null login and no wrapper, mTransaction stays null, so such an
			// instance needs Use(command) before it queries.
			mTransaction = transaction ?? (login == null ? null : new TransactionWrapper(login.AccountDatabaseConnectionString, null));
		}

		protected AccessBase(string connectionString)
		{
			mTransaction = new TransactionWrapper(connectionString, null);
		}

		/// <summary>
		/// 在调用者已打开的命令(连接与事务)上执行
		/// </summary>
		protected AccessBase(SqlCommand command)
		{
			// Neither mLogin nor mTransaction is set, so Run and InTransaction always take the
			// mCommand branch.
			mCommand = command;
		}

		/// <summary>
		/// 不持有连接：每条命令用完即还给事务包装
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// 以后的命令在调用者给出的命令(连接与事务)上执行
		/// </summary>
		protected void Use(SqlCommand command)
		{
			// A null command is ignored, which keeps the earlier command or the wrapper in force.
			if (command != null)
				mCommand = command;
		}

		protected LoginData LoginInfo
		{
			get { return mLogin; }
		}

		protected TransactionWrapper Transaction
		{
			get { return mTransaction; }
		}

		/// <summary>
		/// 执行查询，参数依次为 @p0、@p1 ...
		/// </summary>
		protected DataTable Query(string sql, params object[] values)
		{
			// Parameters are positional: values[0] binds @p0, values[1] binds @p1, and so on. For
			// example, Query("select * from T where a=@p0 and b=@p1", "x", 3).
			return Run(sql, values, delegate(SqlCommand cmd)
			{
				DataTable table = new DataTable();
				new SqlDataAdapter(cmd).Fill(table);
				return table;
			});
		}

		protected DataSet QuerySet(string sql, params object[] values)
		{
			return Run(sql, values, delegate(SqlCommand cmd)
			{
				DataSet ds = new DataSet();
				new SqlDataAdapter(cmd).Fill(ds);
				return ds;
			});
		}

		protected object Scalar(string sql, params object[] values)
		{
			return Run<object>(sql, values, delegate(SqlCommand cmd) { return cmd.ExecuteScalar(); });
		}

		protected int Execute(string sql, params object[] values)
		{
			return Run<int>(sql, values, delegate(SqlCommand cmd) { return cmd.ExecuteNonQuery(); });
		}

		protected bool Exists(string sql, params object[] values)
		{
			object o = Scalar(sql, values);
			// Meant for count-style queries: it is true only for a positive number, and a missing
			// row (null) or a NULL result counts as false.
			return o != null && o != DBNull.Value && Convert.ToInt32(o) > 0;
		}

		/// <summary>
		/// 多条语句在同一事务里执行
		/// </summary>
		protected void InTransaction(Action work)
		{
			// The caller's command already carries its transaction, so the work runs directly,
			// without a nested begin or commit.
			if (mCommand != null)
			{
				work();
				return;
			}
			// Begin, Commit and RollBack bracket all the work on the same wrapper. Any exception
			// rolls back and is rethrown unchanged.
			mTransaction.Begin();
			try
			{
				work();
				mTransaction.Commit();
			}
			catch
			{
				mTransaction.RollBack();
				throw;
			}
		}

		/// <summary>
		/// Lets Run own command setup and the connection's lifetime, while each caller supplies
		/// only what to execute.
		/// </summary>
		private delegate T CommandWork<T>(SqlCommand cmd);

		private T Run<T>(string sql, object[] values, CommandWork<T> work)
		{
			SqlCommand cmd;
			if (mCommand != null)
			{
				// A fresh command shares the caller's connection and transaction, so parameters of
				// earlier commands are not mixed in. The connection is neither opened nor closed
				// here.
				cmd = new SqlCommand(sql, mCommand.Connection, mCommand.Transaction);
				AddParameters(cmd, values);
				return work(cmd);
			}
			// Open and the Close in finally pair every single command with the wrapper, even when
			// the work throws. The result is fully built (the table filled, the count read) before
			// Close.
			mTransaction.Open();
			try
			{
				cmd = mTransaction.NewCommand();
				cmd.CommandText = sql;
				AddParameters(cmd, values);
				return work(cmd);
			}
			finally
			{
				mTransaction.Close();
			}
		}

		private static void AddParameters(SqlCommand cmd, object[] values)
		{
			if (values == null)
				return;
			// A null value becomes DBNull.Value, because AddWithValue given null would not send
			// SQL NULL.
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
		}

		/// <summary>
		/// 由一行数据填出业务对象：列名去掉小写前缀(c、b、n、i、d、f ...)后与属性名相同
		/// </summary>
		protected static T ToObject<T>(DataRow row) where T : new()
		{
			return (T)ToObject(typeof(T), row);
		}

		/// <summary>
		/// Columns with no matching writable property, or holding NULL, are skipped and keep the
		/// property's default. Enums are built from integers, bool from the strings "1" or "true",
		/// and other values through ChangeType. A mismatched value that is not convertible is
		/// skipped. For example, bIsLeaf = "1" sets IsLeaf to true.
		/// </summary>
		protected static object ToObject(Type objType, DataRow row)
		{
			object obj = Activator.CreateInstance(objType);
			foreach (DataColumn col in row.Table.Columns)
			{
				PropertyInfo prop = FindProperty(objType, col.ColumnName);
				if (prop == null || !prop.CanWrite || row.IsNull(col))
					continue;
				// Unwrapping a Nullable lets an int? property take the same conversion as an int
				// one.
				Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
				object value = row[col];
				if (type.IsEnum)
					value = Enum.ToObject(type, Convert.ToInt32(value));
				else if (type == typeof(bool) && value is string)
					value = (string)value == "1" || string.Equals((string)value, "true", StringComparison.OrdinalIgnoreCase);
				else if (!type.IsInstanceOfType(value) && value is IConvertible)
					value = Convert.ChangeType(value, type);
				else if (!type.IsInstanceOfType(value))
					continue;
				prop.SetValue(obj, value, null);
			}
			return obj;
		}

		/// <summary>
		/// First the whole column name is tried, then the name with its leading lowercase letters
		/// stripped one at a time. For cFormCode on type Form: "cFormCode" is tried, then
		/// "FormCode"; the loop stops at the uppercase F. If nothing matched, the remainder starts
		/// with "Form", so "Code" is tried.
		/// </summary>
		private static PropertyInfo FindProperty(Type type, string column)
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
			PropertyInfo prop = GetProperty(type, column, flags);
			int i = 0;
			while (prop == null && i < column.Length && char.IsLower(column[i]))
			{
				i++;
				if (i < column.Length)
					prop = GetProperty(type, column.Substring(i), flags);
			}
			// a column named after the entity (cFormCode, iFormType) holds its Code, Type ...
			if (prop == null && i < column.Length && column.Substring(i).StartsWith(type.Name, StringComparison.OrdinalIgnoreCase)
				&& column.Length > i + type.Name.Length)
				prop = GetProperty(type, column.Substring(i + type.Name.Length), flags);
			return prop;
		}

		/// <summary>
		/// IgnoreCase can match two properties that differ only in case, which throws
		/// AmbiguousMatchException. The lookup then falls back to an exact-case match.
		/// </summary>
		private static PropertyInfo GetProperty(Type type, string name, BindingFlags flags)
		{
			try
			{
				return type.GetProperty(name, flags);
			}
			catch (AmbiguousMatchException)
			{
				return type.GetProperty(name, flags & ~BindingFlags.IgnoreCase);
			}
		}

		/// <summary>
		/// 本类读写的表：BG_ 加类名(去掉 Access)
		/// </summary>
		protected virtual string TableName
		{
			get
			{
				// Assumes the class name ends in Access: the last six characters are cut whatever
				// they are, so ItemAccess gives BG_Item.
				string name = GetType().Name;
				return "BG_" + name.Substring(0, name.Length - "Access".Length);
			}
		}

		/// <summary>
		/// 按条件取本表的行：列名、值成对给出；值为数组时取 in
		/// </summary>
		protected DataTable Find(params object[] columnValues)
		{
			// Where appends to values as it writes each @pN mark, so the numbering matches. For
			// example, Find("cCode","01","iType",new int[]{1,2}) gives " where 1=1 and cCode=@p0
			// and iType in (@p1,@p2)".
			ArrayList values = new ArrayList();
			return Query("select * from " + TableName + Where(columnValues, values), values.ToArray());
		}

		protected int Count(params object[] columnValues)
		{
			ArrayList values = new ArrayList();
			return Convert.ToInt32(Scalar("select count(*) from " + TableName + Where(columnValues, values), values.ToArray()));
		}

		protected int Remove(params object[] columnValues)
		{
			return RemoveFrom(TableName, columnValues);
		}

		/// <summary>
		/// With no column/value pairs, Where adds no condition, so every row of the table is
		/// deleted.
		/// </summary>
		private int RemoveFrom(string table, object[] columnValues)
		{
			ArrayList values = new ArrayList();
			return Execute("delete from " + table + Where(columnValues, values), values.ToArray());
		}

		/// <summary>
		/// 写入数据(业务对象、集合、DataTable 或 DataSet 的第一张表)：先按给出的键删去旧行，
		/// 没有给键时按每行第一列删去同键旧行(每个键一次)，再逐行插入
		/// </summary>
		protected void Save(object data, params object[] keyColumnValues)
		{
			SaveInto(TableName, data, keyColumnValues);
		}

		/// <summary>
		/// 同 Save，写入给出的表
		/// </summary>
		protected void SaveInto(string table, object data, params object[] keyColumnValues)
		{
			InTransaction(delegate
			{
				// Given keys delete all matching rows once, before any insert.
				if (keyColumnValues.Length > 0)
					RemoveFrom(table, keyColumnValues);
				// Holds the first-column values already deleted, so rows sharing a key do not
				// delete each other. For rows (A,1) and (A,2), the first deletes key A and
				// inserts; the second finds A here and only inserts.
				ArrayList removed = new ArrayList();
				foreach (IDictionary row in Rows(data))
				{
					// The keys come from an OrderedDictionary, so names, marks and values stay
					// aligned.
					ArrayList cols = new ArrayList(row.Keys);
					if (keyColumnValues.Length == 0 && cols.Count > 0 && !removed.Contains(row[cols[0]]))
					{
						removed.Add(row[cols[0]]);
						RemoveFrom(table, new object[] { cols[0], row[cols[0]] });
					}
					string[] names = new string[cols.Count];
					string[] marks = new string[cols.Count];
					object[] values = new object[cols.Count];
					for (int i = 0; i < cols.Count; i++)
					{
						names[i] = (string)cols[i];
						marks[i] = "@p" + i;
						values[i] = row[cols[i]];
					}
					Execute("insert into " + table + " (" + string.Join(",", names) + ") values (" + string.Join(",", marks) + ")", values);
				}
			});
		}

		/// <summary>
		/// 一行插入表中：各列按列名
		/// </summary>
		protected int Insert(string table, DataRow row)
		{
			ArrayList names = new ArrayList();
			ArrayList values = new ArrayList();
			foreach (DataColumn col in row.Table.Columns)
			{
				// Computed columns (those with an Expression) hold no stored value and are left
				// out of the insert.
				if (col.Expression != "")
					continue;
				names.Add(col.ColumnName);
				values.Add(row[col]);
			}
			string[] marks = new string[names.Count];
			for (int i = 0; i < marks.Length; i++)
				marks[i] = "@p" + i;
			return Execute("insert into " + table + " (" + string.Join(",", (string[])names.ToArray(typeof(string))) + ") values (" + string.Join(",", marks) + ")", values.ToArray());
		}

		private static string Where(object[] columnValues, ArrayList values)
		{
			if (columnValues == null || columnValues.Length == 0)
				return "";
			System.Text.StringBuilder sb = new System.Text.StringBuilder(" where 1=1");
			// Elements are read in pairs; an odd trailing element is ignored.
			for (int i = 0; i + 1 < columnValues.Length; i += 2)
			{
				string column = (string)columnValues[i];
				object value = columnValues[i + 1];
				if (value is Array)
				{
					ArrayList marks = new ArrayList();
					foreach (object v in (Array)value)
					{
						marks.Add("@p" + values.Count);
						values.Add(v);
					}
					// An empty array yields "1=0", which matches nothing, instead of writing an
					// "in ()" with no values.
					sb.Append(marks.Count == 0 ? " and 1=0" : " and " + column + " in (" + string.Join(",", (string[])marks.ToArray(typeof(string))) + ")");
				}
				else
				{
					sb.Append(" and " + column + "=@p" + values.Count);
					values.Add(value);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// 数据的各行：列名到值
		/// </summary>
		private static IEnumerable Rows(object data)
		{
			ArrayList rows = new ArrayList();
			if (data is DataSet)
				data = ((DataSet)data).Tables.Count == 0 ? null : ((DataSet)data).Tables[0];
			if (data is DataTable)
			{
				foreach (DataRow row in ((DataTable)data).Rows)
				{
					// The values of a deleted DataRow cannot be read, so such rows are skipped.
					if (row.RowState == DataRowState.Deleted)
						continue;
					System.Collections.Specialized.OrderedDictionary values = new System.Collections.Specialized.OrderedDictionary();
					foreach (DataColumn col in row.Table.Columns)
						values[col.ColumnName] = row[col];
					rows.Add(values);
				}
			}
			else if (data is IDictionary)
			{
				// For a dictionary, its values are saved, not its keys.
				foreach (object item in ((IDictionary)data).Values)
					rows.Add(ToColumns(item));
			}
			else if (data is IEnumerable && !(data is string))
			{
				foreach (object item in (IEnumerable)data)
					rows.Add(ToColumns(item));
			}
			else if (data != null)
			{
				rows.Add(ToColumns(data));
			}
			return rows;
		}

		/// <summary>
		/// 业务对象的简单属性按类型加前缀成列名(c 文字、b 逻辑、i 整数、f 数值、d 日期)
		/// </summary>
		private static IDictionary ToColumns(object obj)
		{
			// Mirrors the prefix stripping in FindProperty, so saved objects read back. A string
			// Name becomes cName, a bool IsLeaf becomes bIsLeaf, and a decimal Amount becomes
			// fAmount. Properties of other types, such as nested objects or lists, are skipped.
			System.Collections.Specialized.OrderedDictionary cols = new System.Collections.Specialized.OrderedDictionary();
			foreach (PropertyInfo prop in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!prop.CanRead || !prop.CanWrite || prop.GetIndexParameters().Length > 0)
					continue;
				Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
				string prefix;
				if (type == typeof(string) || type == typeof(Guid)) prefix = "c";
				else if (type == typeof(bool)) prefix = "b";
				else if (type == typeof(int) || type == typeof(short) || type == typeof(long) || type == typeof(byte) || type.IsEnum) prefix = "i";
				else if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) prefix = "f";
				else if (type == typeof(DateTime)) prefix = "d";
				else continue;
				object value = prop.GetValue(obj, null);
				// An enum is stored as its integer, which ToObject turns back with Enum.ToObject.
				if (type.IsEnum && value != null)
					value = Convert.ToInt32(value);
				cols[prefix + prop.Name] = value;
			}
			return cols;
		}

		/// <summary>
		/// 每行一个业务对象，用集合的 Add 方法加入
		/// </summary>
		protected static TList ToCollection<TList>(DataTable table)
		{
			ConstructorInfo ctor = typeof(TList).GetConstructor(Type.EmptyTypes);
			// Uses the parameterless constructor when there is one; otherwise the constructor is
			// called with a single null argument.
			TList list = ctor != null ? (TList)ctor.Invoke(null) : (TList)Activator.CreateInstance(typeof(TList), new object[] { null });
			MethodInfo add = null;
			// A typed Add is preferred over Add(object); when there are several typed ones, the
			// last one returned by GetMethods is kept.
			foreach (MethodInfo m in typeof(TList).GetMethods())
				if (m.Name == "Add" && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType != typeof(object))
					add = m;
			if (add == null)
				add = typeof(TList).GetMethod("Add", new Type[] { typeof(object) });
			Type itemType = add.GetParameters()[0].ParameterType;
			foreach (DataRow row in table.Rows)
				add.Invoke(list, new object[] { itemType == typeof(object) || itemType == typeof(DataRow) ? (object)row : ToObject(itemType, row) });
			return list;
		}

		protected static T ToEntity<T>(DataTable table)
		{
			// Only the first row is mapped; an empty table gives default(T), which is null for
			// classes.
			return table.Rows.Count == 0 ? default(T) : (T)ToObject(typeof(T), table.Rows[0]);
		}

		protected static TSet ToDataSet<TSet>(DataTable table) where TSet : DataSet, new()
		{
			TSet ds = new TSet();
			// An untyped set gets a copy, because a DataTable can belong to only one DataSet. A
			// typed set merges into its first table and adds any missing columns.
			if (ds.Tables.Count == 0)
				ds.Tables.Add(table.Copy());
			else
				ds.Tables[0].Merge(table, true, MissingSchemaAction.Add);
			return ds;
		}

		/// <summary>
		/// 第一列的各值
		/// </summary>
		protected static ArrayList Column(DataTable table)
		{
			ArrayList list = new ArrayList();
			foreach (DataRow row in table.Rows)
				list.Add(row[0]);
			return list;
		}

		/// <summary>
		/// 第一列到第二列(只有一列时到整行)
		/// </summary>
		protected static Hashtable Map(DataTable table)
		{
			Hashtable map = new Hashtable();
			foreach (DataRow row in table.Rows)
				map[row[0]] = table.Columns.Count > 1 ? row[1] : row;
			return map;
		}

		/// <summary>
		/// 调整单表中下一个单据号：最大的 7 位数字单据号加一(规则先把新的集团汇总单记作 "0000000")
		/// </summary>
		protected string NextBillCode(string table)
		{
			// Only codes of exactly seven characters, none of them a non-digit, are considered, so
			// the string max is also the numeric max. "0000041" gives "0000042", and a table with
			// none gives "0000001".
			object last = Scalar("select max(cBillCode) from " + table + " where len(cBillCode)=7 and cBillCode not like '%[^0-9]%'");
			return ((last == null || last == DBNull.Value ? 0 : Convert.ToInt64(last)) + 1).ToString("0000000");
		}

		/// <summary>
		/// 新的时间戳(写入时刻)
		/// </summary>
		protected static string NewStamp()
		{
			// Seventeen digits of local time down to milliseconds, so string order follows time
			// order.
			return DateTime.Now.ToString("yyyyMMddHHmmssfff");
		}

		protected object First(DataTable table)
		{
			return table.Rows.Count == 0 ? null : table.Rows[0][0];
		}

		/// <summary>
		/// 集团下发(来源为下载)的数据转为本单位自定义
		/// </summary>
		protected int ConvertSourceToCustom()
		{
			// Rows with iSource 0 get 1; the number of changed rows is returned.
			return Execute("update " + TableName + " set iSource=@p0 where iSource=@p1", 1, 0);
		}

		/// <summary>
		/// 查询结果填进调用者给出的表
		/// </summary>
		protected void FillInto(DataTable table, string sql, params object[] values)
		{
			table.Merge(Query(sql, values), true, MissingSchemaAction.Add);
		}

		private string mUsedMessage = "";

		/// <summary>
		/// 上次引用检查(ICaliberArchiveUsed)发现引用时的提示
		/// </summary>
		public string GetErrorMessage()
		{
			return mUsedMessage;
		}

		/// <summary>
		/// 按查询数出的引用行判断是否被引用，被引用时记下提示
		/// </summary>
		protected bool Used(string message, string sql, params object[] values)
		{
			// mUsedMessage keeps the message from the last positive check; a negative check does
			// not clear it.
			bool used = Convert.ToInt32(Scalar(sql, values)) > 0;
			if (used)
				mUsedMessage = message;
			return used;
		}

		/// <summary>
		/// 表的三组口径列(cCaliberKeyN、cCaliberCodeN)是否引用档案，给出成员时是否引用这些成员
		/// </summary>
		protected bool CaliberUsed(string table, string message, string key, ArrayList itemCodes)
		{
			ArrayList values = new ArrayList();
			values.Add(key);
			// The key already holds @p0, so member codes number from @p1. Null itemCodes checks
			// only the key. An empty list gives "in (null)", which matches no row.
			string codes = itemCodes == null ? null : InList(itemCodes, values);
			string[] parts = new string[3];
			for (int i = 1; i <= 3; i++)
				parts[i - 1] = "(cCaliberKey" + i + "=@p0" + (codes == null ? "" : " and cCaliberCode" + i + " in " + codes) + ")";
			return Used(message, "select count(*) from " + table + " where " + string.Join(" or ", parts), values.ToArray());
		}

		/// <summary>
		/// 列表的 in 条件：参数从 @p{first} 起，值追加到 values 中
		/// </summary>
		protected static string InList(ICollection items, ArrayList values)
		{
			// "in (null)" is never true, so an empty list matches no rows.
			if (items == null || items.Count == 0)
				return "(null)";
			ArrayList marks = new ArrayList();
			foreach (object item in items)
			{
				marks.Add("@p" + values.Count);
				values.Add(item);
			}
			return "(" + string.Join(",", (string[])marks.ToArray(typeof(string))) + ")";
		}

		/// <summary>
		/// 调用者拼好的引号括起、逗号分隔的编码列表('A','B')中的各编码
		/// </summary>
		protected static string[] SqlList(string list)
		{
			ArrayList codes = new ArrayList();
			foreach (string part in (list ?? "").Split(','))
			{
				string code = part.Trim();
				// "'A', 'O''B'" gives A and O'B. Unquoted parts are kept as they are, and blank
				// parts are dropped.
				if (code.Length >= 2 && code[0] == '\'' && code[code.Length - 1] == '\'')
					code = code.Substring(1, code.Length - 2).Replace("''", "'");
				if (code != "")
					codes.Add(code);
			}
			return (string[])codes.ToArray(typeof(string));
		}

		/// <summary>
		/// 参照(IReference)：表中编码或名称含查询文字(没有时全部)的行，每行一个档案成员
		/// </summary>
		protected ArrayList MatchedItems(string table, string codeColumn, string nameColumn, QueryCondition condition, string where, params object[] values)
		{
			// The caller's values take @p0 onward, so the match pattern's index is args.Count, and
			// both like tests share that one parameter.
			ArrayList args = new ArrayList(values);
			string sql = "select " + codeColumn + " as cItemCode, " + nameColumn + " as cItemName from " + table + " where 1=1" + where;
			if (condition != null && condition.MatchCodeOrName != null)
			{
				sql += " and (" + codeColumn + " like @p" + args.Count + " or " + nameColumn + " like @p" + args.Count + ")";
				// The text is wrapped in %, so it matches anywhere in the code or the name; any %
				// or _ inside it also act as wildcards.
				args.Add("%" + condition.MatchCodeOrName + "%");
			}
			ArrayList items = new ArrayList();
			foreach (DataRow row in Query(sql + " order by " + codeColumn, args.ToArray()).Rows)
				items.Add(ToObject(typeof(SELSARO.U8.Budget.BO.ArchiveItem), row));
			return items;
		}

		/// <summary>
		/// 参照：编码正是 text 的一行的编码与名称，没有时为 null
		/// </summary>
		protected CodeName CodeNameOf(string table, string codeColumn, string nameColumn, string text, string where, params object[] values)
		{
			ArrayList args = new ArrayList(values);
			args.Add(text);
			// The text is the last parameter. The extra where must begin with " and", because it
			// is appended after the code condition.
			DataTable rows = Query("select " + codeColumn + ", " + nameColumn + " from " + table + " where " + codeColumn + "=@p" + (args.Count - 1) + where, args.ToArray());
			if (rows.Rows.Count == 0)
				return null;
			CodeName codeName = new CodeName();
			codeName.Code = Str(rows.Rows[0][0]);
			codeName.Name = Str(rows.Rows[0][1]);
			return codeName;
		}

		/// <summary>
		/// 编码及其各级上级的编码(编码的各个前缀)，作 Find 的 in 条件
		/// </summary>
		protected static string[] CodesWithParents(ICollection codes)
		{
			ArrayList list = new ArrayList();
			foreach (string code in codes)
			{
				// Every prefix is added, so "0102" gives "0", "01", "010" and "0102". Prefixes
				// shared between codes appear once. Each element of codes is cast to string.
				for (int i = 1; i <= code.Length; i++)
				{
					if (!list.Contains(code.Substring(0, i)))
						list.Add(code.Substring(0, i));
				}
			}
			return (string[])list.ToArray(typeof(string));
		}

		protected static string Str(object value)
		{
			return value == null || value == DBNull.Value ? "" : value.ToString();
		}
	}
}
