using System;
using System.Collections;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.Persist
{
    /// <summary>
    /// The persistence of one kind of data object kept in one table by its OID: load by key, load
    /// the rows of a parent (the table's foreign key column), save (insert a new one, update one
    /// with a key) and remove.
    /// </summary>
    public class EntityPersist<T> : PersistBase where T : DataObject, new()
    {
        protected readonly string table;
        protected readonly string parentColumn;

        public EntityPersist(CalledContext context, string table, string parentColumn)
            : base(context)
        {
            this.table = table;
            this.parentColumn = parentColumn;
        }

        /// <summary>The row with this OID; an object with no OID when there is none.</summary>
        public T LoadByID(string oid)
        {
            return (T)Load(typeof(T), table, "OID", oid) ?? new T();
        }

        /// <summary>The rows of the parent with this OID.</summary>
        public ArrayList LoadAllByID(string parentOid)
        {
            return LoadAll(typeof(T), table, parentColumn, parentOid);
        }

        /// <summary>Inserts a new object (it gets its OID) or updates one; gives it back as now stored, with its new timestamp.</summary>
        public T Save(T data)
        {
            SaveEntity(data, table, "OID");
            return LoadByID(data.OID);
        }

        public void Remove(string oid)
        {
            Delete(table, "OID", oid);
        }
    }
}
