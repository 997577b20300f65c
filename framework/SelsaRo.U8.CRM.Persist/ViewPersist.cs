using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.Persist
{
    /// <summary>
    /// The queries of the facades: rows of a SELECT (values as @p0, @p1, ...) read into view data
    /// objects by column name.
    /// </summary>
    public class ViewPersist : PersistBase
    {
        public ViewPersist(CalledContext context)
            : base(context)
        {
        }

        /// <summary>Every row, as objects of the type.</summary>
        public ArrayList Select(Type type, string sql, params object[] values)
        {
            return new ArrayList(EntityBroker.PopulateEntityList(type, Query(sql, values)));
        }

        /// <summary>The first row as an object of the type; null when there is none.</summary>
        public object SelectOne(Type type, string sql, params object[] values)
        {
            DataTable rows = Query(sql, values);
            return rows.Rows.Count == 0 ? null : EntityBroker.PopulateEntity(type, rows.Rows[0]);
        }

        public DataTable SelectTable(string sql, params object[] values)
        {
            return Query(sql, values);
        }

        public object SelectValue(string sql, params object[] values)
        {
            object value = Scalar(sql, values);
            return value == DBNull.Value ? null : value;
        }

        public int Run(string sql, params object[] values)
        {
            return Execute(sql, values);
        }
    }
}
