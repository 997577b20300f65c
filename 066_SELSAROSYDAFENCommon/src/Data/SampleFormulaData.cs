/*
 * Defines a serializable DataSet with one table named by SAMPLEFORMULA_TABLE. Each row holds a
 * formula's ID, owning attribute, type and content, plus display forms keyed by coordinate and by
 * alias. The parameterless constructor builds the schema; the serialization constructor leaves
 * restoration to the base DataSet.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// Summary description for SampleFormulaData.
	/// </summary>
	/// 
    [DesignerCategory("Code")]
    [Serializable]
    public class SampleFormulaData : DataBase
    {
        /// <summary>
        /// These string values are the literal table and column names, and callers index rows with
        /// these constants.
        /// </summary>
        public const string SAMPLEFORMULA_TABLE = "SampleFormula";
        public const string FORMULAID = "FormulaID";
        public const string SAMPLEATTRIBID = "SampleAttribID";
        /// <summary>
        /// FType is text; the table does not restrict which type strings are allowed.
        /// </summary>
        public const string FTYPE = "FType";
        public const string CONTENT = "Content";
        public const string USEFIRMID = "UseFirmID";
        // 计算公式显示
        public const string AIM_COOR = "AimCoor";
        public const string AIM_ALIAS = "AimAlias";
        /// <summary>
        /// The constant names and their values differ in word order: CONTENT_ALIAS is
        /// "AliasContent" and CONTENT_COOR is "CoorContent".
        /// </summary>
        public const string CONTENT_ALIAS = "AliasContent";
        public const string CONTENT_COOR = "CoorContent";

        public const string IS_TIMEORDIV = "IsTimeOrDiv";


        /// <summary>
        /// 构造函数
        /// </summary>
        public SampleFormulaData(
            SerializationInfo info,
            StreamingContext context
            )
            : base(info, context)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SampleFormulaData()
        {
            // Only new instances get the schema from this call.
            BuildDataTables();
        }

        private void BuildDataTables()
        {
            DataTable SampleFormula = new DataTable(SAMPLEFORMULA_TABLE);
            DataColumnCollection columns = SampleFormula.Columns;
            DataColumn column;

            // FormulaID, SampleAttribID and UseFirmID are Int32 columns, so non-integer values
            // throw on assignment.
            column = columns.Add(SampleFormulaData.FORMULAID, typeof(Int32));

            columns.Add(SampleFormulaData.SAMPLEATTRIBID, typeof(Int32));
            columns.Add(SampleFormulaData.FTYPE, typeof(String));
            columns.Add(SampleFormulaData.CONTENT, typeof(String));
            columns.Add(SampleFormulaData.USEFIRMID, typeof(Int32));
            // 计算公式显示
            columns.Add(SampleFormulaData.AIM_COOR, typeof(String));
            // Target alias and formula alias content are plain strings, and nothing ties them to
            // the coordinate columns.
            columns.Add(SampleFormulaData.AIM_ALIAS, typeof(String));
            columns.Add(SampleFormulaData.CONTENT_ALIAS, typeof(String));
            //添加 “原始公式内别名对应有单元格序列”
            columns.Add(SampleFormulaData.CONTENT_COOR, typeof(String));

            // 添加样表的时点数和时段数
            columns.Add(SampleFormulaData.IS_TIMEORDIV, typeof(String));

            // Added after all ten columns are defined.
            Tables.Add(SampleFormula);
        }
    }
}
