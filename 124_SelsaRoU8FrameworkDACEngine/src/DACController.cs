/*
 * Exposes static entry points that turn SQL-framework metadata and caller-supplied values into
 * database work. Validation goes to ParameterValidator, and framework lookups and compilation go
 * to SQLFrameworkSystem and SQLFrameworkCompiler. Query calls build SqlParameter arrays with
 * CommandParameterObjectBuilder and hand them to CommandExecutor for DataSets or readers. The
 * PersistByCommand overloads build up to three SqlCommands from a PersistSQLFramework's delete,
 * insert and update units, attach parameters built from values or from column names, and pass all
 * three to CommandExecutor.ExecuteNoQuery. The only state is two static fields shared by every
 * caller in the process.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.DAC.Engine;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.Log;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.DAC.Engine
{
    /// <summary>
    /// 数据访问层调用器<br />
    /// 为数据访问层提供调用接口。
    /// </summary>
    /// <version>1.0.0.0 2005-09-26</version>
    /// <date>
    /// <v1.0.0.0>2005-09-23</v1.0.0.0>
    /// </date>
    public class DACController
    {
        #region Fields (1)

        /// <summary>
        /// Full class name plus a dot, passed to LogHelper as the prefix of the log source name.
        /// </summary>
        private static string fullTypeName = typeof(DACController).ToString() + ".";

        #endregion Fields 

        #region Constructors (1)

        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public DACController()
        {

        }

        #endregion Constructors 

        #region Properties (2)

        /// <summary>
        /// Backed by the static _useOuterTrans, so it starts false and a value set by one caller is
        /// seen by every other caller on any thread.
        /// </summary>
        public static bool UseOuterTrans
        {
            set
            {
                _useOuterTrans = value;
            }
            get
            {
                return _useOuterTrans;
            }
        }

        /// <summary>
        /// 获取或设置外部执行事务
        /// </summary>
        public static SqlTransaction Trans
        {
            // Stores the transaction in the static _trans, which starts null; the value stays
            // shared by all callers until someone replaces it.
            set
            {
                _trans = value;
            }
            get
            {
                return _trans;
            }
        }



        #endregion Properties 
        /// <summary>
        /// Static rather than per instance or per call, so there is one setting for the whole
        /// process.
        /// </summary>
        private static bool _useOuterTrans = false;
        private static SqlTransaction _trans = null;
        #region Methods (20)

        /// <summary>
        /// 校验命令参数的有效性。<br />
        /// 当调用使用的命令参数名与元数据中描述的不完全吻合时，将抛出异常。
        /// </summary>
        /// <param name="cmdParaFromHt">命令参数取当前值：模式为参数名/数据值的Hashtable。</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据：模式为参数名/参数元数据的Hashtable。</param>
        public static void AnalyzeSQLFrameworkSchema(Hashtable cmdParaFromHt, Hashtable cmdParaMetadataHt)
        {
            // A new validator per call; the method returns normally only when validation raises
            // nothing.
            ParameterValidator paraValidator = new ParameterValidator();
            paraValidator.ValidateParameters(cmdParaFromHt, cmdParaMetadataHt);
        }

        /// <summary>
        /// 校验控制参数与命令参数的有效性。<br />
        /// 当调用使用的参数名与元数据中描述的不完全吻合时，将抛出异常。
        /// </summary>
        /// <param name="paraFromHt">命令调用参数名/参数值哈希表<br />
        /// 模式：Hashtable&gt;string, value&lt;</param>
        /// <param name="cntrlParaMetadataHt">控制参数元数据：模式为参数名/参数元数据的Hashtable。</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据：模式为参数名/参数元数据的Hashtable。</param>
        public static void AnalyzeSQLFrameworkSchema(Hashtable paraFromHt, Hashtable cntrlParaMetadataHt, Hashtable cmdParaMetadataHt)
        {
            // Same per-call validator, here checking one value table against both the control and
            // the command metadata tables.
            ParameterValidator paraValidator = new ParameterValidator();
            paraValidator.ValidateParameters(paraFromHt, cntrlParaMetadataHt, cmdParaMetadataHt);
        }

        /// <summary>
        /// 将以@@标记的输出参数的值从命令参数实体中取出，与其余参数一起组成新的参数数据字典
        /// </summary>
        /// <param name="paraFromHt">命令调用参数名/参数值哈希表Hashtable&gt;string, value&lt;</param>
        /// <param name="doubleAtHt">@@指示参数的数据对Hashtable&gt;string, string&lt;</param>
        /// <param name="cmdParaObjHt">命令参数名/命令参数值哈希表<br />
        /// Hashtable&gt;string, SqlParameter&lt;</param>
        private static void AppendOutOrReturnedCommandParameterValue(Hashtable paraFromHt, Hashtable doubleAtHt, CommandParameterObjectHashtable cmdParaObjHt)
        {
            // Builds a new table from doubleAtHt. Keys starting with @@ lose one leading
            // character, so "@@Total" becomes "@Total". Such a key is kept only when cmdParaObjHt
            // has that name, with the entry stored there as its value. Every other key is copied
            // with its value. An @@ key whose stripped name equals a plain key in the same table
            // makes Add throw ArgumentException, whichever of the two comes first.
            Hashtable paraFromHt4Returned = new Hashtable();
            string doubleAtParaName = "";
            string key;
            foreach (DictionaryEntry paraItem in doubleAtHt)
            {
                key = paraItem.Key.ToString();
                if (key.StartsWith("@@"))
                {
                    doubleAtParaName = key.Remove(0, 1);
                    // A null cmdParaObjHt or a missing name drops the @@ entry instead of failing.
                    if (cmdParaObjHt != null && cmdParaObjHt.ContainsKey(doubleAtParaName))
                    {
                        paraFromHt4Returned.Add(doubleAtParaName, cmdParaObjHt[doubleAtParaName]);
                    }
                }
                else
                {
                    paraFromHt4Returned.Add(paraItem.Key, paraItem.Value);
                }
            }
            paraFromHt = paraFromHt4Returned;
        }

        /// <summary>
        /// 将以@@标记的输出参数的值从插入、更新或删除命令中取出，与其余参数一起组成新的参数数据字典
        /// </summary>
        /// <param name="paraFromHt">命令调用参数名/参数值哈希表Hashtable&gt;string, value&lt;</param>
        /// <param name="doubleAtHt">@@指示参数为输出参数的数据对Hashtable&gt;string, string&lt;</param>
        /// <param name="insertCommand">插入命令</param>
        /// <param name="updateCommand">更新命令</param>
        /// <param name="deleteCommand">删除命令</param>
        private static void AppendOutOrReturnedCommandParameterValue(Hashtable paraFromHt, Hashtable doubleAtHt, SqlCommand insertCommand, SqlCommand updateCommand, SqlCommand deleteCommand)
        {
            // Same key handling as the overload above, but the value is the Value of the
            // SqlParameter found on a command, so it holds whatever execution left there. Insert
            // is searched first, then update, then delete. The first command that holds the name
            // supplies the value, and an @@ name found on none of them is dropped.
            Hashtable paraFromHt4Returned = new Hashtable();
            string doubleAtParaName = "";
            string key;
            foreach (DictionaryEntry paraItem in doubleAtHt)
            {
                key = paraItem.Key.ToString();
                if (key.StartsWith("@@"))
                {
                    doubleAtParaName = key.Remove(0, 1);
                    if (insertCommand != null && insertCommand.Parameters.Contains(doubleAtParaName))
                    {
                        paraFromHt4Returned.Add(doubleAtParaName, insertCommand.Parameters[doubleAtParaName].Value);
                    }
                    else if (updateCommand != null && updateCommand.Parameters.Contains(doubleAtParaName))
                    {
                        paraFromHt4Returned.Add(doubleAtParaName, updateCommand.Parameters[doubleAtParaName].Value);
                    }
                    else if (deleteCommand != null && deleteCommand.Parameters.Contains(doubleAtParaName))
                    {
                        paraFromHt4Returned.Add(doubleAtParaName, deleteCommand.Parameters[doubleAtParaName].Value);
                    }
                }
                else
                {
                    paraFromHt4Returned.Add(paraItem.Key, paraItem.Value);
                }
            }
            paraFromHt = paraFromHt4Returned;
        }

        /// <summary>
        /// 将存储在CommandParameterObjectHashtable中的命令参数添加到命令中
        /// </summary>
        /// <param name="command">将要执行的命令<see cref="System.Data.SqlClient.SqlCommand"/></param>
        /// <param name="cmdParaObjHt">
        /// 存储真正命令参数实体<see cref="SelsaRo.U8.Framework.DAC.Engine.CommandParameterObjectHashtable"/>
        /// 的哈希表 Hashtable&gt;string, SqlParameter&lt;
        /// </param>
        private static void AttachCommandParameters(SqlCommand command, CommandParameterObjectHashtable cmdParaObjHt)
        {
            // Values are cast with as. An entry that is not a SqlParameter therefore reaches
            // SqlParameterCollection.Add as null, and Add throws. A SqlParameter already in
            // another command's collection is rejected as well, so each command needs its own set,
            // as PrepareCommand and PrepareCommandForDt build per call.
            foreach (Object sqlParaObj in cmdParaObjHt.Values)
            {
                command.Parameters.Add(sqlParaObj as SqlParameter);
            }
        }

        /// <summary>
        /// 根据参数传入的SQL文本，填充既定的预填充数据缓存对象
        /// </summary>
        /// <param name="commandText">参数传入的SQL文本</param>
        /// <param name="commandType">命令类型<see cref="System.Data.CommandType"/> </param>
        /// <param name="preparedDataSet">预填充数据缓存</param>
        /// <param name="tableNames">数据表集名称</param>
        /// <param name="calledContextInfo">上下文信息</param>
        public static void CultivateData(string commandText, CommandType commandType, DataSet preparedDataSet, string[] tableNames, CalledContext calledContextInfo)
        {
            // No parameter objects are built; CommandExecutor fills the caller's preparedDataSet.
            CommandExecutor.ExecuteDataSet(commandText, commandType, preparedDataSet, tableNames, calledContextInfo);
        }

        /// <summary>
        /// 根据参数传入的SQL文本，获取强类型数据集
        /// </summary>
        /// <param name="commandText">参数传入的SQL文本</param>
        /// <param name="commandType">命令类型<see cref="System.Data.CommandType"/> </param>
        /// <param name="dataSetType">强类型数据集类型<see cref="System.Type"/></param>
        /// <param name="tableNames">数据操作涉及到的数据表名称<see cref="System.String"/>[]</param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>强类型DataSet<see cref="System.Data.DataSet"/></returns>
        public static DataSet CultivateData(string commandText, CommandType commandType, Type dataSetType, string[] tableNames, CalledContext calledContextInfo)
        {
            // Forwards unchanged with no parameters; the DataSet returned is whatever
            // CommandExecutor produces for dataSetType.
            return CommandExecutor.ExecuteDataSet(commandText, commandType, dataSetType, tableNames, calledContextInfo);
        }

        /// <summary>
        /// 根据参数传入的SQL文本及命令参数，填充既定的预填充数据缓存对象
        /// </summary>
        /// <param name="commandText">参数传入的SQL文本</param>
        /// <param name="commandType">命令类型<see cref="System.Data.CommandType"/> </param>
        /// <param name="cmdParaFromHt">命令参数名与参数值集</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据集</param>
        /// <param name="preparedDataSet">预填充数据缓存</param>
        /// <param name="tableNames">数据表集名称</param>
        /// <param name="calledContextInfo">上下文信息</param>
        public static DataSet CultivateData(string commandText, CommandType commandType, Hashtable cmdParaFromHt, Hashtable cmdParaMetadataHt, DataSet preparedDataSet, string[] tableNames, CalledContext calledContextInfo)
        {
            // A new builder per call turns the value table and the metadata table into
            // SqlParameters; ToArray copies them into the array form CommandExecutor takes.
            CommandParameterObjectBuilder paraObjBuilder = new CommandParameterObjectBuilder();
            SqlParameter[] sqlParas = paraObjBuilder.BuildCommandParameters(cmdParaFromHt, cmdParaMetadataHt).ToArray();
            return CommandExecutor.ExecuteDataSet(commandText, commandType, sqlParas, preparedDataSet, tableNames, calledContextInfo);
        }

        /// <summary>
        /// 根据参数传入的SQL文本及命令参数，获取强类型数据集
        /// </summary>
        /// <param name="commandText">参数传入的SQL文本</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="cmdParaFromHt">命令参数名与参数值集</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据集</param>
        /// <param name="dataSetType">强类型数据集类型<see cref="System.Type"/></param>
        /// <param name="tableNames">数据操作涉及到的数据表名称<see cref="System.String"/>[]</param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>强类型DataSet<see cref="System.Data.DataSet"/></returns>
        public static DataSet CultivateData(string commandText, CommandType commandType, Hashtable cmdParaFromHt, Hashtable cmdParaMetadataHt, Type dataSetType, string[] tableNames, CalledContext calledContextInfo)
        {
            // Same parameter building as the overload above; the array is new on each call, so its
            // SqlParameters belong to this execution only.
            CommandParameterObjectBuilder paraObjBuilder = new CommandParameterObjectBuilder();
            SqlParameter[] sqlParas = paraObjBuilder.BuildCommandParameters(cmdParaFromHt, cmdParaMetadataHt).ToArray();
            return CommandExecutor.ExecuteDataSet(commandText, commandType, sqlParas, dataSetType, tableNames, calledContextInfo);
        }

        /// <summary>
        /// 执行SQL语句，并返回数据读取器
        /// </summary>
        /// <param name="commandText">SQL文本</param>
        /// <param name="commandType">命令类型<see cref="System.Data.CommandType"/></param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>DataReader<see cref="System.Data.IDataReader"/></returns>
        public static IDataReader CultivateReader(string commandText, CommandType commandType, CalledContext calledContextInfo)
        {
            // Executes commandText as given, with no parameter objects.
            return CommandExecutor.ExecuteReader(commandText, commandType, calledContextInfo);
        }

        /// <summary>
        /// 根据命令参数执行SQL语句，并返回数据读取器
        /// </summary>
        /// <param name="commandText">SQL文本</param>
        /// <param name="commandType">命令类型<see cref="System.Data.CommandType"/></param>
        /// <param name="cmdParaFromHt">命令参数名与参数值集</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据集</param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>DataReader<see cref="System.Data.IDataReader"/></returns>
        public static IDataReader CultivateReader(string commandText, CommandType commandType, Hashtable cmdParaFromHt, Hashtable cmdParaMetadataHt, CalledContext calledContextInfo)
        {
            // Parameters are built and passed as an array, as in the parameterised CultivateData
            // overloads.
            CommandParameterObjectBuilder paraObjBuilder = new CommandParameterObjectBuilder();
            SqlParameter[] sqlParas = paraObjBuilder.BuildCommandParameters(cmdParaFromHt, cmdParaMetadataHt).ToArray();
            return CommandExecutor.ExecuteReader(commandText, commandType, sqlParas, calledContextInfo);
        }

        /// <summary>
        /// 根据当前数据库元数据返回SQL框架，为运行期解释进行物理准备
        /// </summary>
        /// <param name="sqlFramework">采用引用模式传递SQLFramework，此参数必须是已初始化的实例，但可以不含任何成员的SQLFramework实例</param>
        public static void EvolveSQLFramework(ref SQLFramework sqlFramework)
        {
            // Passes an empty control-parameter table, so Build sees no control values from the
            // caller; ref lets Build replace the caller's instance.
            EvolveSQLFramework(ref sqlFramework, new Hashtable());
        }

        /// <summary>
        /// 根据当前数据库元数据返回SQL框架，为运行期解释进行物理准备
        /// </summary>
        /// <param name="sqlFramework">采用引用模式传递SQLFramework，
        /// <list type="此参数必须是已初始化的实例，但可以不含任何成员的">
        /// <item><term>SQLFramework实例</term></item>
        /// </list>
        /// </param>
        /// <param name="cntrlParaFromHt">控制参数名/控制参数值哈希表</param>
        public static void EvolveSQLFramework(ref SQLFramework sqlFramework, Hashtable cntrlParaFromHt)
        {
            // Wall-clock timing around Build. DateTime.Now moves in steps of roughly 10 to 16 ms
            // on Windows, so short builds often log 0 or about 15.6 ms.
            DateTime d1 = DateTime.Now;
            SQLFrameworkCompiler resolver = new SQLFrameworkCompiler();
            resolver.Build(ref sqlFramework, cntrlParaFromHt);
            DateTime d2 = DateTime.Now;
            // The message is formatted before the call even when debug logging is off. FrameworkID
            // is read after Build, so it comes from whatever instance Build left in sqlFramework.
            LogHelper.LogUponDebugEnabled(fullTypeName, "EvolveSQLFramework", new object[] { string.Format("【计算SQL框架】{0}, 耗时{1}毫秒；\t\t", sqlFramework.FrameworkID, (d2 - d1).TotalMilliseconds.ToString()) });

        }

        /// <summary>
        /// 获取用于参数对应填充的多个列的名称及相应值得哈希表
        /// </summary>
        /// <param name="cmdParaNameFromHt">命令参数元数据字典&lt;命令参数名，列名&gt;</param>
        /// <returns>
        /// 去掉首字符的名称哈希集<see cref="System.Collections.Hashtable"/>
        /// </returns>
        private static Hashtable GetColumnNameFromHt(Hashtable cmdParaNameFromHt)
        {
            // Both key and value lose their first character: key "@OrderId" with value "@OrderNo"
            // becomes "OrderId" mapped to "OrderNo". An empty key or value makes Remove throw
            // ArgumentOutOfRangeException, and a null value throws NullReferenceException. Two
            // keys that match after stripping, such as "@A" and "#A", make Add throw
            // ArgumentException.
            Hashtable colNameFromHt = new Hashtable();
            foreach (DictionaryEntry nameItem in cmdParaNameFromHt)
            {
                colNameFromHt.Add(nameItem.Key.ToString().Remove(0, 1), nameItem.Value.ToString().Remove(0, 1));
            }
            return colNameFromHt;
        }

        /// <summary>
        /// 获取框架中数据库元数据的最新的持久化SQL框架
        /// </summary>
        /// <param name="sqlFrameworkID">给定的SQL框架编号</param>
        /// <param name="calledContext">框架调用者上下文</param>
        /// <returns>最新的持久化SQL框架</returns>
        public static SQLFramework GetCurrentPersistSQLFramework(string sqlFrameworkID, CalledContext calledContext)
        {
            // A new SQLFrameworkSystem per call, bound to the given caller context; the four
            // getters differ only in which of its methods they call.
            return new SQLFrameworkSystem(calledContext).GetPersistSQLFramework(sqlFrameworkID);
        }

        /// <summary>
        /// 获取框架中数据库元数据的最新的持久化SQL框架元数据
        /// </summary>
        /// <param name="sqlFrameworkID">给定的SQL框架编号</param>
        /// <param name="calledContext">框架调用者上下文</param>
        /// <returns>最新的持久化SQL框架元数据<see cref="SelsaRo.U8.Framework.DAC.Engine.SQLFrameworkSchema"/></returns>
        public static SQLFrameworkSchema GetCurrentPersistSQLFrameworkSchema(string sqlFrameworkID, CalledContext calledContext)
        {
            return new SQLFrameworkSystem(calledContext).GetPersistSQLFrameworkSchema(sqlFrameworkID);
        }

        /// <summary>
        /// 获取框架中数据库元数据的最新的查询SQL框架
        /// </summary>
        /// <param name="sqlFrameworkID">给定的SQL框架编号</param>
        /// <param name="calledContext">框架调用者上下文</param>
        /// <returns>最新的查询SQL框架</returns>
        public static SQLFramework GetCurrentQuerySQLFramework(string sqlFrameworkID, CalledContext calledContext)
        {
            return new SQLFrameworkSystem(calledContext).GetQuerySQLFramework(sqlFrameworkID);
        }

        /// <summary>
        /// 获取框架中数据库元数据的最新的查询SQL框架元数据
        /// </summary>
        /// <param name="sqlFrameworkID">给定的SQL框架编号</param>
        /// <param name="calledContext">框架调用者上下文</param>
        /// <returns>最新的查询SQL框架元数据<see cref="SelsaRo.U8.Framework.DAC.Engine.SQLFrameworkSchema"/></returns>
        public static SQLFrameworkSchema GetCurrentQuerySQLFrameworkSchema(string sqlFrameworkID, CalledContext calledContext)
        {
            return new SQLFrameworkSystem(calledContext).GetQuerySQLFrameworkSchema(sqlFrameworkID);
        }

        /// <summary>
        /// 将命令参数/参数值哈希表合并到控制参数/参数值哈希表中，
        /// 命令参数与控制参数同名时抛出异常
        /// </summary>
        /// <param name="cntrlParaFromHt">控制参数名/控制参数值哈希表<br />
        /// Hashtable&gt;string, value&lt;</param>
        /// <param name="cmdParaNameFromHt">命令参数名/命令参数值哈希表<br />
        /// Hashtable&gt;string, value&lt;</param>
        public static void MergeParameters(Hashtable cntrlParaFromHt, Hashtable cmdParaNameFromHt)
        {
            // Copies each entry into cntrlParaFromHt in place, so the caller's own table grows.
            // The clash check runs per entry: if the third name clashes, the first two have
            // already been added when the exception is thrown, and the table is left partly
            // merged.
            foreach (DictionaryEntry nameItem in cmdParaNameFromHt)
            {
                if (cntrlParaFromHt.Contains(nameItem.Key))
                {
                    throw new DACException("The name command parameter is mutually diffirent to that of control parameter.");
                }

                cntrlParaFromHt.Add(nameItem.Key, nameItem.Value);
            }
        }

        /// <summary>
        /// 根据调用参数集合创建命令参数元数据集合，用于动态更新操作
        /// </summary>
        /// <param name="cmdParaFromTable">调用参数集合<see cref="System.Data.DataTable"/></param>
        /// <returns>命令参数元数据哈希表<see cref="System.Collections.Hashtable"/></returns>
        public static Hashtable MineCommandParameters(DataTable cmdParaFromTable)
        {
            // A fresh miner per call; this and the other two Mine methods only delegate.
            return new CommandParameterMiner().MineCommandParameters(cmdParaFromTable);
        }

        /// <summary>
        /// 根据SQL框架元数据集合获取命令参数元数据哈希表
        /// </summary>
        /// <param name="sqlFrameworkSchema">SQL框架元数据集合<see cref="SelsaRo.U8.Framework.DAC.Engine.SQLFrameworkSchema"/></param>
        /// <returns>命令参数元数据哈希表<see cref="System.Collections.Hashtable"/></returns>
        public static Hashtable MineCommandParameters(SQLFrameworkSchema sqlFrameworkSchema)
        {
            return new CommandParameterMiner().MineCommandParameters(sqlFrameworkSchema);
        }

        /// <summary>
        /// 根据SQL框架元数据集合获取控制参数元数据集合
        /// </summary>
        /// <param name="sqlFrameworkSchema">SQL框架元数据集合<see cref="SelsaRo.U8.Framework.DAC.Engine.SQLFrameworkSchema"/></param>
        /// <returns>控制参数元数据集<see cref="System.Collections.Hashtable"/></returns>
        public static Hashtable MineControlParameters(SQLFrameworkSchema sqlFrameworkSchema)
        {
            return new ControlParameterMiner().MineControlParameters(sqlFrameworkSchema);
        }

        /// <summary>
        /// 不带命令参数，根据持久SQL框架的删除、插入、更新语句持久化数据
        /// </summary>
        /// <param name="persistSQLFramework">持久SQL框架</param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>影响数据表记录的行数</returns>
        public static int PersistByCommand(PersistSQLFramework persistSQLFramework, CalledContext calledContextInfo)
        {
            // Creates a command only for each unit the framework defines, with that unit's SQL
            // text and command type and no parameters; absent units stay null. No connection or
            // transaction is set on the commands here. They are built in delete, insert, update
            // order but passed in insert, update, delete order.
            SqlCommand deleteCommand = null;
            if (persistSQLFramework.DeleteSQLUnit != null)
            {
                deleteCommand = new SqlCommand(persistSQLFramework.DeleteSQLUnit.SQLText);
                deleteCommand.CommandType = persistSQLFramework.DeleteSQLUnit.CommandType;
            }
            SqlCommand insertCommand = null;
            if (persistSQLFramework.InsertSQLUnit != null)
            {
                insertCommand = new SqlCommand(persistSQLFramework.InsertSQLUnit.SQLText);
                insertCommand.CommandType = persistSQLFramework.InsertSQLUnit.CommandType;
            }
            SqlCommand updateCommand = null;
            if (persistSQLFramework.UpdateSQLUnit != null)
            {
                updateCommand = new SqlCommand(persistSQLFramework.UpdateSQLUnit.SQLText);
                updateCommand.CommandType = persistSQLFramework.UpdateSQLUnit.CommandType;
            }
            return CommandExecutor.ExecuteNoQuery(insertCommand, updateCommand, deleteCommand, calledContextInfo);
        }

        /// <summary>
        /// 根据调用参数值与命令参数元数据绑定命令参数，持久化数据
        /// </summary>
        /// <param name="persistSQLFramework">持久SQL框架<see cref="SelsaRo.U8.Framework.DAC.Engine.PersistSQLFramework"/></param>
        /// <param name="paraFromHt">命令调用参数名/参数值哈希表Hashtable&gt;string, value&lt;</param>
        /// <param name="cmdParaMetadataMap">命令参数元数据集合</param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>影响数据表记录的行数</returns>
        public static int PersistByCommand(PersistSQLFramework persistSQLFramework, Hashtable paraFromHt, Hashtable cmdParaMetadataMap, CalledContext calledContextInfo)
        {
            // Same shape as the parameterless overload. Each command that exists gets parameters
            // built from paraFromHt and from the metadata table stored under its lower-case key,
            // "delete", "insert" or "update". A missing key leaves that command without
            // parameters. A stored value that is not a Hashtable reaches PrepareCommand as null.
            SqlCommand deleteCommand = null;
            if (persistSQLFramework.DeleteSQLUnit != null)
            {
                deleteCommand = new SqlCommand(persistSQLFramework.DeleteSQLUnit.SQLText);
                deleteCommand.CommandType = persistSQLFramework.DeleteSQLUnit.CommandType;
                if (cmdParaMetadataMap.ContainsKey("delete"))
                {
                    // Each PrepareCommand call builds its own parameter objects from the same
                    // values, so delete, insert and update never share a SqlParameter.
                    PrepareCommand(paraFromHt, cmdParaMetadataMap["delete"] as Hashtable, deleteCommand);
                }
            }
            SqlCommand insertCommand = null;
            if (persistSQLFramework.InsertSQLUnit != null)
            {
                insertCommand = new SqlCommand(persistSQLFramework.InsertSQLUnit.SQLText);
                insertCommand.CommandType = persistSQLFramework.InsertSQLUnit.CommandType;
                if (cmdParaMetadataMap.ContainsKey("insert"))
                {
                    PrepareCommand(paraFromHt, cmdParaMetadataMap["insert"] as Hashtable, insertCommand);
                }
            }
            SqlCommand updateCommand = null;
            if (persistSQLFramework.UpdateSQLUnit != null)
            {
                updateCommand = new SqlCommand(persistSQLFramework.UpdateSQLUnit.SQLText);
                updateCommand.CommandType = persistSQLFramework.UpdateSQLUnit.CommandType;
                if (cmdParaMetadataMap.ContainsKey("update"))
                {
                    PrepareCommand(paraFromHt, cmdParaMetadataMap["update"] as Hashtable, updateCommand);
                }
            }
            return CommandExecutor.ExecuteNoQuery(insertCommand, updateCommand, deleteCommand, calledContextInfo);
        }

        /// <summary>
        /// 根据调用参数集合中根据设定的命令参数进行填充数据
        /// </summary>
        /// <param name="persistSQLFramework">持久SQL框架<see cref="SelsaRo.U8.Framework.DAC.Engine.PersistSQLFramework"/></param>
        /// <param name="cmdParaNameFromHt">命令参数元数据字典&lt;命令参数名，列名&gt;<em>模式: Hashtable&lt;string, string&gt;</em></param>
        /// <param name="cmdParaFromDt">调用参数集合</param>
        /// <param name="cmdParaMetadataMap">命令参数元数据集合</param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>影响数据表记录的行数</returns>
        public static int PersistByCommand(PersistSQLFramework persistSQLFramework, Hashtable cmdParaNameFromHt, DataTable cmdParaFromDt, Hashtable cmdParaMetadataMap, CalledContext calledContextInfo)
        {
            // Forwards with a null control table; all the work happens in the six-argument
            // overload.
            return PersistByCommand(persistSQLFramework, null, cmdParaNameFromHt, cmdParaFromDt, cmdParaMetadataMap, calledContextInfo);
        }

        /// <summary>
        /// 根据调用参数集合中根据设定的命令参数进行填充数据
        /// </summary>
        /// <param name="persistSQLFramework">持久SQL框架<see cref="SelsaRo.U8.Framework.DAC.Engine.PersistSQLFramework"/></param>
        /// <param name="cntrlParaFromHt">控制参数名/参数值哈希集Hashtable&gt;string, Object&lt;<em>模式：参数名，参数值</em></param>
        /// <param name="cmdParaNameFromHt">命令参数元数据哈希集Hashtable&gt;string, string&lt;<em>模式: Hashtable&lt;命令参数名, 列名&gt;</em></param>
        /// <param name="cmdParaFromDt">命令参数来源数据Datatable</param>
        /// <param name="cmdParaMetadataMap">命令参数元数据集，按"delete"、"insert"、"update"分别存放各命令的参数元数据哈希表</param>
        /// <param name="calledContextInfo">上下文信息</param>
        /// <returns>影响数据表记录的行数</returns>
        public static int PersistByCommand(PersistSQLFramework persistSQLFramework, Hashtable cntrlParaFromHt, Hashtable cmdParaNameFromHt, DataTable cmdParaFromDt, Hashtable cmdParaMetadataMap, CalledContext calledContextInfo)
        {
            // Name pairs are stripped once and shared by all three commands. Parameters are built
            // from names only, so cmdParaFromDt, passed straight to ExecuteNoQuery, is the only
            // source of row data.
            Hashtable colNameFromHt = GetColumnNameFromHt(cmdParaNameFromHt);
            SqlCommand deleteCommand = null;
            if (persistSQLFramework.DeleteSQLUnit != null)
            {
                deleteCommand = new SqlCommand(persistSQLFramework.DeleteSQLUnit.SQLText);
                deleteCommand.CommandType = persistSQLFramework.DeleteSQLUnit.CommandType;
                if (cmdParaMetadataMap.ContainsKey("delete"))
                {
                    PrepareCommandForDt(colNameFromHt, cmdParaMetadataMap["delete"] as Hashtable, deleteCommand);
                }
            }
            SqlCommand insertCommand = null;
            if (persistSQLFramework.InsertSQLUnit != null)
            {
                insertCommand = new SqlCommand(persistSQLFramework.InsertSQLUnit.SQLText);
                insertCommand.CommandType = persistSQLFramework.InsertSQLUnit.CommandType;
                if (cmdParaMetadataMap.ContainsKey("insert"))
                {
                    PrepareCommandForDt(colNameFromHt, cmdParaMetadataMap["insert"] as Hashtable, insertCommand);
                }
            }
            SqlCommand updateCommand = null;
            if (persistSQLFramework.UpdateSQLUnit != null)
            {
                updateCommand = new SqlCommand(persistSQLFramework.UpdateSQLUnit.SQLText);
                updateCommand.CommandType = persistSQLFramework.UpdateSQLUnit.CommandType;
                if (cmdParaMetadataMap.ContainsKey("update"))
                {
                    PrepareCommandForDt(colNameFromHt, cmdParaMetadataMap["update"] as Hashtable, updateCommand);
                }
            }
            // This ExecuteNoQuery overload also receives the table; the count it reports is
            // returned unchanged.
            int returnInt = CommandExecutor.ExecuteNoQuery(insertCommand, updateCommand, deleteCommand, cmdParaFromDt, calledContextInfo);

            return returnInt;
        }

        /// <summary>
        /// 准备命令参数实体，并根据设定的命令参数进行填充数据
        /// </summary>
        /// <param name="paraFromHt">命令调用参数名/参数值哈希表Hashtable&gt;string, value&lt;</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据哈希表</param>
        /// <param name="command">数据持久命令<see cref="System.Data.SqlClient.SqlCommand"/></param>
        private static void PrepareCommand(Hashtable paraFromHt, Hashtable cmdParaMetadataHt, SqlCommand command)
        {
            //准备参数对象
            CommandParameterObjectBuilder paraObjBuilder = new CommandParameterObjectBuilder();
            // A fresh builder and parameter table per command; AttachCommandParameters then adds
            // each built SqlParameter to the command's collection.
            CommandParameterObjectHashtable cmdParaObjHt = paraObjBuilder.BuildCommandParameters(paraFromHt, cmdParaMetadataHt);
            AttachCommandParameters(command, cmdParaObjHt);
        }

        /// <summary>
        /// 准备命令参数实体，并根据设定的列名进行填充数据
        /// </summary>
        /// <param name="colNameFromHt">命令参数名/列名哈希表</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据哈希表</param>
        /// <param name="command">数据持久命令<see cref="System.Data.SqlClient.SqlCommand"/></param>
        private static void PrepareCommandForDt(Hashtable colNameFromHt, Hashtable cmdParaMetadataHt, SqlCommand command)
        {
            //准备参数对象
            CommandParameterObjectBuilder paraObjBuilder = new CommandParameterObjectBuilder();
            // Like PrepareCommand, but the builder gets parameter-to-column names instead of
            // values.
            CommandParameterObjectHashtable cmdParaObjHt = paraObjBuilder.BuildCommandParametersForDt(colNameFromHt, cmdParaMetadataHt);
            AttachCommandParameters(command, cmdParaObjHt);
        }

        /// <summary>
        /// 挖掘获取绑定到SQL命令的参数对象实体（当前版本不支持）
        /// </summary>
        /// <param name="paraFromHt">命令调用参数名/参数值哈希表Hashtable&gt;string, value&lt;</param>
        /// <param name="cmdParaMetadataHt">命令参数元数据哈希表</param>
        /// <returns>命令参数实体哈希表</returns>
        public static Hashtable TapCommandParameters(Hashtable paraFromHt, Hashtable cmdParaMetadataHt)
        {
            // Always throws NotSupportedException, whatever the arguments, nulls included.
            throw new NotSupportedException("TapCommandParameters is not supported in DACController in current version 1.0.");
        }

        /// <summary>
        /// 为调用参数中缺少的控制参数补充默认值，无默认值时抛出异常
        /// </summary>
        /// <param name="paraFromHt">命令调用参数名/参数值哈希表<br />
        /// Hashtable&gt;string, value&lt;</param>
        /// <param name="cntrlParaMetadataHt">控制参数元数据哈希表，模式为参数名/ControlParameterMetadata。</param>
        public static void TapControlParameters(Hashtable paraFromHt, Hashtable cntrlParaMetadataHt)
        {
            // Fills gaps in paraFromHt in place and never replaces a value the caller supplied. A
            // missing name with a null Default throws DACException, and defaults added before that
            // point stay in the table. Example: with metadata for A (default 1) and B (no default)
            // and paraFromHt holding only B, A=1 is added. If paraFromHt holds nothing, the method
            // throws at B, and A is already present only if the table yielded A first.
            ControlParameterMetadata cntrlParaMetadata = null;
            string paraName = "";
            foreach (DictionaryEntry item in cntrlParaMetadataHt)
            {
                paraName = item.Key.ToString();
                // A value that is not ControlParameterMetadata becomes null here and throws
                // NullReferenceException once its name is found missing from paraFromHt.
                cntrlParaMetadata = item.Value as ControlParameterMetadata;
                System.Diagnostics.Debug.Assert(paraName != null && paraName.Length != 0, "The name of control parameter can not be null.");
                if (!paraFromHt.Contains(paraName))
                {
                    if (cntrlParaMetadata.Default == null)
                    {
                        throw new DACException("The value of control parameter is expected.");
                    }
                    else
                    {
                        paraFromHt.Add(paraName, cntrlParaMetadata.Default);
                    }
                }
            }
        }

        #endregion Methods 
    }

}
