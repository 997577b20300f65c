// Stand-in for the U8InterfaceNet COM component: what its voucher classes share. The voucher
// services of the U8 platform (making, verifying and deleting stock and inspection vouchers, sales
// order write-back, document numbers) are not part of this program and are not rebuilt: each call
// checks its login and its XML input, then answers with the error text that the service is not
// available, so that the callers take their failure path.
using System;
using System.Xml;

namespace U8InterfaceNet
{
    internal partial class VoucherService
    {
        internal const string NotAvailable = "The U8 voucher service is not available here (U8InterfaceNet stand-in).";

        private string __userToken;
        private string __subId;

        /// <summary>A login needs a user token; the subsystem is kept with it.</summary>
        internal bool InitLogin(string userToken, string subId, ref string errText)
        {
            if (string.IsNullOrEmpty(userToken))
            {
                errText = "InitLogin: no user token.";
                return false;
            }
            __userToken = userToken;
            __subId = subId;
            errText = string.Empty;
            return true;
        }

        /// <summary>
        /// Null when the call may go on to the service: logged in and every XML text well formed;
        /// else the error text.
        /// </summary>
        internal string Check(string operation, params string[] xmlTexts)
        {
            if (__userToken == null)
            {
                return operation + ": InitLogin has not run.";
            }
            foreach (string xml in xmlTexts)
            {
                try
                {
                    new XmlDocument().LoadXml(xml);
                }
                catch (XmlException e)
                {
                    return operation + ": " + e.Message;
                }
            }
            return null;
        }

        /// <summary>The answer of a call that reached the service: the error text of the stand-in.</summary>
        internal string Call(string operation, params string[] xmlTexts)
        {
            return Check(operation, xmlTexts) ?? operation + " (" + __subId + "): " + NotAvailable;
        }
    }
}
