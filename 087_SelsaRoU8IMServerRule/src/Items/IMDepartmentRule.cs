/*
 * Checks whether the department codes on voucher items are in force on each item's date.
 * IMDepartmentItem carries a code, name and date, plus where the value sits on the voucher: table,
 * field, header flag, row number and an error id. IMDepartmentRule.ArchiveValidCheck stores the
 * login and loads department archive rows for the distinct codes through the voucher service, in
 * batches of up to 50. It keeps those rows in the Archive table and then sets CheckResult on each
 * period-check item by matching its code. GetArchive must fill Archive before InPeriodValidity can
 * find anything.
 */
using System;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Server.Rule.Items;

using System.Data;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Server.DAC.Service;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.Rule.Items
{
    /// <summary>
    /// The constructor writes the date to the base class and the row number to the inherited _rowno
    /// field directly. The other four values go through their properties.
    /// </summary>
    public class IMDepartmentItem : ArchivePeriodCheckItem
    {
        private string _tablename;
        private string _errid;
        private string _fieldname;
        private bool _bheader;

        public IMDepartmentItem(string code, string name, DateTime ddate, int rowno, string tablename, string errid, string fieldname, bool bheader)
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
    public class IMDepartmentRule : IArchiveValidateCheck
    {
        /// <summary>
        /// Only ArchiveValidCheck assigns this. ServiceDAC builds its service object from it, so it
        /// must be set before GetArchive sends requests.
        /// </summary>
        LoginService login;

        /// <summary>
        /// Holds the rows loaded by the last GetArchive call through ArchiveValidCheck, and is read
        /// by InPeriodValidity. Each non-empty check replaces it.
        /// </summary>
        private DataTable Archive ;
        private VoucherServiceDAC ServiceDAC
        {
            get { return DACFactory.CreateServiceDAC(login); }
        }

        /// <summary>
        /// No login is taken here; ArchiveValidCheck supplies it on each call.
        /// </summary>
        public IMDepartmentRule() { }

        #region IArchiveValidateCheck 成员

        /// <summary>
        /// 判断时效性
        /// 和biz层一致，但是这个地方是使用服务来得到档案的数据
        /// </summary>
        /// <param name="login"></param>
        /// <param name="items"></param>
        public void ArchiveValidCheck(LoginService login, ArchiveItemCollection items)
        {
            #region 得到时效性所需的所有数据

            // An empty collection returns before the login is stored or any service call is made,
            // so every CheckResult keeps its old value.
            if (items.Count <= 0) return;
            this.login = login;

            this.Archive = GetArchive(items);

            #endregion
            ArchivePeriodCheckItem checkItem;
            // Items of other types are skipped and keep their CheckResult.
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
        /// Builds a list such as ('D01','D02') from the distinct codes and sends one request per 50
        /// codes, merging each result into one DataSet. With 120 codes, two batches of 50 go out
        /// inside the loop, i ends at 20, and the last 20 are sent after it. With exactly 100
        /// codes, i ends at 0 and no extra request is made.
        /// </summary>
        public DataTable GetArchive(ArchiveItemCollection items)
        {
            DataSet ds = new DataSet();
            int i = 0;
            string Codes = "(";
            foreach (ArchivePeriodCheckItem item in items.GetDistinct())
            {
                i++;
                // Single quotes are doubled so a code like O'B stays one literal, and a null code
                // is sent as ''.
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
            // Returns the first table of the merged set. That table exists only when at least one
            // batch was sent.
            return ds.Tables[0];
        }

        /// <summary>
        /// Looks up the item's code in Archive, with quotes doubled and null treated as empty, and
        /// checks only the first matching row. It returns UnExist if no row matches. It returns
        /// InvalidDate if the item date is on or after dedate or before dsdate. Otherwise it
        /// returns Valid. With dsdate D1 and dedate D2, a date equal to D1 passes and a date equal
        /// to D2 fails.
        /// </summary>
        public ArciveCheckResult InPeriodValidity(ArchiveItem item)
        {
            ArchivePeriodCheckItem checkedItem = (ArchivePeriodCheckItem)item;
            DataRow[] rows = Archive.Select("code = '" + (checkedItem.Code ?? "").Replace("'", "''") + "'");
            if (rows.Length == 0)
            {
                return ArciveCheckResult.UnExist;
            }
            // A DBNull bound is skipped, leaving that side open. The bound text is parsed with
            // DateTime.Parse, so it must be readable in the current culture's date format.
            if (((rows[0]["dedate"] != DBNull.Value) && (checkedItem.ddate >= DateTime.Parse(rows[0]["dedate"].ToString()))) ||
                    ((rows[0]["dsdate"] != DBNull.Value) && (checkedItem.ddate < DateTime.Parse(rows[0]["dsdate"].ToString()))))
            {
                return ArciveCheckResult.InvalidDate;
            }
            return ArciveCheckResult.Valid;
        }

        #endregion

        #region 服务调用

        /// <summary>
        /// Asks the voucher service for department rows matching the code list, with "1=1" as the
        /// filter argument.
        /// </summary>
        private DataSet GetArchiveData(String Codes)
        {
            return ServiceDAC.GetArchivesData("department", "1=1", Codes);
        }

        #endregion
    }
}
