/*
 * Wraps a System.Data.DataSet behind the DataSetAdapter members, so callers work with UFDataTable,
 * UFDataSet and UF enum types while each operation is forwarded to the held DataSet. Incoming
 * wrappers are unwrapped through InnerTable, InnerRow or InnerDataSet, and the table and row
 * checks throw ArgumentOutOfRangeException when that inner object is not a System.Data type. New
 * tables are returned in fresh UFDataTable wrappers that get _bCloseAllEvent, and DataSets from
 * Clone, Copy and GetChanges come back in fresh UFDataSet wrappers. UF enums are cast to their
 * System.Data counterparts by numeric value, so each pair must keep identical values. The
 * constructor hooks MergeFailed, so conflicts from any Merge overload reach OnMergeFailed as
 * UFMergeFailedEventArgs.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Xml;

using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// 相当于DataSet
    /// </summary>
    [global::System.Serializable]
    public class MSDataSetAdapter : DataSetAdapter
    {
        #region 字段

        /// <summary>
        /// The wrapped DataSet, set once in the constructor and used by every member, so changes
        /// made through this adapter are seen by any other holder of the same DataSet.
        /// </summary>
        private DataSet _dataSet;
        /// <summary>
        /// Passed as the second constructor argument of each UFDataTable this adapter creates,
        /// including the one handed to MergeFailed subscribers.
        /// </summary>
        protected bool _bCloseAllEvent;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化“UFDataSetAdapter (DataSet)”类的新实例
        /// WARNING: 不推荐手动创建一个新的UFDataSet实例
        /// </summary>
        /// <param name="dataSet">包含构造函数的DataSet实例</param>
        internal MSDataSetAdapter(DataSet dataSet)
        {
            // There is no null check; a null dataSet fails on the next line, because
            // _bindDataSetEvents dereferences it to add the handler.
            _dataSet = dataSet;

            // Each adapter adds its own MergeFailed handler, so two adapters built on one DataSet
            // both relay every merge conflict.
            this._bindDataSetEvents();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 获取DataSet的名称
        /// </summary>
        internal override string DataSetName
        {
            get
            {
                return _dataSet.DataSetName;
            }
        }

        /// <summary>
        /// 获取内部DataSet
        /// </summary>
        internal override object InnerDataSet
        {
            get
            {
                // Exposed as object; other code reads it back with 'as DataSet', as
                // _convertUFDataSetToMSDataSet does for a UFDataSet.
                return _dataSet;
            }
        }

        internal override long TableCount
        {
            get
            {
                // The int count is widened to long here, while the table indexers still take int.
                return _dataSet.Tables.Count;
            }
        }

        /// <summary>
        /// 当强制更新时取得或设置一个值，该值指示表之间有外键时，是否遵守约束规则
        /// </summary>
        internal override bool EnforceConstraints
        {
            get
            {
                return _dataSet.EnforceConstraints;
            }
            set
            {
                // Setting true makes the DataSet check all existing rows against its keys and
                // relations, so it throws ConstraintException if data entered while it was false
                // breaks one.
                _dataSet.EnforceConstraints = value;
            }
        }

        #endregion

        #region Method

        #region Do About Dataset

        /// <summary>
        /// 提交此数据集中自加载或上次调用 System.Data.DataSet.AcceptChanges
        /// 以来所做的所有更改。
        /// </summary>
        internal override void AcceptChanges()
        {
            // Commits every table: Added and Modified rows become Unchanged and Deleted rows are
            // removed for good, so HasChanges then returns false.
            _dataSet.AcceptChanges();
        }

        /// <summary>
        /// 回滚自该数据集加载或上次调用 AcceptChanges 以来对该数据集进行的所有
        /// </summary>
        internal override void RejectChanges()
        {
            // Added rows are removed, and Modified and Deleted rows return to Unchanged with their
            // original values.
            _dataSet.RejectChanges();
        }

        #endregion

        #region Do About Table

        /// <summary>
        /// 添加一个新的UFDataTable实例
        /// </summary>
        /// <returns>返回新的UFDataTable实例</returns>
        internal override UFDataTable AddTable()
        {
            // The collection picks the name itself (Table1, Table2 and so on); each call adds a
            // separate table and returns a new wrapper for it.
            DataTable innerDataTable = _dataSet.Tables.Add();
            return new UFDataTable(innerDataTable, _bCloseAllEvent);
        }

        /// <summary>
        /// 添加具有指定名称的UFDataTable
        /// </summary>
        /// <param name="tableName"> 待添加的表的名称</param>
        /// <returns>返回新的UFDatTable实例</returns>
        internal override UFDataTable AddTable(string tableName)
        {
            // A name already used in the collection makes Add throw DuplicateNameException, and no
            // wrapper is created.
            DataTable innerDataTable = _dataSet.Tables.Add(tableName);
            return new UFDataTable(innerDataTable, _bCloseAllEvent);
        }

        /// <summary>
        /// 添加一个UFDataTable实例到DataSet中
        /// </summary>
        /// <param name="table">待添加的UFDataTable</param>
        internal override void AddTable(UFDataTable table)
        {
            // _checkTable returns true or throws, never false, so a wrapper whose inner object is
            // not a DataTable raises ArgumentOutOfRangeException rather than being skipped.
            if (this._checkTable(table))
            {
                // A DataTable that already belongs to another DataSet makes Add throw
                // ArgumentException.
                _dataSet.Tables.Add(table.InnerTable as DataTable);
            }
        }

        /// <summary>
        /// 在表集合末尾添加UFDataTable对象
        /// </summary>
        /// <param name="tables">待添加的UFDataTable数组</param>
        internal override void AddTableRange(UFDataTable[] tables)
        {
            // The whole array is converted before AddRange runs, so a bad or null element throws
            // before any table is added.
            _dataSet.Tables.AddRange(this._convertUFDataTablesToMSDataTables(tables));
        }

        /// <summary>
        /// 判断DataSet是否包含某个表
        /// </summary>
        /// <param name="tableName">待判断的表名</param>
        /// <returns></returns>
        internal override bool ContainsTable(string tableName)
        {
            return _dataSet.Tables.Contains(tableName);
        }

        /// <summary>
        /// 获取指定的UFDataTable对象在集合中的位置
        /// </summary>
        /// <param name="table">待获取的UFDataTable实例</param>
        /// <returns>返回UFDataTable对应的下标</returns>
        internal override int IndexOfTable(UFDataTable table)
        {
            if (this._checkTable(table))
            {
                // Returns the zero-based position, or -1 when the DataTable is not in this set; a
                // wrapper around a non-DataTable throws from _checkTable before this lookup.
                return _dataSet.Tables.IndexOf(table.InnerTable as DataTable);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取指定名称的UFDataTable对象在集合中的位置
        /// </summary>
        /// <param name="tableName">待获取的UFDataTable实例对应的表名</param>
        /// <returns>返回UFDataTable对应的下标</returns>
        internal override int IndexOfTable(string tableName)
        {
            // Returns -1 when no table has that name.
            return _dataSet.Tables.IndexOf(tableName);
        }

        /// <summary>
        /// 获取指定的UFDataTable对象在集合中的位置
        /// </summary>
        /// <param name="table">待获取的UFDataTable实例。</param>	
        /// <returns>返回UFDataTable对应的下标</returns>
        internal override int IndexOfTable(object table)
        {
            // Takes a raw table object; anything that is not a DataTable becomes null through 'as'
            // before the lookup.
            return _dataSet.Tables.IndexOf(table as DataTable);
        }

        /// <summary>
        /// 获取指定位置的UFDataTable对象在集合中的名称
        /// </summary>
        /// <param name="index">指定的UFDataTable对象的位置</param>
        /// <returns>返回指定位置的UFDataTable对象在集合中的名称</returns>
        internal override string GetTableNameByIndex(int index)
        {
            // index must lie from 0 to TableCount - 1 and the collection indexer throws otherwise;
            // with two tables, index 1 names the second and index 2 throws.
            return _dataSet.Tables[index].TableName;
        }

        /// <summary>
        /// 移除集合中指定的 UFDataTable
        /// </summary>
        /// <param name="table">待移除的UFDataTable</param>
        internal override void RemoveTable(UFDataTable table)
        {
            if (this._checkTable(table))
            {
                // Remove throws ArgumentException when the table is not in this collection or a
                // relation still refers to it.
                _dataSet.Tables.Remove(table.InnerTable as DataTable);
            }
        }

        /// <summary>
        /// 移除集合中某个指定的 UFDataTable 
        /// </summary>
        /// <param name="tableName">待移除的UFDataTable名称</param>
        internal override void RemoveTable(string tableName)
        {
            // A name with no matching table makes Remove throw ArgumentException.
            _dataSet.Tables.Remove(tableName);
        }

        /// <summary>
        /// 使用表集合中的指定索引移除UFDataTable
        /// </summary>
        /// <param name="index">待移除的UFDataTable对应的索引</param>
        internal override void RemoveAtTable(int index)
        {
            // An index outside the collection throws; the tables after the removed one move down
            // by one position.
            _dataSet.Tables.RemoveAt(index);
        }

        /// <summary>
        /// 清空集合中的所有元素
        /// </summary>
        internal override void ClearTables()
        {
            // Removes the tables themselves from the set, unlike Clear, which keeps every table
            // and drops only its rows.
            _dataSet.Tables.Clear();
        }

        /// <summary>
        /// 获取指定位置处的表
        /// </summary>
        /// <param name="index">指定的位置</param>
        /// <returns>指定位置处的表</returns>
        internal override object GetTable(int index)
        {
            // Returns the raw DataTable as object, not a UFDataTable wrapper.
            return _dataSet.Tables[index];
        }

        /// <summary>
        /// 获取指定名称的表
        /// </summary>
        /// <param name="tableName">上述表的名称</param>
        internal override object GetTable(string tableName)
        {
            // Returns null when no table has that name, so callers must check before using the
            // result.
            return _dataSet.Tables[tableName];
        }
        /// <summary>
        /// 获取一个IEnumerator对象，该对象指向该集合中的各个DataTable。
        /// </summary>
        /// <returns>遍历集合中所有元素的枚举器实例。</returns>
        internal override IEnumerator GetTablesEnumerator()
        {
            // Yields raw DataTable objects; adding or removing tables during the loop makes the
            // enumerator throw.
            return _dataSet.Tables.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// 清除所有表中的数据
        /// </summary>
        internal override void Clear()
        {
            // Removes the rows of every table but keeps tables, columns, relations and
            // constraints; ClearTables removes the tables and Reset clears everything.
            _dataSet.Clear();
        }

        /// <summary>
        /// 克隆此 UFDataSet 的结构，并复制所有 UFDataTable 中的行数据
        /// </summary>
        /// <returns>返回复制了此DataSet对象数据模式及数据的UFDataSet实例</returns>
        internal override UFDataSet Clone()
        {
            // The copied rows enter as Added and keep no original values, unlike Copy, which keeps
            // row states.
            return new UFDataSet(CopyCurrentRows(_dataSet));
        }

        /// <summary>
        /// Copies the schema of source and the current values of its rows that are not deleted.
        /// Clone and UFDataSet.ColoneDataSet both use it.
        /// </summary>
        internal static DataSet CopyCurrentRows(DataSet source)
        {
            // DataSet.Clone copies the schema only, so the rows are copied by hand below. The
            // copied rows enter as Added and keep no original values.
            DataSet innerDataSet = source.Clone();
            // Constraints are off while rows are copied, because tables are filled one after
            // another and a child row may arrive before the parent table holding its key is
            // filled.
            innerDataSet.EnforceConstraints = false;
            // Tables are matched by name between source and copy, and DataSet.Clone keeps the
            // names and column order the same.
            foreach (DataTable dt in source.Tables)
            {
                DataTable ndt = innerDataSet.Tables[dt.TableName];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Deleted rows are skipped because reading ItemArray from one throws; rows
                    // Unchanged, Modified and Deleted give a copy of two Added rows.
                    if (dt.Rows[i].RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    DataRow dr = ndt.NewRow();
                    // ItemArray yields the current version, so a Modified row enters with its new
                    // values and its original values are lost; positions match because Clone keeps
                    // the column order.
                    dr.ItemArray = dt.Rows[i].ItemArray;
                    ndt.Rows.Add(dr);
                }
            }
            // Restoring the source's setting makes the copy recheck every row when it is true, and
            // the assignment throws ConstraintException if a copied row breaks a key or relation.
            innerDataSet.EnforceConstraints = source.EnforceConstraints;
            return innerDataSet;
        }

        /// <summary>
        /// 复制数据集的值和数据集所有的数据行
        /// </summary>
        /// <returns>包含此数据集的副本的UFDataSet</returns>
        internal override UFDataSet Copy()
        {
            // DataSet.Copy keeps each row's state and original values, so GetChanges and
            // RejectChanges on the copy behave as they would on this set.
            return new UFDataSet(_dataSet.Copy());
        }

        /// <summary>
        /// 重设数据集到它的初始状态
        /// </summary>
        internal override void Reset()
        {
            // Reset removes tables, relations and data, leaving an empty DataSet; UFDataTable
            // wrappers taken earlier still point at tables that no longer belong to it.
            _dataSet.Reset();
        }


        /// <summary>
        ///  所有表格中的数据源行是否有任何未提交的更改
        /// </summary>
        /// <returns> 是否有更改</returns>
        internal override bool HasChanges()
        {
            // True when any row in any table is Added, Modified or Deleted.
            return _dataSet.HasChanges();
        }

        /// <summary>
        ///  所有表格中的数据源行是否有任何具有指定的System.Data.DataRowState更改
        /// </summary>
        /// <param name="rowStates">所指定的DataRowSate状态</param>
        /// <returns>是否有更改的DataRowState</returns>
        internal override bool HasChanges(UFDataRowState rowStates)
        {
            // The cast keeps the numeric value, so UFDataRowState must match DataRowState flag for
            // flag; combined flags such as Added with Deleted also pass through.
            return _dataSet.HasChanges((DataRowState)rowStates);
        }


        /// <summary>
        /// 返回的UFDataSet的拷贝资料自加载后改变
        /// </summary>
        /// <returns>拷贝的数据集合</returns>
        internal override UFDataSet GetChanges()
        {
            // DataSet.GetChanges returns null when nothing has changed, and that null goes
            // straight into the UFDataSet constructor.
            return new UFDataSet(_dataSet.GetChanges());
        }

        /// <summary>
        /// 返回DataSet的拷贝自加载（或自上次调用AcceptChanges）以来包含所有更改
        /// </summary>
        /// <param name="rowStates">DataRowState是包含行当前状态值</param>
        /// <returns>拷贝的数据集合</returns>
        internal override UFDataSet GetChanges(UFDataRowState rowStates)
        {
            // Only rows in the given states are copied, so Added alone gives just new rows; when
            // none match, null reaches UFDataSet as in the overload above.
            return new UFDataSet(_dataSet.GetChanges((DataRowState)rowStates));
        }
        #endregion

        #region Xml Manage

        /// <summary>
        /// 返回包含指定此DataSet内容的XML文档。	
        /// </summary>
        /// <returns>返回值是包含XML文件中得UFDataSet对象</returns>
        internal override string GetXml()
        {
            // Returns the data as XML text with no inline schema.
            return _dataSet.GetXml();
        }

        /// <summary>
        /// 返回以DataSet的形式存储其结构的XML模式
        /// </summary>
        /// <returns></returns>
        internal override string GetXmlSchema()
        {
            // Returns the structure as XSD text with no rows.
            return _dataSet.GetXmlSchema();
        }


        #region ReadXml
        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="filename">类型：System.String 读取XML文档的URL</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(string fileName)
        {
            // fileName is a file path or URL; the result is the read mode the DataSet actually
            // used, cast back to UFXmlReadMode by numeric value.
            return (UFXmlReadMode)_dataSet.ReadXml(fileName);
        }

        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="filename">类型：System.IO.TextReader 读取XML文档的URL</param>
        /// <param name="mode">类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(string fileName, UFXmlReadMode mode)
        {
            // The requested mode is cast to XmlReadMode and the mode used is cast back, so both
            // enums must share numeric values.
            return (UFXmlReadMode)_dataSet.ReadXml(fileName, (XmlReadMode)mode);
        }

        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="reader">类型：System.IO.Stream流读取XML文档</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(Stream stream)
        {
            return (UFXmlReadMode)_dataSet.ReadXml(stream);
        }

        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="filename">类型：System.IO.Stream流读取XML文档的URL</param>
        /// <param name="mode">类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(Stream stream, UFXmlReadMode mode)
        {
            return (UFXmlReadMode)_dataSet.ReadXml(stream, (XmlReadMode)mode);
        }

        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="reader">类型：System.IO.TextReader文本阅读器来读取XML文档</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(TextReader reader)
        {
            return (UFXmlReadMode)_dataSet.ReadXml(reader);
        }

        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="filename">类型：System.IO.TextReader 文本阅读器来读取XML文档的URL</param>
        /// <param name="mode">类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(TextReader reader, UFXmlReadMode mode)
        {
            return (UFXmlReadMode)_dataSet.ReadXml(reader, (XmlReadMode)mode);
        }

        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="reader">类型：System.Xml.XmlReader对象来读取XML文档</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(XmlReader reader)
        {
            return (UFXmlReadMode)_dataSet.ReadXml(reader);
        }

        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="filename">类型：System.Xml.XmlReader对象来读取XML文档的URL</param>
        /// <param name="mode">类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</param>
        /// <returns> 类型：SelsaRo.UBF.Schema.UFXmlReadMode需要读取的数据到DataSet的描述</returns>
        internal override UFXmlReadMode ReadXml(XmlReader reader, UFXmlReadMode mode)
        {
            return (UFXmlReadMode)_dataSet.ReadXml(reader, (XmlReadMode)mode);
        }
        #endregion

        #region ReadXmlSchema
        /// <summary>
        /// 指定标准XML格式使用URL读取的XML模式和数据到DataSet
        /// </summary>
        /// <param name="filename">SSystem.String 读取XSD模式URL</param>
        internal override void ReadXmlSchema(string fileName)
        {
            // Adds the tables, columns and relations described by the schema to this DataSet
            // without reading any rows.
            _dataSet.ReadXmlSchema(fileName);
        }
        /// <summary>
        /// 为DataSet指定XSD一个XML架构流
        /// </summary>
        /// <param name="stream">流读取XML架构</param>
        internal override void ReadXmlSchema(Stream stream)
        {
            _dataSet.ReadXmlSchema(stream);
        }
        /// <summary>
        /// 为DataSet指定XSD一个XML架构读卡器
        /// </summary>
        /// <param name="reader">文本阅读器来读取XML架构</param>
        internal override void ReadXmlSchema(TextReader reader)
        {
            _dataSet.ReadXmlSchema(reader);
        }
        /// <summary>
        /// DataSet的XSD的XML模式XML读取器指定
        /// </summary>
        /// <param name="reader">XmlReader流读取XML架构</param>
        internal override void ReadXmlSchema(XmlReader reader)
        {
            _dataSet.ReadXmlSchema(reader);
        }
        #endregion

        #region WriteXml
        /// <summary>
        /// 写入XML架构和数据的文件
        /// </summary>
        /// <param name="fileName">类型:System.String 一个XML文档的URL</param>
        internal override void WriteXml(string fileName)
        {
            // Without a mode the DataSet writes data only, using XmlWriteMode.IgnoreSchema; the
            // mode overloads can add the inline schema or write a DiffGram.
            _dataSet.WriteXml(fileName);
        }
        /// <summary>
        /// 写入一个XML文档的文件与数据和XML架构的文件
        /// </summary>
        /// <param name="fileName">类型:System.String 一个XML文档的URL</param>
        /// <param name="mode">类型:SelsaRo.UBF.Schema.UFXmlWriteMode UFXmlWriteMode值指定XML数据写</param>
        internal override void WriteXml(string fileName, UFXmlWriteMode mode)
        {
            // UFXmlWriteMode is cast by numeric value; a DiffGram keeps the row states and
            // original values that plain data output drops.
            _dataSet.WriteXml(fileName, (XmlWriteMode)mode);
        }
        /// <summary>
        /// 写入XML架构和数据的文件
        /// </summary>
        /// <param name="stream">类型:System.IO.Stream 写入XML的数据</param>
        internal override void WriteXml(Stream stream)
        {
            _dataSet.WriteXml(stream);
        }
        /// <summary>
        ///写入一个XML文档的文件与数据和XML架构的文件
        /// </summary>
        /// <param name="stream">类型:System.IO.Stream 写入XML的数据</param>
        /// <param name="mode"></param>
        internal override void WriteXml(Stream stream, UFXmlWriteMode mode)
        {
            _dataSet.WriteXml(stream, (XmlWriteMode)mode);
        }
        /// <summary>
        /// 写入XML架构和数据的文件
        /// </summary>
        /// <param name="writer">System.IO.TextWriter被用来写XML目标</param>
        internal override void WriteXml(TextWriter writer)
        {
            _dataSet.WriteXml(writer);
        }
        /// <summary>
        /// 写入一个XML文档的文件与数据和XML架构的文件
        /// </summary>
        /// <param name="writer">System.IO.TextWriter被用来写XML目标</param>
        /// <param name="mode">类型:SelsaRo.UBF.Schema.UFXmlWriteMode UFXmlWriteMode值指定XML数据写</param>
        internal override void WriteXml(TextWriter writer, UFXmlWriteMode mode)
        {
            _dataSet.WriteXml(writer, (XmlWriteMode)mode);
        }
        /// <summary>
        /// 写入XML架构和数据的文件
        /// </summary>
        /// <param name="writer">System.Xml.XmlWriter被用来写XML目标</param>
        internal override void WriteXml(XmlWriter writer)
        {
            _dataSet.WriteXml(writer);
        }
        /// <summary>
        /// 写入一个XML文档的文件与数据和XML架构的文件
        /// </summary>
        /// <param name="writer">System.Xml.XmlWriter被用来写XML目标</param>
        /// <param name="mode">类型:SelsaRo.UBF.Schema.UFXmlWriteMode UFXmlWriteMode值指定XML数据写</param>
        internal override void WriteXml(XmlWriter writer, UFXmlWriteMode mode)
        {
            _dataSet.WriteXml(writer, (XmlWriteMode)mode);
        }
        #endregion

        #region WriteXmlSchema
        /// <summary>
        /// 先写文到XSD架构文档
        /// </summary>
        /// <param name="fileName">类型:System.String 该文档的URL作为XML文件写到XSD架构</param>
        internal override void WriteXmlSchema(string fileName)
        {
            // Writes only the XSD schema, no rows; ReadXmlSchema can load it back into another
            // DataSet.
            _dataSet.WriteXmlSchema(fileName);
        }
        /// <summary>
        /// 写入了DataSet的结构为XSD模式XML流中
        /// </summary>
        /// <param name="stream">类型：System.IO.Stream XML作为XML流写到XSD</param>
        internal override void WriteXmlSchema(Stream stream)
        {
            _dataSet.WriteXmlSchema(stream);
        }
        /// <summary>
        /// 写入XSD架构作为XML文本编写器的结构DataSet的列
        /// </summary>
        /// <param name="writer">类型：System.IO.TextWriter 作为XML文本编写器XSD模式写道XML</param>
        internal override void WriteXmlSchema(TextWriter writer)
        {
            _dataSet.WriteXmlSchema(writer);
        }
        /// <summary>
        /// 写DataSet的结构作为XML架构XmlWriter
        /// </summary>
        /// <param name="writer">以XML writer XSD模式写道</param>
        internal override void WriteXmlSchema(XmlWriter writer)
        {
            _dataSet.WriteXmlSchema(writer);
        }
        #endregion

        #endregion

        #region Merge

        internal override void Merge(UFDataRow[] rows)
        {
            // Each row is merged into the table of matching name, with missing tables or columns
            // added under the default MissingSchemaAction.Add; a bad wrapper throws during
            // conversion, before Merge starts.
            _dataSet.Merge(this._convertUFDataRowsToMSDataRow(rows));
        }

        internal override void Merge(UFDataRow[] rows, bool preserveChanges, UFMissingSchemaAction missingSchemaAction)
        {
            // With preserveChanges true this set keeps its current values and takes the incoming
            // ones only as originals; missingSchemaAction decides whether unknown tables and
            // columns are added, ignored or cause an error.
            _dataSet.Merge(this._convertUFDataRowsToMSDataRow(rows), preserveChanges, (MissingSchemaAction)missingSchemaAction);
        }

        internal override void Merge(UFDataSet dataSet)
        {
            // The other set's inner DataSet is used without a type check; incoming rows replace
            // existing ones with the same primary key, and tables without a key just get the rows
            // appended.
            _dataSet.Merge(this._convertUFDataSetToMSDataSet(dataSet));
        }

        internal override void Merge(UFDataSet dataSet, bool preserveChanges)
        {
            _dataSet.Merge(this._convertUFDataSetToMSDataSet(dataSet), preserveChanges);
        }

        internal override void Merge(UFDataSet dataSet, bool preserveChanges, UFMissingSchemaAction missingSchemaAction)
        {
            _dataSet.Merge(this._convertUFDataSetToMSDataSet(dataSet), preserveChanges, (MissingSchemaAction)missingSchemaAction);
        }

        internal override void Merge(UFDataTable table)
        {
            // Merged into the table of the same name here, which is created when none exists.
            _dataSet.Merge(this._convertUFDataTableToMSDataTable(table));
        }

        internal override void Merge(UFDataTable table, bool preserveChanges, UFMissingSchemaAction missingSchemaAction)
        {
            _dataSet.Merge(this._convertUFDataTableToMSDataTable(table), preserveChanges, (MissingSchemaAction)missingSchemaAction);
        }

        #endregion

        #region Private Method

        private DataRow[] _convertUFDataRowsToMSDataRow(UFDataRow[] rows)
        {

            // The result keeps the input order and length; _checkRow throws on the first bad
            // element, so no partly filled array is returned, and an empty input gives an empty
            // array.
            DataRow[] innerRows = new DataRow[rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                if (this._checkRow(rows[i]))
                {
                    innerRows[i] = rows[i].InnerRow as DataRow;
                }
            }

            return innerRows;
        }

        private bool _checkRow(UFDataRow row)
        {
            // Returns true or throws, never false; a null row fails earlier with
            // NullReferenceException when InnerRow is read.
            if (row.InnerRow is DataRow)
            {
                return true;
            }
            else
            {
                throw new ArgumentOutOfRangeException("The type of row.InnerRow must be DataRow!");
            }
        }

        private DataTable _convertUFDataTableToMSDataTable(UFDataTable table)
        {
            // There is no type check here, so a non-DataTable inner object becomes null.
            return table.InnerTable as DataTable;
        }

        private DataTable[] _convertUFDataTablesToMSDataTables(UFDataTable[] tables)
        {
            DataTable[] innerTables = new DataTable[tables.Length];

            for (int i = 0; i < tables.Length; i++)
            {
                if (this._checkTable(tables[i]))
                {
                    // Each slot holds the matching DataTable, because _checkTable throws before an
                    // empty slot could remain.
                    innerTables[i] = tables[i].InnerTable as DataTable;
                }
            }

            return innerTables;
        }

        private DataSet _convertUFDataSetToMSDataSet(UFDataSet dataset)
        {
            // The same 'as' conversion as for tables: a non-DataSet inner object becomes null.
            return dataset.InnerDataSet as DataSet;
        }

        private bool _checkTable(UFDataTable table)
        {
            // Returns true or throws, never false; a null table throws NullReferenceException when
            // InnerTable is read.
            if (table.InnerTable is DataTable)
            {
                return true;
            }
            else
            {
                throw new ArgumentOutOfRangeException("The type of table.InnerTable must be DataTable!");
            }
        }

        #endregion

        #region Bind Table Event

        private void _bindDataSetEvents()
        {
            // Attached for the whole life of the adapter; nothing in this class removes the
            // handler.
            _dataSet.MergeFailed += new MergeFailedEventHandler(this._dataSet_MergeFailed);
        }

        private void _dataSet_MergeFailed(object sender, MergeFailedEventArgs e)
        {
            // Raised by the DataSet while a Merge call is still running, so OnMergeFailed
            // subscribers run before that Merge returns.
            UFMergeFailedEventArgs args = this._populateUFMergeFailedEventArgs(e);

            this.OnMergeFailed(args);
        }

        private UFMergeFailedEventArgs _populateUFMergeFailedEventArgs(MergeFailedEventArgs e)
        {
            // A new UFDataTable wraps the conflicting table on each failure and carries this
            // adapter's _bCloseAllEvent; e.Conflict is the message text from the DataSet.
            UFDataTable table = new UFDataTable(e.Table, _bCloseAllEvent);
            return new UFMergeFailedEventArgs(table, e.Conflict);
        }

        #endregion
    }
}
