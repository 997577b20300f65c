/*
 * Defines a serializable DataSet with one table named by BALANCE_TABLE, whose column names are
 * public constants so callers read and write cells by those strings. The parameterless constructor
 * builds the table. The serialization constructor only calls the base constructor, which restores
 * tables from the serialized data.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
    // 该 DataSet 是用来与往来对账相关数据交互的直接源

    /// <summary>
    /// Summary description for BalanceData.
    /// </summary>
    /// 
    [DesignerCategory("Code")]
    [Serializable]
    public class BalanceData : DataBase
    {
        /// <summary>
        /// Each constant's string is the column key, as in row[DEBTOR_MONEY]; changing a value
        /// renames the column and breaks lookups that use the old string.
        /// </summary>
        public const string BALANCE_TABLE = "Balance";
        public const string RELATION_NAME = "RelationName";
        public const string SELFFIRM_NAME = "SelfFirmName";
        public const string OTHERFIRM_NAME = "OtherFirmName";
        public const string SELFFIRM_CODE = "SelfFirmCode";
        public const string OTHERFIRM_CODE = "OtherFirmCode";
        public const string ITEM_NAME = "ItemName";
        public const string ITEM_CODE = "ItemCode";
        public const string DEBTOR_MONEY = "DebtorMoney";
        public const string LENDER_MONEY = "LenderMoney";
        public const string BALANCE_MONEY = "BalanceMoney";
        public const string DEBTOR_DATA = "DebtorData";
        public const string LENDER_DATA = "LenderData";

        /// <summary>
        /// 构造函数
        /// </summary>
        public BalanceData(
            SerializationInfo info, 
            StreamingContext context
            ) 
            : base(info, context)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BalanceData() 
        {     
            // Without this call a new instance has no tables, and Tables[BALANCE_TABLE] returns
            // null.
            BuildDataTables();
        }

        /// <summary>
        /// 创建程序集包含的表
        /// </summary>
        private void BuildDataTables()
        {
            DataTable dii = new DataTable(BALANCE_TABLE);
            DataColumnCollection columns = dii.Columns; 

            columns.Add(RELATION_NAME, typeof(String));

            columns.Add(SELFFIRM_NAME, typeof(String));
            columns.Add(OTHERFIRM_NAME, typeof(String));

            columns.Add(SELFFIRM_CODE, typeof(String));
            columns.Add(OTHERFIRM_CODE, typeof(String));

            columns.Add(ITEM_NAME, typeof(String));
            columns.Add(ITEM_CODE, typeof(String));

            // These three columns are Decimal, so a value that cannot convert to Decimal makes the
            // assignment throw. Nothing here computes BalanceMoney from the other two.
            columns.Add(DEBTOR_MONEY, typeof(Decimal));
            columns.Add(LENDER_MONEY, typeof(Decimal));
            columns.Add(BALANCE_MONEY, typeof(Decimal));

            // These columns are typed Decimal like the money columns above.
            columns.Add(DEBTOR_DATA, typeof(Decimal));
            columns.Add(LENDER_DATA, typeof(Decimal));

            // The table joins the DataSet only after all of its columns exist.
            Tables.Add(dii);
        }
    }
}
