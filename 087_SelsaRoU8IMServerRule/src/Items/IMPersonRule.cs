/*
 * Checks whether the person codes on voucher items are in force on each item's date, in the same
 * way as the department rule but against the "person" archive. IMPersonItem adds the voucher
 * table, field, header flag, row number and error id to a period-check item.
 * PersonRule.ArchiveValidCheck stores the login and loads archive rows for the distinct codes in
 * batches of up to 50. It keeps those rows in Archive and sets CheckResult on each
 * ArchivePeriodCheckItem. PersonRule implements no interface here, so callers reach it by its own
 * type.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.IM.Server.DAC.Service;
using SelsaRo.U8.IM.Framework.LoginService;


namespace SelsaRo.U8.IM.Server.Rule.Items
{
    /// <summary>
    /// The constructor writes the date to the base class and the row number to the inherited _rowno
    /// field; the other four values go through their properties.
    /// </summary>
    public class IMPersonItem : ArchivePeriodCheckItem
    {
        private string _tablename;
        private string _errid;
        private string _fieldname;
        private bool _bheader;

        public IMPersonItem(string code, string name, DateTime ddate, int rowno, string tablename, string errid, string fieldname, bool bheader)
            : base(code, name)
        {
            base.ddate = ddate;
            _rowno = rowno;
            TableName = tablename;
            ErrId = errid;
            FieldName = fieldname;
            bHeader = bheader;
        }
        public string TableName
        {
            get
            {
                return this._tablename;
            }
            set
            {
                this._tablename = value;
            }
        }
        public string ErrId
        {
            get
            {
                return this._errid;
            }
            set
            {
                this._errid = value;
            }
        }
        public string FieldName
        {
            get
            {
                return this._fieldname;
            }
            set
            {
                this._fieldname = value;
            }
        }
        public bool bHeader
        {
            get
            {
                return this._bheader;
            }

            set
            {
                this._bheader = value;
            }
        }

    }
}

namespace SelsaRo.U8.IM.Server.Rule
{
    public class PersonRule 
    {
        /// <summary>
        /// Set by ArchiveValidCheck before GetArchive runs, because ServiceDAC builds a new service
        /// object from it for each batch.
        /// </summary>
        private LoginService m_login;
        private VoucherServiceDAC ServiceDAC
        {
            get { return DACFactory.CreateServiceDAC(m_login); }
        }

        public PersonRule() { }

        /// <summary>
        /// Rows from the last loaded batch set, read by InPeriodValidity. They stay in place until
        /// the next non-empty ArchiveValidCheck.
        /// </summary>
        private DataTable Archive;

        public void ArchiveValidCheck(LoginService login, ArchiveItemCollection items)
        {
            #region 得到时效性所需的所有数据

            // An empty collection leaves the login, Archive and all results unchanged.
            if (items.Count <= 0) return;
            m_login = login;
            this.Archive = GetArchive(items);

            #endregion
            ArchivePeriodCheckItem checkItem;
            // Items that are not ArchivePeriodCheckItem are skipped.
            foreach (object item in items)
            {
                checkItem = item as ArchivePeriodCheckItem;
                if (checkItem != null)
                {
                    checkItem.CheckResult = InPeriodValidity(checkItem);
                }
            }
        }

        /// <summary>
        /// Sends the distinct codes in groups of 50 as a quoted list and merges the results. With
        /// 75 codes, one batch of 50 goes out in the loop and the remaining 25 after it. With 50
        /// codes, i is reset to 0 and nothing extra is sent.
        /// </summary>
        public DataTable GetArchive(ArchiveItemCollection items)
        {
            DataSet ds = new DataSet();
            int i = 0;
            string Codes = "(";
            foreach (ArchivePeriodCheckItem item in items.GetDistinct())
            {
                i++;
                // Quotes are doubled and a null code becomes '', so the list stays one well-formed
                // literal per code.
                Codes += "'" + (item.Code ?? "").Replace("'", "''") + "',";
                if (i >= 50)
                {
                    Codes = Codes.TrimEnd(",".ToCharArray()) + ")";
                    ds.Merge(GetArchiveData(Codes));
                    Codes = "(";
                    i = 0;
                }
            }
            if ((i % 50) != 0)
            {
                Codes = Codes.TrimEnd(",".ToCharArray()) + ")";
                ds.Merge(GetArchiveData(Codes));
            }
            // The first table holds all merged batches. It exists only if at least one request was
            // made.
            return ds.Tables[0];
        }

        private DataSet GetArchiveData(String Codes)
        {
            // Requests person archive rows for the code list, with "1=1" as the filter argument.
            return ServiceDAC.GetArchivesData("person", "1=1", Codes);
        }

        public ArciveCheckResult InPeriodValidity(ArchiveItem item)
        {
            ArchivePeriodCheckItem checkedItem = (ArchivePeriodCheckItem)item;
            // Only the first row with a matching code is used for the date check.
            DataRow[] rows = Archive.Select("code = '" + (checkedItem.Code ?? "").Replace("'", "''") + "'");
            if (rows.Length == 0)
            {
                return ArciveCheckResult.UnExist;
            }
            // The start date is inclusive and the end date is exclusive. A null date leaves that
            // side open, and a code that is not found gives UnExist.
            if (((rows[0]["dedate"] != DBNull.Value) && (checkedItem.ddate >= DateTime.Parse(rows[0]["dedate"].ToString()))) ||
                    ((rows[0]["dsdate"] != DBNull.Value) && (checkedItem.ddate < DateTime.Parse(rows[0]["dsdate"].ToString()))))
            {
                return ArciveCheckResult.InvalidDate;
            }
            return ArciveCheckResult.Valid;
        }     
    }
}
