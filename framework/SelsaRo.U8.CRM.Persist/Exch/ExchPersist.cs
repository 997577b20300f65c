using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.DO.Exch;

namespace SelsaRo.U8.CRM.Persist.Exch
{
    /// <summary>Currencies (foreigncurrency) and their rates (exch).</summary>
    public class ExchPersist : PersistBase
    {
        public ExchPersist(CalledContext context)
            : base(context)
        {
        }

        /// <summary>The currency of this name, the local currency (bcal) for an empty name; null when there is none.</summary>
        public CurrencyData LoadCurrency(string name)
        {
            DataTable rows = name == null || name.Length == 0
                ? Query("SELECT TOP 1 * FROM foreigncurrency WHERE bcal = 1")
                : Query("SELECT * FROM foreigncurrency WHERE cexch_name = @p0", name);
            return rows.Rows.Count == 0 ? null : (CurrencyData)EntityBroker.PopulateEntity(typeof(CurrencyData), rows.Rows[0]);
        }

        /// <summary>Whether rates are taken by month ("true") or by day ("false"); null when the CRM setting is not made.</summary>
        public string GetExchMode()
        {
            return GetAccSetting("CM", "bExchByMonth");
        }

        /// <summary>The rate of the currency by day (type 1, date yyyy.MM.dd) or by month (type 2, month number); null when there is none.</summary>
        public ExchDetailData LoadExch(string name, int type, string when)
        {
            DataTable rows = type == 2
                ? Query("SELECT cexch_name, itype, iperiod, cdate, nflat FROM exch WHERE cexch_name = @p0 AND itype = 2 AND iperiod = @p1", name, SelsaRo.U8.CRM.Common.Communal.ToInt(when, 0))
                : Query("SELECT cexch_name, itype, iperiod, cdate, nflat FROM exch WHERE cexch_name = @p0 AND itype = 1 AND cdate = @p1", name, when);
            return rows.Rows.Count == 0 ? null : (ExchDetailData)EntityBroker.PopulateEntity(typeof(ExchDetailData), rows.Rows[0]);
        }
    }
}
