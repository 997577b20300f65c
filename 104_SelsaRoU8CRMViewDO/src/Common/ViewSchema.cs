/*
 * Builds an empty DataTable whose columns mirror the public instance properties that a view type
 * declares itself, one column for each property, with the property's name and type.
 */
using System;
using System.Data;
using System.Reflection;

namespace SelsaRo.U8.CRM.ViewDO.Common
{
    /// <summary>
    /// 单据界面的表结构：由视图实体的公共属性生成的 DataTable（列名同属性名，列类型同属性类型）。
    /// </summary>
    public class ViewSchema
    {
        private ViewSchema()
        {
        }

        public static DataTable TableOf(Type viewType, string tableName)
        {
            DataTable table = new DataTable(tableName);
            foreach (PropertyInfo p in viewType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                // Indexers are skipped, and where a name repeats only the first column is kept.
                if (p.GetIndexParameters().Length > 0 || table.Columns.Contains(p.Name))
                {
                    continue;
                }
                Type type = p.PropertyType;
                // Enums become int columns; a property of any type outside the list below, such as
                // a nullable or a class type, gets no column.
                if (type.IsEnum)
                {
                    type = typeof(int);
                }
                if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(byte[]))
                {
                    table.Columns.Add(p.Name, type);
                }
            }
            return table;
        }
    }
}
