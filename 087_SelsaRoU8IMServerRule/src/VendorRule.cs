/*
 * Checks each period-check item's date against the validity window of the vendor row named by its
 * code. ArchiveValidCheck stores the login, loads every referenced vendor row once through
 * GetArchive into Archive, then sets CheckResult on each ArchivePeriodCheckItem. InPeriodValidity
 * only reads that cached table, so it depends on Archive having been filled first.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Service;

namespace SelsaRo.U8.IM.Server.Rule
{
    public class VendorRule
    {
        SelsaRo.U8.IM.Framework.LoginService.LoginService m_login;
        /// <summary>
        /// A new DAC is created from m_login on every access, so m_login must be set before any
        /// query.
        /// </summary>
        VoucherServiceDAC ServiceDAC
        {
            get
            {
                return DACFactory.CreateServiceDAC(m_login);
            }
        }

        DataTable Archive;

        public void ArchiveValidCheck(SelsaRo.U8.IM.Framework.LoginService.LoginService login, ArchiveItemCollection items)
        {
            if (items.Count <= 0)
                return;

            m_login = login;
            Archive = GetArchive(items);
            foreach (object item in items)
            {
                ArchivePeriodCheckItem cItem=item as ArchivePeriodCheckItem;
                if (cItem != null)
                {
                    cItem.CheckResult = this.InPeriodValidity(cItem);
                }
            }
        }
        public DataTable GetArchive(ArchiveItemCollection items)
        {
            DataSet ds = new DataSet();
            int count = 0;
            string codes = "(";
            // Distinct codes are quoted as N'...' with single quotes doubled and sent in batches
            // of 50. For example, 120 codes give queries of 50, 50 and, after the loop, 20, all
            // merged into one DataSet.
            foreach (ArchivePeriodCheckItem item in items.GetDistinct())
            {
                count++;
                codes=codes+"N'"+(item.Code ?? string.Empty).Replace("'", "''")+"',";
                if (count >= 50)
                {
                    codes = codes.TrimEnd(",".ToCharArray()) + ")";
                    ds.Merge(GetArchiveData(codes));
                    codes = "(";
                    count = 0;
                }
            }

            // When the total is an exact multiple of 50, count is 0 here and no extra query is
            // sent.
            if (count % 50 != 0)
            {
                codes = codes.TrimEnd(",".ToCharArray()) + ")";
                ds.Merge(GetArchiveData(codes));
            }

            return ds.Tables[0];
        }
        private DataSet GetArchiveData(string Codes)
        {
            return this.ServiceDAC.GetArchivesData("Vendor", "1=1", Codes);
        }

        public ArciveCheckResult InPeriodValidity(ArchiveItem item)
        {
            ArchivePeriodCheckItem cItem=(ArchivePeriodCheckItem)item;
            DataRow[] datarows = this.Archive.Select("code = '" + (cItem.Code ?? string.Empty).Replace("'", "''") + "'");
            if (datarows.Length == 0)
                return ArciveCheckResult.UnExist;
            // The window is half-open: a date equal to dedate is rejected, while one equal to
            // dsdate passes. A null bound is skipped, and only the first matching row is checked.
            if ((datarows[0]["dedate"] != System.DBNull.Value && cItem.ddate >= DateTime.Parse(datarows[0]["dedate"].ToString()))
                || (datarows[0]["dsdate"] != System.DBNull.Value && cItem.ddate < DateTime.Parse(datarows[0]["dsdate"].ToString())))
                return ArciveCheckResult.InvalidDate;
            return ArciveCheckResult.Valid;
        }
    }
}
