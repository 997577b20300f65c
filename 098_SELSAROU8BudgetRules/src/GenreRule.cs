/*
 * Saves budget genre tables through a GenreAccess built from the same account connection string
 * the constructor passes to the base class.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;
namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 预算类型规则 
    /// </summary>
    public class GenreRule : RulesBase
    {
        GenreAccess mGenreAccess;

        #region <构造函数>

        public GenreRule(string AccountSqlConnectionString)
            : base(AccountSqlConnectionString)
        {
            this.mGenreAccess = new GenreAccess(AccountSqlConnectionString);
        }

        #endregion

        /// <summary>
        /// Returns true for any table, so GenreUpdate always goes on to the save.
        /// </summary>
        public bool CheckCode(DataTable dt)
        {
            return true;
        }

        public bool GenreUpdate(DataTable dt)
        {
            if (this.CheckCode(dt))
            {	//按编码排序
                // Sorting by cGenreCode and including deleted rows means all changes, deletions
                // among them, reach GenreAccess ordered by code.
                System.Data.DataView dv = new DataView(dt, "", "cGenreCode", DataViewRowState.CurrentRows | DataViewRowState.Deleted);

                // Copy followed by Clear gives an empty table with the same schema to rebuild the
                // rows into.
                DataTable dtTemp = dt.Copy();
                dtTemp.Clear();

                // Each row is rebuilt in dtTemp with its state reproduced. Deleted rows are
                // imported, and other rows are loaded with their changes accepted unless they were
                // added, so added rows stay Added.
                foreach (DataRowView drvTemp in dv)
                {
                    if (drvTemp.Row.RowState == DataRowState.Deleted)
                    {
                        // ImportRow keeps the Deleted state, so the deletion is still carried to
                        // the update.
                        dtTemp.ImportRow(drvTemp.Row);
                        continue;
                    }

                    //load原表内容到临时表
                    DataRow drTemp = dtTemp.LoadDataRow(drvTemp.Row.ItemArray, drvTemp.Row.RowState != DataRowState.Added);

                    if (drvTemp.Row.RowState == DataRowState.Modified)
                    {
                        // The row was loaded as unchanged; editing it leaves it Modified rather than
                        // Added, so the update path treats it as an update, not an insert.
                        drTemp.BeginEdit();
                        drTemp.EndEdit();
                    }
                }

                return this.mGenreAccess.GenreUpdate(dtTemp);
            }
            else
                throw (new Exception("预算类型编码不正确！"));
        }

        public void ReceiveGenre(DataTable dt, SqlCommand sqlComm)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Every received row is marked with iSource 1 before it is saved through the
                // caller's SqlCommand, so the save uses that command's connection and transaction.
                dr["iSource"] = 1;
            }
            this.mGenreAccess.GenreUpdate(dt, sqlComm);
        }
    }
}
