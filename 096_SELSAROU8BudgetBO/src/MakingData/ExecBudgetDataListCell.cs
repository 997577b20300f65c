/*
 * Defines a DataSet whose one table, ExecListCell, holds budget execution list rows. A row has a
 * Guid ID, item and target codes, three caliber key/value pairs, a period type and period, a text
 * flag, an order number and twelve period value columns. The constants give the column names, and
 * the constructor builds the table.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.BO.MakingData
{
    public class ExecBudgetDataListCell : DataSet
    {
        public const string TableName = "ExecListCell";

        #region 字段

        public const string GUID_Field = "cFFDId";
        public const string ItemCode_Field = "cItemCode";
        public const string TargetCode_Field = "cTargetCode";
        public const string CaliberKey1_Field = "cCaliberKey1";
        public const string CaliberCode1_Field = "cCaliberCode1";
        public const string CaliberKey2_Field = "cCaliberKey2";
        public const string CaliberCode2_Field = "cCaliberCode2";
        public const string CaliberKey3_Field = "cCaliberKey3";
        public const string CaliberCode3_Field = "cCaliberCode3";
        
        public const string Period_Field = "iPeriod";
        public const string PeriodType_Field = "iPeriodType";
        public const string Order_Field = "iOrder";
        public const string IsText_Field = "bIsText";

        public const string fPeriod1_Field = "fPeriod1";
        public const string fPeriod2_Field = "fPeriod2";
        public const string fPeriod3_Field = "fPeriod3";
        public const string fPeriod4_Field = "fPeriod4";
        public const string fPeriod5_Field = "fPeriod5";
        public const string fPeriod6_Field = "fPeriod6";
        public const string fPeriod7_Field = "fPeriod7";
        public const string fPeriod8_Field = "fPeriod8";
        public const string fPeriod9_Field = "fPeriod9";
        public const string fPeriod10_Field = "fPeriod10";
        public const string fPeriod11_Field = "fPeriod11";
        public const string fPeriod12_Field = "fPeriod12";
        #endregion 字段

        public ExecBudgetDataListCell()
        {
            this.BuildDataTables();
        }

        private void BuildDataTables()
        {
            DataTable table = new DataTable(TableName);
            DataColumnCollection dcs = table.Columns;

            // The cFFDId column is typed Guid and has no default, so it stays DBNull until a Guid
            // is assigned.
            dcs.Add(GUID_Field, typeof(Guid));
            dcs.Add(ItemCode_Field, typeof(string));
            dcs.Add(TargetCode_Field, typeof(string));
            dcs.Add(CaliberKey1_Field, typeof(string));
            dcs.Add(CaliberCode1_Field, typeof(string));
            dcs.Add(CaliberKey2_Field, typeof(string));
            dcs.Add(CaliberCode2_Field, typeof(string));
            dcs.Add(CaliberKey3_Field, typeof(string));
            dcs.Add(CaliberCode3_Field, typeof(string));
            // Columns are added in a different order from the constant declarations, with
            // PeriodType before Period and IsText before Order, so code that uses ItemArray
            // positions must follow this order.
            dcs.Add(PeriodType_Field, typeof(short));
            dcs.Add(Period_Field, typeof(short));
            dcs.Add(IsText_Field, typeof(bool));
            dcs.Add(Order_Field, typeof(int));
            // fPeriod1 to fPeriod12 are string columns without defaults, so values are held as
            // text and unassigned cells are DBNull.
            dcs.Add(fPeriod1_Field, typeof(string));
            dcs.Add(fPeriod2_Field, typeof(string));
            dcs.Add(fPeriod3_Field, typeof(string));
            dcs.Add(fPeriod4_Field, typeof(string));
            dcs.Add(fPeriod5_Field, typeof(string));
            dcs.Add(fPeriod6_Field, typeof(string));
            dcs.Add(fPeriod7_Field, typeof(string));
            dcs.Add(fPeriod8_Field, typeof(string));
            dcs.Add(fPeriod9_Field, typeof(string));
            dcs.Add(fPeriod10_Field, typeof(string));
            dcs.Add(fPeriod11_Field, typeof(string));
            dcs.Add(fPeriod12_Field, typeof(string));

            // After this the DataSet holds the single table, which callers reach as
            // Tables[ExecBudgetDataListCell.TableName].
            this.Tables.Add(table);
        }
    }
}
