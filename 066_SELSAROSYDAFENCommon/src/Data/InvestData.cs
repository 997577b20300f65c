/*
 * Builds a one-table data container for rows that pair a firm with another firm and carry share
 * and amount figures. The figure columns use decimal, so values are held exactly rather than as
 * binary floating point. Only the parameterless constructor creates the table; the serialization
 * constructor leaves it to the base class.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
    [Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class InvestData : DataBase
    {
        public const string INVEST_TABLE = "Invest";

        public const string SURFACE_ID = "SurfaceID";
        public const string SELFFIRM_CODE = "SelfFirmCode";
        public const string SELFFIRM_NAME = "SelfFirmName";
        public const string OTHERFIRM_CODE = "OtherFirmCode";
        public const string OTHERFIRM_NAME = "OtherFirmName";
        public const string INVEST_SHARE = "InvestShare";
        public const string INVEST_VALUE = "InvestValue";
        public const string INVEST_DEVALUE_ARRANGED = "InvestDevalueArranged";
        /// <summary>
        /// The column name text is InvestmentIncome, which differs from the constant's own name.
        /// </summary>
        public const string INVEST_INCOME = "InvestmentIncome";
        public const string ACCOUNTING_METHOD = "AccountingMethod";
        public const string TYPE_VALUE = "TypeValue";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        public InvestData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public InvestData()
        {
            BuildDataTables();
        }
        private void BuildDataTables()
        {
            DataTable tblInvest = new DataTable(INVEST_TABLE);
            DataColumnCollection tblInvestColumns = tblInvest.Columns;

            // Columns are added in a different order from the constants: OtherFirmCode is the
            // third column and SelfFirmName the fourth. Code that reads rows by position, such as
            // ItemArray indexes, depends on this order, not on the order of the declarations.
            tblInvestColumns.Add(SURFACE_ID, typeof(int));
            tblInvestColumns.Add(SELFFIRM_CODE, typeof(string));
            tblInvestColumns.Add(OTHERFIRM_CODE, typeof(string));
            tblInvestColumns.Add(SELFFIRM_NAME, typeof(string));
            tblInvestColumns.Add(OTHERFIRM_NAME, typeof(string));
            tblInvestColumns.Add(INVEST_SHARE, typeof(System.Decimal));
            tblInvestColumns.Add(INVEST_VALUE, typeof(System.Decimal));
            tblInvestColumns.Add(INVEST_DEVALUE_ARRANGED, typeof(System.Decimal));
            tblInvestColumns.Add(INVEST_INCOME, typeof(System.Decimal));
            tblInvestColumns.Add(ACCOUNTING_METHOD, typeof(string));
            tblInvestColumns.Add(TYPE_VALUE, typeof(string));

            Tables.Add(tblInvest);
        }
    }
}
