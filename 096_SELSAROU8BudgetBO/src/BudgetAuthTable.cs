/*
 * Keeps rows read from a SqlDataReader in memory and offers a simple equality filter and a
 * distinct over chosen columns. GetBudgetAuthData copies every column of every record into a new
 * BudgetAuthRow, keyed by column name, and then closes the reader. Select and Distinct each build
 * a new BudgetAuthTable and leave this table's list as it was. Select returns null rather than an
 * empty table when no row matches.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// BudgetAuthTable 的摘要说明。
	/// </summary>
	public class BudgetAuthTable:IBudgetAuthDataTable
	{
		private List<IBudgetAuthDataRow> rows;
		public BudgetAuthTable()
		{
			rows = new List<IBudgetAuthDataRow>();
	    }

        public List<IBudgetAuthDataRow> Rows {
            get { return rows; }
        }
	    #region IBudgetAuthDataTable 成员

        public IBudgetAuthDataTable Select(string expression) {
            BudgetAuthTable temptable = new BudgetAuthTable();

            // The word boundaries split "a=1 AND b=2" into "a=1 " and " b=2" but leave a name such
            // as "brand" in one piece.
            string[] strs = Regex.Split(expression, @"\band\b", RegexOptions.IgnoreCase);
            foreach (BudgetAuthRow row in this.rows) {
                bool flag = true;
                foreach (string s in strs) {
                    // A "1=1" part is a placeholder that passes every row, so it is skipped.
                    if (s.Trim() != "1=1") {
                        // The text before '=' is the column name and the text after it is the
                        // expected value. Quotes are kept, so "code='01'" only matches a value
                        // whose text is '01' with the quotes.
                        string[] substrs = s.Split('=');
                       

                        // When the row gives null for the column, that condition is ignored and
                        // cannot exclude the row.
                        if (row[substrs[0].Trim()] != null) {
                            if (row[substrs[0].Trim()].ToString().Trim() != substrs[1].ToString().Trim()){
                                flag = false;
                                break;
                            }
                        }
                    }
                }
                if(flag){temptable.rows.Add(row);}
            }
            // Callers must check for null here, not for an empty table.
            return temptable.rows.Count > 0 ? temptable : null;
        }

        public IBudgetAuthDataTable Distinct(params string[] columns) {
            BudgetAuthTable restable = new BudgetAuthTable();
            // The result holds its own list of the same rows, so removals leave this table whole.
            restable.Rows.AddRange(this.rows);
            // Each row's key joins the chosen column values, each followed by a comma. For
            // example, values 1 and x give "1,x,".
            for (int i = 0; i < restable.Rows.Count; i++) {
                string keystr = "";
                BudgetAuthRow row = (BudgetAuthRow)restable.Rows[i];
                foreach (string colkey in columns) {
                    keystr += row[colkey].ToString() + ",";
                }
                // The last row has no later rows to compare against.
                if (i != restable.Rows.Count - 1)
                    this.distincttable(restable, keystr, i, columns);
            }
            return restable;
        }

        /// <summary>
        /// Scans the rows after index and removes each one whose key equals keystr, which keeps the
        /// earliest occurrence. After a removal, i steps back so that the row shifted into the
        /// freed slot is checked too.
        /// </summary>
        private void distincttable(BudgetAuthTable table, string keystr, int index, params string[] columns) {
            for (int i = index + 1; i < table.Rows.Count; i++) {
                string tmpstr = "";
                BudgetAuthRow row = (BudgetAuthRow)table.Rows[i];
                foreach (string colkey in columns) {
                    tmpstr += row[colkey].ToString() + ",";
                }
                if (tmpstr.Trim().Equals(keystr)) {
                    table.Rows.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// The rows carry whatever columns the query returned. The reader is closed only after all
        /// records have been read.
        /// </summary>
        public static BudgetAuthTable GetBudgetAuthData(SqlDataReader Reader) {
            BudgetAuthTable table = new BudgetAuthTable();
            try {
                int FieldCount = Reader.FieldCount;
                while (Reader.Read()) {
                    BudgetAuthRow row = new BudgetAuthRow();
                    for (int i = 0; i < FieldCount; i++) {
                        string colName = Reader.GetName(i);
                        row[colName] = Reader[i];
                    }
                    table.Rows.Add(row);
                }
                Reader.Close();
                return table;
            } catch (Exception ex) {
                throw ex;
            }
        }
	    #endregion
	}
}
