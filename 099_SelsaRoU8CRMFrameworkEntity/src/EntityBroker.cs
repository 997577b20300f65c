/*
 * Maps between entity objects and ADO.NET data. Rows from an IDataReader or DataRow are copied
 * into entities, and entities are copied back out as DataTable rows. Every path gets the entity
 * type's field maps from EntityMetaDataCache. Each loaded map whose column exists in the source
 * has its value converted by the map's DataType, and DBNull becomes null. Entities that implement
 * IDictionary also get every non-null column copied in by name, unconverted. The DataTable
 * overloads funnel into PopulateEntity(object, DataRow). The reader overloads repeat that logic
 * against the schema table, because a reader row has no column collection.
 */
namespace SelsaRo.U8.CRM.Framework.Entity
{
    #region Using
    using System;
    using System.Collections;
    using System.Data;
    #endregion

    /// <summary>
    /// EntityBroker
    /// </summary>
    public class EntityBroker
    {
        #region Constructor
        /// <summary>
        /// EntityBroker的构造函数
        /// </summary>
        private EntityBroker()
        {
        }
        #endregion

        #region Methods
        #region 从DataReader填充数据
        /// <summary>
        /// 判断查询结果集中的表列中是否定义了columnname表示的列名
        /// </summary>
        /// <param name="schematable">数据表</param>
        /// <param name="columnname">列名</param>
        /// <returns>是否定义过</returns>
        public static bool ColumnIsDefined(
            DataTable schematable ,string columnname)
        {
            // Scans every row of a reader schema table, where each row describes one result
            // column, and stops at the first name match. It costs one pass over the columns per
            // call, and the reader paths call it once per field map per row.
            bool isExist = false;

            foreach (DataRow dr in schematable.Rows)
            {
                // The comparison lower-cases both sides, so a map column "CustName" matches a
                // result column "custname".
                if (dr["ColumnName"].ToString().ToLower().Equals(columnname.ToLower()))
                {
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        /// <summary>
        /// 由reader填充entity
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="reader">IDataReader</param>
        /// <returns>填充后的实体</returns>
        public static object PopulateEntity(object entity, IDataReader reader)
        {
            Type entityType = entity.GetType();

            // The schema table is fetched once, before reading, and is reused both for
            // column-existence checks and for the dictionary pass below.
            DataTable p_SchemaTable = reader.GetSchemaTable();

            EntityMetaData metadata =
                        EntityMetaDataCache.GetMetaData( entityType );

            // 是否为Dictionary的实例
            bool isDic = typeof( IDictionary ).IsInstanceOfType( entity );

            // Only the first row is consumed. If the reader has no rows, the entity is returned
            // untouched. The reader is left positioned on that row and is not closed here.
            if ( reader.Read() )
            {
                object value;

                foreach( FieldMap fieldMap in metadata.FieldMaps )
                {
                    // Maps marked not loaded are skipped, and so are maps whose column is absent
                    // from this result set. The member then keeps whatever value it already had.
                    if( fieldMap.IsLoaded && ColumnIsDefined(p_SchemaTable, fieldMap.ColumnName) )
                    {
                        // A database null is assigned as a plain null and is not passed through
                        // ConvertValue.
                        if( reader[fieldMap.ColumnName] == DBNull.Value )
                        {
                            value = null;
                        }
                        else
                        {
                            try
                            {
                                value = fieldMap.DataType.ConvertValue( reader[fieldMap.ColumnName] );
                            }
                            catch( Exception ex )
                            {
                                // Any conversion error is rethrown as ApplicationException with
                                // the member name appended, for example "Input string was not in a
                                // correct format. [Field :Age]". The original exception is not
                                // kept as the inner exception.
                                throw new ApplicationException(ex.Message + " [Field :" + fieldMap.Member.Name + "]");
                            }
                        }

                        fieldMap.Member.SetValue( entity, value );
                    }
                }

                #region 动态解析数据
                // For dictionary entities, every column in the result set is also stored under its
                // column name with the raw reader value. This includes columns already mapped to
                // members. Null columns are not written, so an existing key with that name keeps
                // its old value.
                if (isDic)
                {
                    object findValue = null;

                    foreach (DataRow dr in p_SchemaTable.Rows)
                    {
                        findValue = reader[dr["ColumnName"].ToString()];

                        if (findValue != DBNull.Value)
                        {
                            ((IDictionary)entity)[dr["ColumnName"].ToString()] = findValue;
                        }
                    }
                }
                #endregion
            }
            // The same instance that was passed in is returned, filled in place.
            return entity;
        }

        /// <summary>
        /// 由reader创建一个Entity列表
        /// </summary>
        /// <param name="entityType">Entity类型</param>
        /// <param name="reader">IDataReader</param>
        /// <param name="list">已有列表</param>
        /// <returns>创建好的Entity列表</returns>
        public static IList PopulateEntityList(
            Type entityType, IDataReader reader, IList list)
        {
            // A new list is always built and returned. The optional list argument only receives
            // the same entities in the same order.
            IList result = new ArrayList();
            
            DataTable p_SchemaTable = reader.GetSchemaTable();

            EntityMetaData metadata = 
                                    EntityMetaDataCache.GetMetaData( entityType );

            bool isDic = false;

            // The dictionary check looks up the IDictionary interface by its full name on the
            // type, because here no instance exists yet to test.
            if (entityType.GetInterface(typeof( IDictionary ).FullName) != null)
            {
                // 如果实体类型是以Dictionary为基类的话.
                isDic = true;
            }

            object entity = null;
            // Each row creates a fresh instance through Activator.CreateInstance, so entityType
            // needs a public parameterless constructor. The field-map and dictionary steps match
            // PopulateEntity(object, IDataReader).
            while ( reader.Read() )
            {
                // 实例化entityType对象
                entity = Activator.CreateInstance(entityType);

                object value;

                foreach( FieldMap fieldMap in metadata.FieldMaps )
                {
                    if( fieldMap.IsLoaded && ColumnIsDefined(p_SchemaTable, fieldMap.ColumnName) )
                    {
                        if( reader[fieldMap.ColumnName] == DBNull.Value )
                        {
                            value = null;
                        }
                        else
                        {
                            try
                            {
                                value = fieldMap.DataType.ConvertValue( reader[fieldMap.ColumnName] );
                            }
                            catch( Exception ex )
                            {
                                throw new ApplicationException(ex.Message + " [Field :" + fieldMap.Member.Name + "]");
                            }
                        }
                        
                        fieldMap.Member.SetValue( entity, value );
                    }
                }

                #region 动态解析数据
                if (isDic)
                {
                    object findValue = null;

                    foreach (DataRow dr in p_SchemaTable.Rows)
                    {
                        findValue = reader[dr["ColumnName"].ToString()];

                        if (findValue != DBNull.Value)
                        {
                            ((IDictionary)entity)[dr["ColumnName"].ToString()] = findValue;
                        }
                    }
                }
                
                result.Add( entity );

                // When a caller list is given, each entity is added to it right after it is added
                // to the result. Entities already in that list stay in place.
                if( list != null )
                {
                    list.Add( entity );
                }
                #endregion
            }
            return result;
        }

        #endregion
        #region 从DataSet填充数据
        #region 从DataTable填充数据
        /// <summary>
        /// 从DataTable创建实体
        /// </summary>
        /// <param name="entityType">实体类型</param>
        /// <param name="table">DataTable</param>
        /// <returns>实体</returns>
        public static object PopulateEntity(Type entityType, DataTable table)
        {
            // Always uses row 0. An empty table makes Rows[0] throw here, unlike the
            // entity-instance overload further down, which returns null.
            return PopulateEntity(entityType, table, 0);
        }

        /// <summary>
        /// 由table的某一行数据创建实体
        /// </summary>
        /// <param name="entityType">实体类型</param>
        /// <param name="table">DataTable</param>
        /// <param name="row">某一行</param>
        /// <returns>实体</returns>
        public static object PopulateEntity(Type entityType, DataTable table, int row)
        {
            DataRow dataRow = table.Rows[ row ];

            return PopulateEntity(entityType, dataRow);
        }

        /// <summary>
        /// 由table填充实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="table">DataTable</param>
        /// <returns>实体</returns>
        public static object PopulateEntity(object entity, DataTable table)
        {
            return PopulateEntity(entity, table, 0);
        }

        /// <summary>
        /// 由table的某一行数据填充实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="table">DataTable</param>
        /// <param name="row">某一行</param>
        /// <returns>实体</returns>
        public static object PopulateEntity(
            Object entity, DataTable table, int row)
        {
            DataRow dataRow = null;

            // An index outside the table's rows is caught and reported as a null result, not an
            // exception. With row 3 on a two-row table, the method returns null and the entity is
            // left unchanged.
            try
            {
                dataRow = table.Rows[ row ];
            }
            catch
            {
                return null;
            }

            return PopulateEntity( entity, dataRow );
        }

        /// <summary>
        /// 由DataTable创建实体列表
        /// </summary>
        /// <param name="entityType">实体类型</param>
        /// <param name="table">DataTable</param>
        /// <returns>实体列表</returns>
        public static IList PopulateEntityList(
            Type entityType, DataTable table)
        {
            return PopulateEntityList( entityType, table, null );
        }

        /// <summary>
        /// 填充实体列表
        /// </summary>
        /// <param name="entityType">实体类型</param>
        /// <param name="table">DataTable</param>
        /// <param name="list">实体列表</param>
        /// <returns>新建的实体列表</returns>
        public static IList PopulateEntityList(
            Type entityType, DataTable table, IList list)
        {
            IList result = new ArrayList();

            object entity;

            // Each row goes through PopulateEntity(Type, DataRow), so every row yields a new
            // instance. An empty table returns an empty list.
            foreach( DataRow dr in table.Rows )
            {
                entity = PopulateEntity( entityType, dr );

                result.Add( entity );
                if( list != null )
                {
                    list.Add( entity );
                }
            }

            return result;
        }

        /// <summary>
        /// 将DataRow中的数据填充到实体
        /// </summary>
        /// <param name="entityType">实体类型</param>
        /// <param name="dataRow">数据行</param>
        /// <returns>实体</returns>
        public static object PopulateEntity(
            Type entityType, DataRow dataRow)
        {
            // Creates the instance with its public parameterless constructor, then delegates all
            // filling to the entity overload.
            object entity = Activator.CreateInstance( entityType );
            return PopulateEntity( entity, dataRow );
        }

        /// <summary>
        /// 将DataRow中的数据填充到实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="dataRow">数据行</param>
        /// <returns>实体</returns>
        public static object PopulateEntity(
            object entity, DataRow dataRow)
        {
            object value;

            Type type = entity.GetType();

            EntityMetaData metadata =
                EntityMetaDataCache.GetMetaData( type );

            foreach( FieldMap fieldMap in metadata.FieldMaps )
            {
                // Columns are looked up by the map's column name in the row's own table. A missing
                // column leaves the member unchanged instead of failing.
                if( fieldMap.IsLoaded && dataRow.Table.Columns.Contains( fieldMap.ColumnName ) )
                {
                    if( dataRow[fieldMap.ColumnName] == DBNull.Value )
                    {
                        value = null;
                    }
                    else
                    {
                        try
                        {
                            value = fieldMap.DataType.ConvertValue( dataRow[fieldMap.ColumnName] );
                        }
                        catch( Exception ex )
                        {
                            throw new ApplicationException(ex.Message + " [Field :" + fieldMap.Member.Name + "]");
                        }

                    }

                    fieldMap.Member.SetValue( entity, value );
                }
            }

            // Same dictionary rule as the reader path: each non-null column is stored under its
            // column name with the raw value, after the typed members are set.
            if (typeof(IDictionary).IsInstanceOfType(entity))
            {
                foreach(DataColumn dc in dataRow.Table.Columns)
                {
                    if (!dataRow.IsNull(dc))
                    {
                        ((IDictionary)entity)[dc.ColumnName] = dataRow[dc];
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// 将实体填充到DateTable中
        /// </summary>
        /// <param name="table">DataTable</param>
        /// <param name="entity">实体或实体列表</param>
        public void PopulateDataSet(
            DataTable table, object entity)
        {
            // A list argument writes one row per element, in list order. Any other object writes a
            // single row.
            if( entity is IList )
            {
                foreach( object o in (IList)entity )
                {
                    p_PopulateDataSet( table, o );
                }
            }
            else
            {
                p_PopulateDataSet( table, entity );
            }
        }

        /// <summary>
        /// 将实体填充到DateTable中
        /// </summary>
        /// <param name="table">DataTable</param>
        /// <param name="p_Entity">实体</param>
        private void p_PopulateDataSet(
            DataTable table, object p_Entity)
        {
            EntityMetaData metadata =
                EntityMetaDataCache.GetMetaData( p_Entity.GetType() );

            // NewRow takes the table's schema and defaults. Columns that no saved map fills keep
            // those defaults.
            DataRow dr = table.NewRow();

            foreach( FieldMap fieldMap in metadata.FieldMaps )
            {
                // Only maps marked saved are written, and only when the table has a matching
                // column.
                if (fieldMap.IsSaved)
                {
                    object value = fieldMap.Member.GetValue( p_Entity );
                    if( dr.Table.Columns.Contains( fieldMap.ColumnName ) )
                    {
                        // GetStorageValue turns the member value into what the column holds. Null
                        // becomes DBNull, and some types change shape, for example a TimeSpan is
                        // stored as its tick count.
                        dr[fieldMap.ColumnName] = fieldMap.DataType.GetStorageValue( value );
                    }
                }
            }
            // The row is appended to the table immediately, so each entity adds exactly one row.
            table.Rows.Add( dr );
        }
        #endregion
        #endregion
        #endregion
    }
}
