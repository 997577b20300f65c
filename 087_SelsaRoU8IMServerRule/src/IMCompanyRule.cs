/*
 * Reads the default company through the company archive data-access object and copies the first
 * row into an IMCompanyItem. GetDefault gets a fresh object from DACFactory using the stored
 * login, asks it for the default table, and maps the row column by column. A column the table
 * lacks becomes an empty string, or -1 for the port id. Any failure, including an empty table, is
 * rethrown as one ApplicationException with the original exception inside it.
 */
using System;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Server.Rule.Items;
using System.Data;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Service;
using System.Xml.Serialization;

namespace SelsaRo.U8.IM.Server.Rule
{
    public class IMCompanyRule : IGetDefault
    {
        LoginService login;

        /// <summary>
        /// A new data-access object is built on each read. "company" is the one name for which
        /// DACFactory returns a non-null object.
        /// </summary>
        private IArchiveDAC CompanyDAC
        {
            get { return DACFactory.CreateArchiveDAC(login, "company"); }
        }

        public IMCompanyRule(LoginService login)
        {
            this.login = login;
        }

        #region IGetDefault 
        public object GetDefault()
        {
            try
            {
                DataTable dt = CompanyDAC.GetDefault();
                // The exception thrown here is caught by the catch below, so callers see "Get
                // Default Company Wrong!" with this message as the inner exception.
                if (dt.Rows.Count < 1)
                {
                    throw new ApplicationException("Can not find default company!");
                }
                // Only the first row is read; any further rows are ignored.
                IMCompanyItem imCompany = new IMCompanyItem();
                imCompany.code = dt.Columns.Contains("code") ? dt.Rows[0]["code"].ToString() : "";
                imCompany.name = dt.Columns.Contains("cunitname") ? dt.Rows[0]["cunitname"].ToString() : "";
                imCompany.enname = dt.Columns.Contains("cunitnameen") ? dt.Rows[0]["cunitnameen"].ToString() : "";
                imCompany.addr = dt.Columns.Contains("addr") ? dt.Rows[0]["addr"].ToString() : "";
                imCompany.enaddr1 = dt.Columns.Contains("cunitaddress1en") ? dt.Rows[0]["cunitaddress1en"].ToString() : "";
                imCompany.enaddr2 = dt.Columns.Contains("cunitaddress2en") ? dt.Rows[0]["cunitaddress2en"].ToString() : "";
                imCompany.enaddr3 = dt.Columns.Contains("cunitaddress3en") ? dt.Rows[0]["cunitaddress3en"].ToString() : "";
                imCompany.enaddr4 = dt.Columns.Contains("cunitaddress4en") ? dt.Rows[0]["cunitaddress4en"].ToString() : "";
                imCompany.unittel = dt.Columns.Contains("cunittel") ? dt.Rows[0]["cunittel"].ToString() : "";
                // The port id is converted only when the column exists and its text is not empty.
                // A DBNull value prints as empty text, so it also gives -1, while a value of 12
                // gives 12.
                imCompany.shipid = (dt.Columns.Contains("iportid") && dt.Rows[0]["iportid"].ToString() != "") ? Convert.ToInt32(dt.Rows[0]["iportid"]) : -1;
                imCompany.shipPortCode = dt.Columns.Contains("cportcode") ? dt.Rows[0]["cportcode"].ToString() : "";
                imCompany.shipPortName = dt.Columns.Contains("cportname") ? dt.Rows[0]["cportname"].ToString() : "";
                imCompany.shipPortEnName = dt.Columns.Contains("cportenglish") ? dt.Rows[0]["cportenglish"].ToString() : "";

                return imCompany;
            }
            catch (Exception ex)
            {
                // Wrapping keeps the original exception as InnerException, so its message and
                // stack survive.
                throw new ApplicationException("Get Default Company Wrong!", ex);
            }

        }
        #endregion
    }
}
