/*
 * Wraps a clsPuInspectCO instance that is logged in when the object is constructed. ProduceVoucher
 * serializes a DataSet to schema-less XML and loads the PuInspectCO option resource for sType
 * through OptionReader. It passes both to the component and turns the component's error or result
 * text into sMessage. Dispose releases the object with FinalReleaseComObject, while the finalizer
 * only drops the reference.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using U8InterfaceNet;

namespace SelsaRo.U8.U8VBInterface {
	public class PuInspectCO : IDisposable {
	    private clsPuInspectCO oPuInspect;
        
        public PuInspectCO(string UserToken, string SubId) {
            string Err = "";
            oPuInspect = new clsPuInspectCOClass();
            oPuInspect.InitLogin(UserToken, SubId, ref Err);
        }

       ~PuInspectCO() {
            oPuInspect = null;
       }

        public bool ProduceVoucher(string sType, DataSet rsHeadBody, ref string sMessage) {
            string sErr = string.Empty;
            string sResult = string.Empty;
            bool result = false;
            // sMessage is set to the empty result first, so a null rsHeadBody returns an empty
            // message.
            sMessage = sResult;
            if (rsHeadBody != null) {

                using (StringWriter stringWriter = new StringWriter()) {

                    rsHeadBody.WriteXml(stringWriter, System.Data.XmlWriteMode.IgnoreSchema);

                    // For example, sType "A" reads the embedded resource
                    // SelsaRo.U8.U8VBInterface.PuInspectCO_Option.A.xml.
                    string optionXml = OptionReader.ReadOption("PuInspectCO",sType);

                    result = oPuInspect.ProduceVoucher(stringWriter.ToString(), optionXml, ref sErr, ref sResult);

                    stringWriter.Close();

                }

                // Any non-empty error text replaces the result text. In that case sMessage carries
                // the error, while the return value is still the component's own flag.
                if (sErr != null && sErr.Length > 0) {

                    sResult = sErr;
                }
            }

            sMessage = sResult;

            return result;
        }

        public bool DelVoucherForPsc(int iSourceId) {
            string sError = string.Empty;

            // The error text stays local, so callers see only the returned flag.
            return oPuInspect.DelVoucherForPsc(iSourceId, ref sError);
        }

        #region IDisposable 成员

        public void Dispose() {

            if (oPuInspect != null) {
                // Releases the object only when it is a COM object. Nulling the field afterward
                // makes a second Dispose call do nothing.
                if (System.Runtime.InteropServices.Marshal.IsComObject(oPuInspect)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(oPuInspect);
                oPuInspect = null;
            }
        }

        #endregion
    }
}
