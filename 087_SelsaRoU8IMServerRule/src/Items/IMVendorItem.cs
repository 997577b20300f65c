/*
 * Vendor counterpart of the department and person items: a period-check item with code, name and
 * date. It also records where the value sits on the voucher: table name, field name, header flag,
 * row number and an error id.
 */
using System;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;

namespace SelsaRo.U8.IM.Server.Rule.Items
{
    public class IMVendorItem : ArchivePeriodCheckItem
    {
        private string _tablename;
        private string _errid;
        private string _fieldname;
        private bool _bheader;

        /// <summary>
        /// The date is written to the base class and the row number to the inherited _rowno field.
        /// Table name, error id, field name and header flag go through the properties below.
        /// </summary>
        public IMVendorItem(string code, string name, DateTime ddate, int rowno, string tablename, string errid, string fieldname, bool bheader)
            : base(code, name)
        {
            base.ddate = ddate;
            _rowno = rowno;
            TableName = tablename;
            ErrId = errid;
            FieldName = fieldname;
            bHeader = bheader;
        }
        /// <summary>
        /// TableName, ErrId and FieldName store whatever strings are passed, including null, with
        /// no checking.
        /// </summary>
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
