using System;
using System.Collections;
using System.Data.SqlClient;
using System.Reflection;

namespace SelsaRo.U8.WELNOREN.DAC
{
    /// <summary>
    /// Base of the SQL command classes of SelsaRo.U8.WELNOREN.SQLCmdCollection (SQLCBill, SQLCMOrder, ...).
    /// A command named N is the method _newN() of the class, or _newN(Hashtable controlParams) when the
    /// command text depends on the data-permission parameters; each call builds a fresh SqlCommand.
    /// DACs name a command by module, class and command, for example ("WELNOREN", "SQLCBill", "GetID").
    /// </summary>
    public abstract class SqlCmdCollection
    {
        /// <summary>The assembly and root namespace that hold the command classes; the module is the sub-namespace.</summary>
        public const string CommandAssembly = "SelsaRo.U8.WELNOREN.SQLCmdCollection";

        private const BindingFlags CommandMethodFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;

        /// <summary>
        /// Creates the command class of a module, e.g. ("MO", "SQLCMOrder") gives
        /// SelsaRo.U8.WELNOREN.SQLCmdCollection.MO.SQLCMOrder.
        /// </summary>
        public static SqlCmdCollection Create(string moduleName, string className)
        {
            string typeName = CommandAssembly + "." + moduleName + "." + className;
            Type type = Assembly.Load(CommandAssembly).GetType(typeName, false);
            if (type == null || !typeof(SqlCmdCollection).IsAssignableFrom(type))
            {
                throw new ArgumentException("No SQL command collection " + typeName + ".", "className");
            }
            return (SqlCmdCollection)Activator.CreateInstance(type);
        }

        /// <summary>Whether the collection has a command of the given name (names compare ignoring case, as SQL names do).</summary>
        public bool HasCommand(string commandName)
        {
            return this.GetType().GetMethod("_new" + commandName, CommandMethodFlags, null, new Type[] { typeof(Hashtable) }, null) != null
                || this.GetType().GetMethod("_new" + commandName, CommandMethodFlags, null, Type.EmptyTypes, null) != null;
        }

        /// <summary>Builds the command of the given name.</summary>
        public SqlCommand GetCommand(string commandName)
        {
            return GetCommand(commandName, null);
        }

        /// <summary>
        /// Builds the command of the given name; a command written to take the data-permission
        /// parameters gets controlParams (null when the caller has none).
        /// </summary>
        public SqlCommand GetCommand(string commandName, Hashtable controlParams)
        {
            Type type = this.GetType();
            MethodInfo method = type.GetMethod("_new" + commandName, CommandMethodFlags, null, new Type[] { typeof(Hashtable) }, null);
            if (method != null)
            {
                return (SqlCommand)method.Invoke(this, new object[] { controlParams });
            }
            method = type.GetMethod("_new" + commandName, CommandMethodFlags, null, Type.EmptyTypes, null);
            if (method == null)
            {
                throw new ArgumentException("The SQL command collection " + type.FullName + " has no command " + commandName + ".", "commandName");
            }
            return (SqlCommand)method.Invoke(this, null);
        }
    }
}
