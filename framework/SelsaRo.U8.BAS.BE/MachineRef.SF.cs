/*
 * Machines looked up by numeric id or by code through one shared instance. The two indexers pass
 * keys of different types to the same loader, and the loader picks the facade call by key type.
 * Either way, the first row it gets back becomes a MachineRefItem, or null when there is none.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The machines (equipment) by id or code.</summary>
    public partial class MachineRef : BASReferenceObject
    {
        public static readonly MachineRef Instance = new MachineRef();

        private MachineRef() { }

        /// <summary>
        /// An int argument selects this overload. A code that looks like a number, such as "5",
        /// still goes to the string indexer.
        /// </summary>
        public MachineRefItem this[int id]
        {
            get { return (MachineRefItem)_GetItem(id); }
        }

        public MachineRefItem this[string code]
        {
            get { return (MachineRefItem)_GetItem(code); }
        }

        /// <summary>
        /// The runtime type of the key decides the lookup. An int calls LoadById, a string calls
        /// LoadByCode, and anything else gives null.
        /// </summary>
        protected override object _LoadItem(object key)
        {
            DataRow row = null;
            if (key is int)
                row = RefRows.First(BASExecutor.BFMachine_LoadById((int)key, this));
            else if (key is string)
                row = RefRows.First(BASExecutor.BFMachine_LoadByCode((string)key, this));
            // When no row comes back, the result is null and no item is built.
            return row == null ? null : new MachineRefItem(row);
        }
    }

    /// <summary>A machine: its id, code and name.</summary>
    public partial class MachineRefItem
    {
        public int EQId
        {
            // The id is read from the EQId column.
            get { return RefRows.Int(DataRow, "EQId"); }
        }

        public string MachineCode
        {
            get { return RefRows.Text(DataRow, "MachineCode"); }
        }

        public string MachineName
        {
            get { return RefRows.Text(DataRow, "MachineName"); }
        }

        public string MachineStd
        {
            get { return RefRows.Text(DataRow, "MachineStd"); }
        }

        public string MachineType
        {
            get { return RefRows.Text(DataRow, "MachineType"); }
        }
    }
}
