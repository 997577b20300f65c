/*
 * Defines a DataSet whose constructor adds one table, BgDatasCell, describing budget data cells:
 * item and target codes, three caliber key/value pairs, row and column positions, period fields
 * and several flags. The public constants hold the column names so callers can read and write rows
 * by name instead of by position.
 */
using System.Data;

namespace SELSARO.U8.Budget.BO.MakingData
{
    public class BudgetDataCell : DataSet
    {
        public const string TableName = "BgDatasCell";

        #region 字段
        public const string ItemCode_Field = "cItemCode";
        public const string TargetCode_Field = "cTargetCode";
        
        public const string CaliberKey1_Field = "cCaliberKey1";
        public const string CaliberCode1_Field = "cCaliberCode1";
        public const string CaliberKey2_Field = "cCaliberKey2";
        public const string CaliberCode2_Field = "cCaliberCode2";
        public const string CaliberKey3_Field = "cCaliberKey3";
        public const string CaliberCode3_Field = "cCaliberCode3";
        
        public const string fPeriod_Field = "fPeriod";

        public const string RowPos_Field = "iRowPos";
        public const string ColPos_Field = "iColPos";
        public const string FormCode_Field = "cFormCode";
        public const string Input_Field = "bInput";
        public const string Period_Field = "iPeriod";
        public const string PeriodType_Field = "iPeriodType";
        public const string Dynamic_Field = "bDynamic";
        public const string Const_Field = "bConst";
        public const string RefFormula_Field = "bRefFormula";
        public const string ReadOnly_Field = "bReadOnly";
        public const string Color_Field = "cColor";
        public const string Key_Field = "ckey";
        #endregion 字段

        public BudgetDataCell()
        {
            // The schema is built here, so every instance already holds the empty table and
            // callers can add rows without further setup.
            this.BuildDataTables();
        }

        private void BuildDataTables()
        {
            // Named with TableName, so callers can fetch the table as
            // Tables[BudgetDataCell.TableName].
            DataTable table = new DataTable(TableName);
            DataColumnCollection dcs = table.Columns;
            
            dcs.Add(FormCode_Field, typeof(string));
            dcs.Add(ItemCode_Field, typeof(string));
            dcs.Add(TargetCode_Field, typeof(string));
            dcs.Add(CaliberKey1_Field, typeof(string));
            dcs.Add(CaliberCode1_Field, typeof(string));
            dcs.Add(CaliberKey2_Field, typeof(string));
            dcs.Add(CaliberCode2_Field, typeof(string));
            dcs.Add(CaliberKey3_Field, typeof(string));
            dcs.Add(CaliberCode3_Field, typeof(string));
            dcs.Add(ColPos_Field, typeof(int));
            dcs.Add(RowPos_Field, typeof(int));
            // Period type and period are Int16 columns, so a value outside -32768 to 32767 is
            // rejected when assigned.
            dcs.Add(PeriodType_Field, typeof(short));
            dcs.Add(Period_Field, typeof(short));
            dcs.Add(Input_Field, typeof(bool));

            // fPeriod is a string column, unlike the numeric period fields, so any amount it holds
            // is stored as text.
            dcs.Add(fPeriod_Field, typeof(string));
            dcs.Add(Dynamic_Field, typeof(bool));
            dcs.Add(Const_Field, typeof(bool));
            dcs.Add(ReadOnly_Field, typeof(bool));
            dcs.Add(Color_Field, typeof(string));
            dcs.Add(Key_Field, typeof(string));
            // These defaults give rows made by NewRow empty strings instead of DBNull in the
            // caliber key and value columns, Input true, and Const and Dynamic false; ReadOnly,
            // Color and the other columns start as DBNull.
            dcs[CaliberKey1_Field].DefaultValue = "";
            dcs[CaliberKey2_Field].DefaultValue = "";
            dcs[CaliberKey3_Field].DefaultValue = "";

            dcs[CaliberCode1_Field].DefaultValue = "";
            dcs[CaliberCode2_Field].DefaultValue = "";
            dcs[CaliberCode3_Field].DefaultValue = "";
            
            dcs[Const_Field].DefaultValue = false;
            dcs[Input_Field].DefaultValue = true;
            dcs[Dynamic_Field].DefaultValue = false;

            this.Tables.Add(table);
        }
    }
}
