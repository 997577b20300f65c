/*
 * Supplies a default import business type for a language. GetDefault always returns type number
 * 10, with a display name chosen by the language id given to the constructor. GetArchive returns
 * null for any code.
 */
using System;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.Rule
{
    public class IMBustypeRule:IGetDefault
    {
        private string langid;
        public IMBustypeRule(string langId)
        {
            // Lowering and trimming lets " EN-US " match the "en-us" branch below.
            langid = langId.ToLower().Trim();
        }

        #region IGetArchive

        public object GetArchive(string ccode)
        {
            return null;
        }

        #endregion

        #region IGetDefault

        public object GetDefault()
        {
            // Each language matches either its culture name or a numeric id, such as "en-us" or
            // "0". An unknown id, such as "fr-fr", falls to the last branch and gets the same name
            // as "zh-cn".
            if (langid == "en-us" || langid == "0")
                return new IMBusType(10, "Formal trade import");
            else if (langid == "zh-tw" || langid == "28")
                return new IMBusType(10, "一般貿易進口");
            else if (langid == "zh-cn" || langid == "30")
                return new IMBusType(10, "一般贸易进口");
            else
                return new IMBusType(10, "一般贸易进口");
        }

        #endregion
    }
    /// <summary>
    /// Holds a business type's number and display name in public, writable fields.
    /// </summary>
    public class IMBusType
    {
        public int iimbustype;
        public string cimbustype;
        public IMBusType(int iimbustype, string cimbustype)
        {
            this.iimbustype = iimbustype;
            this.cimbustype = cimbustype;
        }
    }
}
