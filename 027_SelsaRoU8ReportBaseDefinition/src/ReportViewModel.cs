/*
 * Holds one view of a report. ConvertFromDataRow fills it from a row plus the owning report's id
 * and keeps the row, and Save, SaveAs and Delete pass the model to IBaseSerialize with the
 * caller's connection and transaction. Unlike the report model, these calls pass no system id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
    public class ReportViewModel
    {
        protected int _op;
        protected string _connectionString;
        protected Guid _guid;

        protected string _caption;
        protected decimal _ts;
        protected Guid _reportid;
        protected bool _bSystem;
        protected bool _bDefault;
        protected DataRow _datarow;

        public ReportViewModel()
        {
        }

        public ReportViewModel(string connstring)
        {
            _connectionString = connstring;
        }

        public void Save(SqlConnection conn, SqlTransaction tran)
        {
            IBaseSerialize.SaveReportView(this, conn, tran);
            // After saving, copies the current ts into the kept row so the row matches the model;
            // SaveAs and Delete leave the row untouched.
            if (_datarow != null)
                _datarow["ts"] = ts;
        }

        public void SaveAs(SqlConnection conn, SqlTransaction tran)
        {
            IBaseSerialize.SaveReportViewAs(this, conn, tran);
        }

        public void Delete(SqlConnection conn, SqlTransaction tran)
        {
            IBaseSerialize.DelReportView(this, conn, tran);
        }

        public void ConvertFromDataRow(DataRow dr, Guid reportid)
        {
            _datarow = dr;
            // A DBNull Guid is replaced by a freshly generated id instead of throwing, and a
            // DBNull ts becomes 0.
            _guid = dr["Guid"] == DBNull.Value ? Guid.NewGuid() : (Guid)dr["Guid"];
            _caption = dr["Caption"].ToString();
            _ts = dr["ts"] == DBNull.Value ? 0 : (decimal)dr["ts"];
            // The report id comes from the caller, not the row, so the row needs no report id
            // column.
            _reportid = reportid;
            _bSystem = dr["bSystem"] != DBNull.Value && Convert.ToBoolean(dr["bSystem"]);
            _bDefault = dr["bDefault"] != DBNull.Value && Convert.ToBoolean(dr["bDefault"]);
        }

        public int op
        {
            get { return _op; }
            set { _op = value; }
        }

        public bool bSystem
        {
            get { return _bSystem; }
            set { _bSystem = value; }
        }

        public bool bDefault
        {
            get { return _bDefault; }
            set { _bDefault = value; }
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public Guid Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set
            {
                // Caption allows 1 to 30 characters and reuses the report name's resource messages
                // for both failures; a 31-character caption throws NameTooLong.
                if (value.ToString().Length == 0)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                if (value.ToString().Length > 30)
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                _caption = value;
            }
        }

        public decimal ts
        {
            get { return _ts; }
            set
            {
                _ts = value;
                if (_datarow != null)
                    _datarow["ts"] = value;
            }
        }

        public Guid ReportID
        {
            get { return _reportid; }
            set { _reportid = value; }
        }
    }
}
