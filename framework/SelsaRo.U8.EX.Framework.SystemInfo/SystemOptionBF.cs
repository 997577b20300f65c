using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.SystemInfo.BF.SystemOption
{
    using OptionRepManager = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager;

    /// <summary>
    /// The EX options of the account as the options window edits them: the AccInformation rows of
    /// cSysID EX (cName, cValue, cCaption) in the table SystemOptionHeader; saving writes the changed
    /// values, and the sessions read the options again.
    /// </summary>
    public class SystemOptionBF : IContextContainer
    {
        private Context _context;

        public Context context
        {
            get { return _context; }
            set { _context = value; }
        }

        private LoginService login
        {
            get { return new LoginService(_context == null ? null : _context.calledContext); }
        }

        public UFDataSet GetOption()
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(OptionRepManager.ConnectionString(login)))
            using (SqlDataAdapter adapter = new SqlDataAdapter("select cName, cValue, cCaption from AccInformation where cSysID = 'EX' order by cName", conn))
            {
                adapter.Fill(ds, "SystemOptionHeader");
            }
            return new UFDataSet(ds);
        }

        /// <summary>Writes the options whose values changed.</summary>
        public void SaveOption(UFDataSet options)
        {
            DataTable table = ((DataSet)options.InnerDataSet).Tables["SystemOptionHeader"];
            using (SqlConnection conn = new SqlConnection(OptionRepManager.ConnectionString(login)))
            {
                conn.Open();
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Modified)
                    {
                        continue;
                    }
                    SqlCommand cmd = new SqlCommand("update AccInformation set cValue = @p0 where cSysID = 'EX' and cName = @p1", conn);
                    cmd.Parameters.AddWithValue("@p0", row["cValue"]);
                    cmd.Parameters.AddWithValue("@p1", row["cName"]);
                    cmd.ExecuteNonQuery();
                }
            }
            table.AcceptChanges();
            OptionRepManager.SetDirty(_context.calledContext);
        }

        /// <summary>Turning the price change control on or off: every session reads the options again.</summary>
        public void bCanChangePriceChanged()
        {
            OptionRepManager.SetDirty(_context.calledContext);
        }

        /// <summary>The window closes; the facade keeps nothing between calls.</summary>
        public void Exit()
        {
        }
    }
}
