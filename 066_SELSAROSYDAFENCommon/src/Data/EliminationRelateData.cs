/*
 * Defines a serializable DataSet with one table named by ELIMINATIONRELATE_TABLE. Each row pairs a
 * debtor item with a lender item by code and name, alongside an ID, a deal text, an include flag,
 * a child ID and state fields. The parameterless constructor builds the schema; the serialization
 * constructor defers to the base DataSet.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    /// <summary>
    /// Summary description for EliminationRelateData.
    /// </summary>
    /// 
    [DesignerCategory("Code")]
    [Serializable]
    public class EliminationRelateData : DataBase
    {
        /// <summary>
        /// Callers must use these constants as column keys; the table name and column names are the
        /// literal strings shown.
        /// </summary>
        public const string ELIMINATIONRELATE_TABLE = "EliminationRelate";
        public const string ELIMINATIONRELATE_ID = "EliminationRelateID";
        public const string ELIMINATIONRELATE_NAME = "EliminationRelateName";
        public const string DEBTORITEM_CODE = "DebtorItemCode";
        public const string LENDERITEM_CODE = "LenderItemCode";
        public const string DEBTORITEM_NAME = "DebtorItemName";
        public const string LENDERITEM_NAME = "LenderItemName";
        /// <summary>
        /// BANLANCE_DEAL keeps that spelling in both the constant and the column name
        /// "BanlanceDeal", so lookups must match it exactly.
        /// </summary>
        public const string BANLANCE_DEAL = "BanlanceDeal";
        public const string ISINCLUDE = "IsInclude";
        public const string CHILDID = "ChildID";
        public const string STATE = "State";
        public const string STATE_NAME = "StateName";
        public const string TIMESTAMP = "TimeStamp";


        /// <summary>
        /// 构造函数
        /// </summary>
        public EliminationRelateData(
            SerializationInfo info,
            StreamingContext context
            )
            : base(info, context)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EliminationRelateData()
        {
            // Skipped by the serialization constructor, so the schema is only built here for new
            // instances.
            BuildDataTables();
        }

        /// <summary>
        /// 创建程序集包含的表
        /// </summary>
        private void BuildDataTables()
        {
            DataTable Eliminateion = new DataTable(ELIMINATIONRELATE_TABLE);
            DataColumnCollection columns = Eliminateion.Columns;
            DataColumn column;



            // The ID and ChildID columns are Int32. No primary key or DataRelation is set, so
            // duplicate IDs are accepted.
            column = columns.Add(EliminationRelateData.ELIMINATIONRELATE_ID, typeof(Int32));
            columns.Add(EliminationRelateData.ELIMINATIONRELATE_NAME, typeof(String));

            columns.Add(EliminationRelateData.DEBTORITEM_CODE, typeof(String));
            columns.Add(EliminationRelateData.LENDERITEM_CODE, typeof(String));
            columns.Add(EliminationRelateData.DEBTORITEM_NAME, typeof(String));
            columns.Add(EliminationRelateData.LENDERITEM_NAME, typeof(String));

            columns.Add(EliminationRelateData.BANLANCE_DEAL, typeof(String));
            // IsInclude is Boolean and starts as DBNull in new rows until it is assigned.
            columns.Add(EliminationRelateData.ISINCLUDE, typeof(Boolean));
            columns.Add(EliminationRelateData.CHILDID, typeof(Int32));

            // State and StateName are separate text columns, and nothing here keeps the name in
            // step with the state.
            columns.Add(EliminationRelateData.STATE, typeof(String));
            columns.Add(EliminationRelateData.STATE_NAME, typeof(String));
            // TimeStamp is stored as String, not DateTime, so no date conversion happens on
            // assignment.
            columns.Add(EliminationRelateData.TIMESTAMP, typeof(String));

            // The table is added only after all twelve columns are defined.
            Tables.Add(Eliminateion);
        }
    }
}
