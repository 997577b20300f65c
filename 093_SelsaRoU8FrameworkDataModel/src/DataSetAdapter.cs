/*
 * Describes what the data model needs from a whole dataset, independent of the storage engine:
 * table management, change tracking, XML import and export, and merging. Tables are passed in as
 * UFDataTable wrappers, but some lookups return a plain object holding the engine's own table.
 * Instance is the only factory and picks the ADO.NET implementation for a DataSet. Implementations
 * report merge conflicts through the MergeFailed event, which they raise with OnMergeFailed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Xml;
using System.IO;

namespace SelsaRo.U8.Framework.DataModel
{
    [Serializable]
    public  abstract class DataSetAdapter
    {

        internal abstract string DataSetName { get; }

        internal abstract object InnerDataSet { get; }

        internal abstract long TableCount { get; }

        internal abstract bool EnforceConstraints { get; set; }

        internal abstract void AcceptChanges();

        internal abstract void RejectChanges();

        internal abstract UFDataTable AddTable();

        internal abstract UFDataTable AddTable(string tableName);

        internal abstract void AddTable(UFDataTable table);

        internal abstract void AddTableRange(UFDataTable[] tables);

        internal abstract bool ContainsTable(string tableName);

        internal abstract int IndexOfTable(string tableName);

        internal abstract int IndexOfTable(UFDataTable table);

        /// <summary>
        /// Accepts the table as a plain object, so a raw engine table can be looked up without
        /// wrapping it first.
        /// </summary>
        internal abstract int IndexOfTable(object table);

        internal abstract string GetTableNameByIndex(int index);

        internal abstract void RemoveTable(string tableName);

        internal abstract void RemoveTable(UFDataTable table);

        internal abstract void RemoveAtTable(int index);

        internal abstract void ClearTables();

        /// <summary>
        /// GetTable returns an untyped object rather than a UFDataTable, so the result must be cast
        /// or wrapped before use.
        /// </summary>
        internal abstract object GetTable(int index);

        internal abstract object GetTable(string tableName);

        internal abstract IEnumerator GetTablesEnumerator();

        internal abstract void Clear();

        internal abstract UFDataSet Clone();

        internal abstract UFDataSet Copy();

        internal abstract void Reset();

        internal abstract bool HasChanges();

        internal abstract bool HasChanges(UFDataRowState rowStates);

        internal abstract UFDataSet GetChanges();

        internal abstract UFDataSet GetChanges(UFDataRowState rowStates);

        internal abstract string GetXml();

        internal abstract string GetXmlSchema();

        internal abstract UFXmlReadMode ReadXml(Stream stream);
        internal abstract UFXmlReadMode ReadXml(TextReader reader);
        internal abstract UFXmlReadMode ReadXml(string fileName);
        internal abstract UFXmlReadMode ReadXml(XmlReader reader);
        internal abstract UFXmlReadMode ReadXml(XmlReader reader, UFXmlReadMode mode);
        internal abstract UFXmlReadMode ReadXml(Stream stream, UFXmlReadMode mode);
        internal abstract UFXmlReadMode ReadXml(TextReader reader, UFXmlReadMode mode);
        internal abstract UFXmlReadMode ReadXml(string fileName, UFXmlReadMode mode);
        internal abstract void ReadXmlSchema(TextReader reader);
        internal abstract void ReadXmlSchema(string fileName);
        internal abstract void ReadXmlSchema(XmlReader reader);
        internal abstract void ReadXmlSchema(Stream stream);

        internal abstract void WriteXml(XmlWriter writer, UFXmlWriteMode mode);
        internal abstract void WriteXml(string fileName, UFXmlWriteMode mode);
        internal abstract void WriteXml(Stream stream);
        internal abstract void WriteXml(TextWriter writer);
        internal abstract void WriteXml(XmlWriter writer);
        internal abstract void WriteXml(string fileName);
        internal abstract void WriteXml(Stream stream, UFXmlWriteMode mode);
        internal abstract void WriteXml(TextWriter writer, UFXmlWriteMode mode);
        internal abstract void WriteXmlSchema(XmlWriter writer);
        internal abstract void WriteXmlSchema(string fileName);
        internal abstract void WriteXmlSchema(Stream stream);
        internal abstract void WriteXmlSchema(TextWriter writer);

        internal abstract void Merge(UFDataTable table);

        internal abstract void Merge(UFDataTable table, bool preserveChanges, UFMissingSchemaAction missingSchemaAction);

        internal abstract void Merge(UFDataRow[] rows);

        internal abstract void Merge(UFDataRow[] rows, bool preserveChanges, UFMissingSchemaAction missingSchemaAction);

        internal abstract void Merge(UFDataSet dataSet);

        internal abstract void Merge(UFDataSet dataSet, bool preserveChanges);

        internal abstract void Merge(UFDataSet dataSet, bool preserveChanges, UFMissingSchemaAction missingSchemaAction);

        /// <summary>
        /// A null argument, or any object that is not an ADO.NET DataSet, returns null instead of
        /// throwing, so the adapter must be null-checked before use.
        /// </summary>
        internal static DataSetAdapter Instance(object innerDataSet)
        {
            if (innerDataSet is DataSet)
                return new MSDataSetAdapter(innerDataSet as DataSet);
            return null;
        }



        /// <summary>
        /// Internal event, so only code in this assembly can subscribe. Subclasses raise it through
        /// OnMergeFailed because a field-like event cannot be invoked directly from a derived
        /// class.
        /// </summary>
        internal event UFMergeFailedEventHandler MergeFailed;

        /// <summary>
        /// Invokes every subscribed handler with this adapter as sender; with no subscribers it
        /// does nothing.
        /// </summary>
        protected void OnMergeFailed(UFMergeFailedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            UFMergeFailedEventHandler handler = this.MergeFailed;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
