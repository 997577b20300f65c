/*
 * Defines the columns of a two-table dataset for formulas and their items. Constructing it with no
 * arguments builds both tables empty, while deserialization goes through the base constructor
 * instead. Callers read and write rows through the public name constants. The item table repeats
 * the FormulaID column to tie each item row to a formula row, but no relation or key is declared,
 * so only the data itself keeps that link.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    [Serializable]
    [DesignerCategory("Code")]
    public class AuditFormulaData : DataBase
    {

        /// <summary>
        /// 审核公式表
        /// </summary>
        public const string AUDIT_FORMULA_TABLE = "HB_AuditFormula";
        public const string FORMULA_ID = "FormulaID";
        public const string FORMULA_NAME = "FormulaName";
        public const string SAMPLE_ID = "SampleID";
        public const string MSG_LAYER = "MsgLayer";
        public const string MSG_CONTENT = "MsgContent";
        public const string STAMP = "Stamp";

        /// <summary>
        /// 审核公式项目表
        /// </summary>
        public const string AUDIT_FORMULA_ITEM_TABLE = "HB_AuditFormulaItem";
        public const string ITEM_ID = "ItemID";
        public const string LBRACKETS = "Lbrackets";
        public const string LFORMULA = "Lformula";
        public const string SYMBOL = "Symbol";
        public const string RFORMULA = "Rformula";
        public const string RBRACKETS = "Rbrackets";
        public const string RELATION = "Relation";

        /// <summary>
        /// BuildDataTables is not called on this deserialization path, so any tables come from the
        /// base constructor; adding them again here would collide with tables of the same names.
        /// </summary>
        public AuditFormulaData(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        public AuditFormulaData()
        {
            this.BuildDataTables();
        }

        private void BuildDataTables()
        {
            // Stamp is Int64 while FormulaID and SampleID are Int32, so values put into rows must
            // convert to these types or the DataRow setter throws.
            DataTable dt_auditFormula = new DataTable(AUDIT_FORMULA_TABLE);
            DataColumnCollection dcoll_auditFormula = dt_auditFormula.Columns;
            dcoll_auditFormula.Add(FORMULA_ID, typeof(System.Int32));
            dcoll_auditFormula.Add(FORMULA_NAME, typeof(System.String));
            dcoll_auditFormula.Add(SAMPLE_ID, typeof(System.Int32));
            dcoll_auditFormula.Add(MSG_LAYER, typeof(System.String));
            dcoll_auditFormula.Add(MSG_CONTENT, typeof(System.String));
            dcoll_auditFormula.Add(STAMP, typeof(System.Int64));
            this.Tables.Add(dt_auditFormula);

            DataTable dt_auditFormulaItem = new DataTable(AUDIT_FORMULA_ITEM_TABLE);
            DataColumnCollection dcoll_auditFormulaItem = dt_auditFormulaItem.Columns;
            dcoll_auditFormulaItem.Add(ITEM_ID, typeof(System.Int32));
            dcoll_auditFormulaItem.Add(FORMULA_ID, typeof(System.Int32));
            dcoll_auditFormulaItem.Add(LBRACKETS, typeof(System.String));
            dcoll_auditFormulaItem.Add(LFORMULA, typeof(System.String));
            dcoll_auditFormulaItem.Add(SYMBOL, typeof(System.String));
            dcoll_auditFormulaItem.Add(RFORMULA, typeof(System.String));
            dcoll_auditFormulaItem.Add(RBRACKETS, typeof(System.String));
            dcoll_auditFormulaItem.Add(RELATION, typeof(System.String));
            this.Tables.Add(dt_auditFormulaItem);

        }
    }   
}
