using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BAS.DAC
{
    /// <summary>
    /// What the BAS DACs share: the commands of their SQL command collection (of module BAS unless
    /// named) by name, with values by parameter name ("@Code", code, ...); a command that takes a
    /// list of keys gets it as its control parameter of the name it reads ("PartIds", ...).
    /// </summary>
    public abstract class DACBasObject : DACObject
    {
        private readonly string __module;
        private readonly string __commands;

        protected DACBasObject(string commands)
            : this("BAS", commands)
        {
        }

        protected DACBasObject(string module, string commands)
        {
            __module = module;
            __commands = commands;
        }

        /// <summary>The names and values of the free items @Free1 to @Free10 after the others (a missing one is empty, as on a part).</summary>
        protected static object[] _AndFrees(string[] frees, params object[] nameValues)
        {
            ArrayList all = new ArrayList(nameValues);
            for (int i = 0; i < 10; i++)
            {
                all.Add("@Free" + (i + 1));
                all.Add(frees != null && i < frees.Length && frees[i] != null ? frees[i] : string.Empty);
            }
            return all.ToArray();
        }

        /// <summary>Adds the rows of the command to the table of the data set; the number of rows.</summary>
        public int Fill(DataSet ds, string table, string command, params object[] nameValues)
        {
            return _Fill(ds, table, __module, __commands, command, EnumSqlFunctionType.Select, _Parameters(nameValues));
        }

        /// <summary>A new data set of the type with the rows of the command in the table.</summary>
        public T Retrieve<T>(string table, string command, params object[] nameValues) where T : DataSet, new()
        {
            T ds = new T();
            Fill(ds, table, command, nameValues);
            return ds;
        }

        /// <summary>A new data set of the type with the rows of the command for the keys (the command's list of the name).</summary>
        public T RetrieveIn<T>(string table, string command, string listName, Array keys) where T : DataSet, new()
        {
            T ds = new T();
            Hashtable list = new Hashtable();
            list[listName] = keys;
            _Fill(ds, table, __module, __commands, command, EnumSqlFunctionType.Select, new ExecuteParameters(), list);
            return ds;
        }

        /// <summary>
        /// A new data set of the type with the rows of the BOM's parent, components and their
        /// substitutes in the table (commands Retrieve[Ecn]ParentByBomId, ...ComponentByBomId,
        /// ...ComponentSubByBomId); an ECN BOM's when ecn.
        /// </summary>
        public T RetrieveByBomId<T>(string table, int bomId, bool ecn) where T : DataSet, new()
        {
            T ds = new T();
            foreach (string kind in new string[] { "Parent", "Component", "ComponentSub" })
            {
                Fill(ds, table, "Retrieve" + (ecn ? "Ecn" : "") + kind + "ByBomId", "@BomId", bomId);
            }
            return ds;
        }

        /// <summary>The first column of the first row of the command; null when there is no row or it is NULL.</summary>
        public object GetValue(string command, params object[] nameValues)
        {
            object value = _ExecuteScalar(__module, __commands, command, EnumSqlFunctionType.Select, _Parameters(nameValues));
            return value == DBNull.Value ? null : value;
        }

        /// <summary>The value of the command as a number; 0 when there is none.</summary>
        public int GetInt(string command, params object[] nameValues)
        {
            return Convert.ToInt32(GetValue(command, nameValues));
        }

        /// <summary>Runs the command (a procedure by its parameters); its output values come back in the parameters.</summary>
        public ExecuteParameters Execute(string command, params object[] nameValues)
        {
            ExecuteParameters parameters = _Parameters(nameValues);
            _ExecuteNonQuery(__module, __commands, command, EnumSqlFunctionType.None, parameters);
            return parameters;
        }
    }
}
