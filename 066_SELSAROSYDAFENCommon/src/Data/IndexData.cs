/*
 * Defines a serializable DataSet that the parameterless constructor fills with four tables:
 * BasicIndex, ComplexIndex, CellContent and SampleAlias. The constants give both the table names
 * and their column names. SampleID is a column in both index tables, but no DataRelation or key
 * links any of the tables. The serialization constructor builds none of this and relies on the
 * base DataSet to restore tables.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>
    /// Summary description for IndexData.
    /// </summary>
    /// 
    [DesignerCategory("Code")]
    [Serializable]
    public class IndexData : DataBase
    {
        public const string BASICINDEX_TABLE = "BasicIndex";
        public const string BASICINDEXID = "BasicIndexID";
        /// <summary>
        /// SAMPLEID is used in both BasicIndex and ComplexIndex, so a change to its value renames
        /// the column in both tables.
        /// </summary>
        public const string SAMPLEID = "SampleID";
        public const string SHEETID = "SheetID";
        public const string BASICINDEXNAME = "BasicIndexName";
        public const string BASICINDEXCELLCOOR = "BasicIndexCellCoor";
        public const string BASICINDEXALIAS = "BasicIndexAlias";

        public const string COMPLEXINDEX_TABLE = "ComplexIndex";
        public const string COMPLEXINDEXID = "ComplexIndexID";
        public const string COMPLEXINDEXNAME = "ComplexIndexName";
        public const string COMPLEXINDEXCELLCOOR = "ComplexIndexCellCoor";
        public const string COMPLEXINDEXALIAS = "ComplexIndexAlias";
        public const string ISTOTAL = "IsTotal";

        public const string CELLCONTENT_TABLE = "CellContent";
        public const string CELLID = "CellID";
        public const string CONTENT = "Content";

        public const string SHEETATTRIB_TABLE = "SheetAttrib";
        /// <summary>
        /// SheetAttribID and SheetName are columns of the SampleAlias table built below.
        /// </summary>
        public const string SHEETATTRIBID = "SheetAttribID";
        public const string SHEETNAME = "SheetName";

        public const string SAMPLEALIAS_TABLE = "SampleAlias";
        public const string ALIASID = "AliasID";
        /// <summary>
        /// The constant is named ALIASNAME, but the column it creates is called "SName".
        /// </summary>
        public const string ALIASNAME = "SName";
        public const string CELLCOOR = "CellCoor";
        

        /// <summary>
        /// 构造函数
        /// </summary>
        public IndexData(
            SerializationInfo info,
            StreamingContext context
            )
            : base(info, context)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public IndexData()
        {
            // Every table exists only after this call; without it, lookups such as
            // Tables[BASICINDEX_TABLE] return null.
            BuildDataTables();
        }

        private void BuildDataTables()
        {

            DataTable BasicIndex = new DataTable(BASICINDEX_TABLE);
            DataColumnCollection columns = BasicIndex.Columns;

            // BasicIndex rows carry both SampleID and SheetID as Int32, while coordinates and
            // aliases are text.
            columns.Add(IndexData.BASICINDEXID, typeof(Int32));
            columns.Add(IndexData.SAMPLEID, typeof(Int32));
            columns.Add(IndexData.SHEETID, typeof(Int32));
            columns.Add(IndexData.BASICINDEXNAME, typeof(String));
            columns.Add(IndexData.BASICINDEXCELLCOOR, typeof(String));
            columns.Add(IndexData.BASICINDEXALIAS, typeof(String));
            Tables.Add(BasicIndex);

            DataTable ComplexIndex = new DataTable(COMPLEXINDEX_TABLE);
            // The local columns variable must be pointed at the new table before adding columns;
            // otherwise the following columns would go into BasicIndex.
            columns = ComplexIndex.Columns;

            columns.Add(IndexData.COMPLEXINDEXID, typeof(Int32));
            columns.Add(IndexData.SAMPLEID, typeof(Int32));
            columns.Add(IndexData.COMPLEXINDEXNAME, typeof(String));
            columns.Add(IndexData.COMPLEXINDEXCELLCOOR, typeof(String));
            columns.Add(IndexData.COMPLEXINDEXALIAS, typeof(String));
            // IsTotal is a String column, not Boolean, so callers compare text rather than true
            // and false.
            columns.Add(IndexData.ISTOTAL, typeof(String));
            Tables.Add(ComplexIndex);

            DataTable CellContent = new DataTable(CELLCONTENT_TABLE);
            // CellContent holds only an integer cell ID and its text content.
            columns = CellContent.Columns;

            columns.Add(IndexData.CELLID, typeof(Int32));
            columns.Add(IndexData.CONTENT, typeof(String));
            Tables.Add(CellContent);

            // The local variable is named DataDictionary, but the table it holds is registered as
            // SampleAlias.
            DataTable DataDictionary = new DataTable(SAMPLEALIAS_TABLE);
            columns = DataDictionary.Columns;

            columns.Add(IndexData.ALIASID, typeof(Int32));
            columns.Add(IndexData.ALIASNAME, typeof(String));
            columns.Add(IndexData.CELLCOOR, typeof(String));
            columns.Add(IndexData.SHEETATTRIBID, typeof(Int32));
            columns.Add(IndexData.SHEETNAME, typeof(String));
            // Added last, so Tables holds BasicIndex, ComplexIndex, CellContent and SampleAlias in
            // that order.
            Tables.Add(DataDictionary);
        }
    }
}
