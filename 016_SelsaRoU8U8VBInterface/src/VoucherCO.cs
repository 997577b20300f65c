/*
 * Wraps two components. The two-argument constructor creates and logs in clsVoucherCO, while
 * InitLogin lazily creates clsNotTrans, and only on instances built with the parameterless
 * constructor. Batch_InsertVouch serializes a DataSet to schema-less XML, loads the matching
 * VoucherCO option resource, and throws if the component reports an error.
 * Batch_VerifyMaterialVouchEx does nothing until InitLogin has created the clsNotTrans object.
 * Dispose releases whichever of the two objects exist.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using U8InterfaceNet;

namespace SelsaRo.U8.U8VBInterface {
	public class VoucherCO : IDisposable {
		public const string OPTRNASFORM = "工序转移单";

        private clsVoucherCO oVoucher;
        private clsNotTrans oNotTrans;

	    /// <summary>
	    /// True only for instances made by the parameterless constructor. InitLogin checks it
	    /// before doing anything.
	    /// </summary>
	    private bool NotTrans;

        public VoucherCO(string UserToken, string SubId) {
            string Err = "";
            oVoucher = new clsVoucherCOClass();
            oVoucher.InitLogin(UserToken, SubId, ref Err);
        }

        public VoucherCO() {
             NotTrans = true;
        }

        ~VoucherCO() {
            oVoucher = null;
            oNotTrans = null;
        }

        public void Batch_InsertVouch(string sType, DataSet rsHeadBody) {
            string sErr = "";
            string sMessage = "";

            // A null DataSet is skipped, with no call to the component and no exception.
            if (rsHeadBody != null) {

                using (StringWriter stringWriter = new StringWriter()) {

                    rsHeadBody.WriteXml(stringWriter, System.Data.XmlWriteMode.IgnoreSchema);

                    // For example, sType "A" reads
                    // SelsaRo.U8.U8VBInterface.VoucherCO_Option.A.xml.
                    string optionXml = OptionReader.ReadOption("VoucherCO",sType);

                    // The fourth argument is passed as an empty string. sMessage is filled by the
                    // component but not passed back to the caller.
                    oVoucher.Batch_InsertVouch(stringWriter.ToString(), optionXml, ref sErr, "", ref sMessage);

                    stringWriter.Close();
                }

                if (sErr != null && sErr.Length > 0) {
                    throw new Exception(sErr);
                }
            }
        }

        public bool InitLogin(string sUserToken, string sSubId) {

            if (!NotTrans) {
                return false;
            }

		    // An existing object is reused, so calling InitLogin again logs in on the same
		    // clsNotTrans object.
		    if (oNotTrans == null) {
		        oNotTrans = new clsNotTransClass();
            }

		    bool result = false;

		    string sErrInfo = string.Empty;

            result = oNotTrans.InitLogin(sUserToken, sSubId, ref sErrInfo);

            // Any error text throws, even when result is true. A false result with no error text
            // is returned as false.
            if (sErrInfo != null && sErrInfo.Length > 0) {
                throw new Exception(sErrInfo);
            }
		    
		    return result;

        }

        public void Batch_VerifyMaterialVouchEx(string sVouchType, string cCode) {

		    if ( oNotTrans == null) {
		        return ;
		    }
            string sErrInfo = string.Empty;
            oNotTrans.Batch_VerifyMaterialVouchEx(sVouchType, cCode, ref sErrInfo, false, true);

            if (sErrInfo != null && sErrInfo.Length > 0) {
                throw new Exception(sErrInfo);
                
            }

        }



        public bool UpdateMaterialOutCode(string sGuid, int id) {
            return oVoucher.UpdateMaterialOutCode(sGuid, id);
        }

        public bool Batch_DeleteVouch(string sVouchType, string sCode) {
            string sErr = "";
            // The error text is kept locally, so only the success flag reaches the caller.
            return oVoucher.Batch_deleteVouch(sVouchType, sCode, ref sErr);
        }

	    #region IDisposable 成员

	    public void Dispose() {

	        if (oVoucher != null) {
	            // Each field is released and nulled separately, so Dispose works when only one of
	            // the two objects was ever created.
	            if (Marshal.IsComObject(oVoucher)) Marshal.FinalReleaseComObject(oVoucher);
	            oVoucher = null;
	        }

	        if (oNotTrans != null) {
	            if (Marshal.IsComObject(oNotTrans)) Marshal.FinalReleaseComObject(oNotTrans);
	            oNotTrans = null;
	        }

	    }

	    #endregion
	}
}
