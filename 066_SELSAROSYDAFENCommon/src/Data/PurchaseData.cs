/*
 * Builds a one-table data container for purchase records keyed by an auto-incremented PurchaseID.
 * Several constant names differ from the column names they hold (Firm_ID is the cComCode column,
 * Capitalization is mCapitalization), so lookups must use the constants' values. Deserialized
 * instances get their table from the base class.
 */
using System;
using System.Data;
using System.Security.Permissions;

namespace SELSARO.SYDAFEN.Common.Data
{
	[Serializable]
    [System.ComponentModel.DesignerCategory("Code")]
    public class PurchaseData : DataBase
    {
        public const string Purchase_TABLE = "PurchaseInfo";

        public const string Firm_ID = "cComCode";
        public const string Purchase_ID = "PurchaseID";
        public const string Purchase_DATE = "PurchaseDate";
        public const string Capitalization = "mCapitalization";
        public const string Capital = "mCapital";
        public const string Surplus = "mSurplus";
        public const string Allot = "mAllot";
        public const string STATE = "State";
        public const string TimeStamp = "TimeStamp";

        public PurchaseData()
        {
            BuildPurchaseTable();
        }

        public PurchaseData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        private void BuildPurchaseTable()
        {
            DataTable temptable = new DataTable(Purchase_TABLE);
            DataColumnCollection col = temptable.Columns;
            DataColumn c;

            c = col.Add(Firm_ID, typeof(string));
            c = col.Add(Purchase_ID, typeof(int));
            c.AutoIncrement = true;
            // Making PurchaseID the primary key forbids null and duplicate values; with
            // AutoIncrement, a new row that leaves it unset gets the next counter value.
            temptable.PrimaryKey = new DataColumn[] { c };
            c = col.Add(Purchase_DATE, typeof(DateTime));
            // The four m-prefixed columns use double, unlike the decimal figure columns in the
            // investment and trade containers.
            c = col.Add(Capitalization, typeof(double));
            c = col.Add(Capital, typeof(double));
            c = col.Add(Surplus, typeof(double));
            c = col.Add(Allot, typeof(double));
            c = col.Add(STATE, typeof(bool));
            c = col.Add(TimeStamp, typeof(string));

            Tables.Add(temptable);
        }
    }
}
