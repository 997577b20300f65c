/*
 * Fills the exchange rate and the bcal flag on the first header row when the currency name or
 * document date changes, and decides whether the rate cell is editable. Rate data comes from
 * IForeignCurrencyBF.GetExchDefault and is held in the ufds field, which GetExchRate refreshes and
 * GetIDec and GetBCal then read, so GetExchRate must run before those two. Currency details come
 * from GetForeignCurrency: the rate is editable only for an empty currency name or one whose
 * iotherused is -1. Missing dates fall back to the operator date from the login context.
 */
using System;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    public class ForeignCurrency :ICellEditState
    {
        const string _cexch_name = "cexch_name", _ddate = "ddate";
        const string _iotherused = "iotherused";
        const string _fexchrate = "fexchrate";
        const string _idec = "idec";
        const string _bcal="bcal";


        UFDataTable _header;
        CalledContext _context;
        IForeignCurrencyBF _ibf;
        /// <summary>
        /// Last rate data set fetched; GetIDec and GetBCal read it, so their results belong to the
        /// most recent GetExchRate call.
        /// </summary>
        UFDataSet ufds;

        private LoginService _login;
        /// <summary>
        /// Created on first use from the context, which happens only when a date is missing.
        /// </summary>
        LoginService login
        {
            get
            {
                if (_login == null)
                {
                    _login = new LoginService(_context);
                }
                return _login;
            }
        }
        string tempexchname = string.Empty;

        public ForeignCurrency(UFDataTable header, CalledContext context, IForeignCurrencyBF ibf)
        {
            _header = header;
            _context = context;
            _ibf = ibf;
            
        }
        public bool bcal
        {
            get
            {
                if (_header.PrimaryView[0][_bcal] == DBNull.Value)
                    return UFNull.BoolValue;

                return bool.Parse(_header.PrimaryView[0][_bcal].ToString());
            }
            set
            {
                // UFNull.BoolValue stands for an empty cell, so setting it writes DBNull; other
                // values are written even when unchanged.
                if (UFNull.BoolValue == value)
                {
                    _header.PrimaryView[0][_bcal] = DBNull.Value;
                }
                else
                {
                    _header.PrimaryView[0][_bcal] = value;
                }
            }
        }
        int idec
        {
            get
            {
                if (_header.PrimaryView[0][_idec] == DBNull.Value)
                    return UFNull.IntValue;

                return int.Parse(_header.PrimaryView[0][_idec].ToString());
            }
        }
        string cexch_name
        {
            get
            {
                // Returns the cell as text, so a DBNull currency reads as an empty string, which
                // GetExchRate and IsNat treat as no currency.
                return _header.PrimaryView[0][_cexch_name].ToString();
            }
            set
            {
                if (_header.PrimaryView[0][_cexch_name] is DBNull ||
                    _header.PrimaryView[0][_cexch_name].ToString() != value)
                {
                    _header.PrimaryView[0][_cexch_name] = value;
                }
            }
        }
        DateTime ddate
        {
            get
            {
                if (_header.PrimaryView[0][_ddate] == DBNull.Value)
                    return UFNull.DateValue;

                // Parses the cell's text form with DateTime.Parse, so the value goes through the
                // current culture's format.
                return DateTime.Parse(_header.PrimaryView[0][_ddate].ToString());
            }
            set
            {
                if (value == UFNull.DateValue)
                {
                    if (_header.PrimaryView[0][_ddate] != DBNull.Value)
                    {
                        _header.PrimaryView[0][_ddate] = DBNull.Value;
                    }
                }
                else if (_header.PrimaryView[0][_ddate] is DBNull ||
                    DateTime.Parse(_header.PrimaryView[0][_ddate].ToString()) != value)
                {
                    _header.PrimaryView[0][_ddate] = value;
                }
            }
        }
        decimal fexchrate
        {
            get
            {
                if (_header.PrimaryView[0][_fexchrate] == DBNull.Value)
                    return UFNull.DecimalValue;

                return Decimal.Parse(_header.PrimaryView[0][_fexchrate].ToString());
            }
            set
            {
                // An empty currency name gives UFNull.DecimalValue from GetExchRate, which this
                // setter turns into DBNull.
                if (value == UFNull.DecimalValue)
                {
                    if (_header.PrimaryView[0][_fexchrate] != DBNull.Value)
                    {
                        _header.PrimaryView[0][_fexchrate] = DBNull.Value;
                    }
                }
                else if (_header.PrimaryView[0][_fexchrate] is DBNull ||
                    decimal.Parse(_header.PrimaryView[0][_fexchrate].ToString()) != value)
                {
                    _header.PrimaryView[0][_fexchrate] = value;
                }
            }
        }
        /// <summary>
        /// 币种或日期发生改变,
        /// 会改变是否折本币和汇率
        /// </summary>
        public void CurrencyChanged(string columnname,object v)
        {
            // Only the currency name and date columns trigger a rate refresh.
            if (columnname == _cexch_name || columnname == _ddate)
                GetExch();
            

        }
        /// <summary>
        /// 获得汇率
        /// </summary>
        private void GetExch()
        {
            // GetExchRate refreshes ufds and GetBCal reads bcal from that same data, so bcal must
            // be set after the rate lookup.
            DateTime date = ddate;
            decimal rate = GetExchRate(cexch_name, date);
            bcal = GetBCal();
            fexchrate = rate;
            // The rate cell becomes required for an empty currency or one whose iotherused is -1,
            // and read-only otherwise.
            if (IsNat())
            {
                _header.PrimaryView[0].SetCellEditState(_fexchrate, CellEditState.Required);
            }
            else
            {
                _header.PrimaryView[0].SetCellEditState(_fexchrate, CellEditState.Readonly);
            }

        }

        public decimal GetExchRate(string cexch_Name, DateTime date)
        {
            decimal rate = 0;
            // A missing date is replaced by the operator date, parsed from
            // login.UserInfo.operDate.
            if (date == UFNull.DateValue)
            {
                date = DateTime.Parse(login.UserInfo.operDate);
            }
            if (cexch_Name == string.Empty)
                rate = UFNull.DecimalValue;
            else 
            {
                if(tempexchname != cexch_Name)
                    ufds = _ibf.GetExchDefault(cexch_Name, date);
            
                // With no rate row the rate defaults to 1; otherwise it is the nflat column of the
                // first row.
                if (ufds == null || ufds.Tables.Count <= 0 || ufds.Tables[0].Rows.Count <= 0)
                {
                    rate = 1;
                }
                else
                {
                    rate = decimal.Parse(ufds.Tables[0].Rows[0]["nflat"].ToString());
                }
                // Rounds to the currency's idec decimals, away from zero: nflat 6.83275 with idec
                // 4 gives 6.8328. With no rate row GetIDec returns 1, so the default rate 1 stays
                // 1.
                if (GetIDec() != UFNull.IntValue)
                    rate = decimal.Round(rate, GetIDec(), MidpointRounding.AwayFromZero);
            }
            return rate;
        }



        public int GetIDec()
        {
            // Returns 1 when no rate row is loaded; otherwise parses the idec column of the first
            // row.
            if (ufds == null || ufds.Tables.Count <= 0 || ufds.Tables[0].Rows.Count <= 0)
            {
                return 1;
            }
            else
            {
                return int.Parse(ufds.Tables[0].Rows[0][_idec].ToString());
            }
        }
        public  bool GetBCal()
        {
            // False when no rate row is loaded or its bcal cell is DBNull.
            if (ufds == null || ufds.Tables.Count <= 0 || ufds.Tables[0].Rows.Count <= 0)
            {
                return false;
            }
            else
            {
                if (ufds.Tables[0].Rows[0][_bcal] == DBNull.Value)
                    return false;
                return bool.Parse(ufds.Tables[0].Rows[0][_bcal].ToString());
            }
        }

        /// <summary>
        /// Same steps as the two-argument overload, including the refresh of ufds that GetIDec and
        /// GetBCal read afterwards.
        /// </summary>
        public decimal GetExchRate(string cexch_Name, DateTime date,int dec)
        {
            decimal rate=0;
            if (date == UFNull.DateValue)
            {
                date = DateTime.Parse(login.UserInfo.operDate);
            }
            if (cexch_Name == string.Empty)
                rate=UFNull.DecimalValue;
            else
            {
                if (tempexchname != cexch_Name)
                    ufds = _ibf.GetExchDefault(cexch_Name, date);

                if (ufds == null || ufds.Tables.Count <= 0 || ufds.Tables[0].Rows.Count <= 0)
                {
                    rate = 1;
                }
                else
                {
                    rate = decimal.Parse(ufds.Tables[0].Rows[0]["nflat"].ToString());
                }
                if (GetIDec() != UFNull.IntValue)
                    rate = decimal.Round(rate, GetIDec(), MidpointRounding.AwayFromZero);
            }
            return rate;
        }

        private bool IsNat()
        {
            // An empty name counts as editable at once without calling the service. The local ufds
            // hides the field, so this lookup does not replace the cached rate data.
            if (cexch_name == string.Empty) return true;
            UFDataSet ufds = _ibf.GetForeignCurrency("foreigncurrency", cexch_name);
            if (ufds == null)
                return false;
            if (ufds.Tables.Count <= 0 || ufds.Tables[0].Rows.Count <= 0)
                return false;
            if (ufds.Tables[0].Rows[0][_iotherused] == DBNull.Value)
                return false;
            if (int.Parse(ufds.Tables[0].Rows[0][_iotherused].ToString()) == -1)
                return true;
            return false;
        }
        /// <summary>
        /// 外部调用，确认是否为本位币
        /// </summary>
        /// <param name="exchName"></param>
        /// <returns></returns>
        public bool IsNat(string exchName)
        {
            // Same test as the private overload but without the empty-name shortcut, so an empty
            // name goes to the service; a missing row or a DBNull iotherused gives false.
            UFDataSet ufds = _ibf.GetForeignCurrency("foreigncurrency", exchName);
            if (ufds == null)
                return false;
            if (ufds.Tables.Count <= 0 || ufds.Tables[0].Rows.Count <= 0)
                return false;
            if (ufds.Tables[0].Rows[0][_iotherused] == DBNull.Value)
                return false;
            if (int.Parse(ufds.Tables[0].Rows[0][_iotherused].ToString()) == -1)
                return true;
            return false;
        }

        public void GetCellEditState(int row, string columnname, ref CellEditState state)
        {
            // Queries the service on each call, so the reported state follows the current currency
            // even before GetExch has run.
            if (columnname == _fexchrate)
            {
                if (IsNat())
                    state = CellEditState.Required;
                else
                    state = CellEditState.Readonly;
            }
        }
    }
}
