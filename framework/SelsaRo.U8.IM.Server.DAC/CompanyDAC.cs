/*
 * Reads the company archive from ex_company, either by a list of codes or as the default company
 * joined to its port. Each query runs through DACBase, which opens and closes a connection for the
 * call.
 */
using System.Collections.Specialized;
using System.Data;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.DAC.Interfaces;

namespace SelsaRo.U8.IM.Server.DAC
{
    /// <summary>The account's own company (the default importer) with its shipping port.</summary>
    public class CompanyDAC : DACBase, IArchiveDAC
    {
        public CompanyDAC(LoginService login) : base(login)
        {
        }

        public DataSet GetArchive(string code)
        {
            // Wrapping the single code in a one-item list lets both overloads share one query. A
            // null code binds as SQL NULL, which "in" never matches.
            return GetArchive(new StringCollection { code });
        }

        public DataSet GetArchive(StringCollection codes)
        {
            object[] args;
            // InList returns "(@p0,@p1)" for codes {"A","B"} and puts the values in args in the
            // same order. An empty list gives "in (null)", which returns an empty table.
            return Query("company", "select * from ex_company where code in " + InList(codes, out args), args);
        }

        public DataTable GetDefault()
        {
            // The left join keeps a default company that has no port, with its port columns null.
            // Every row flagged bdefault = 1 is returned.
            return Query("company",
                "select c.*, p.iportid, p.cportcode, p.cportname, p.cportenglish from ex_company c left join ex_port p on p.iportid = c.iportid where c.bdefault = 1").Tables[0];
        }
    }
}
