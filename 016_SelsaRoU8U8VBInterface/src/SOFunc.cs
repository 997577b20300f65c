/*
 * Wraps a clsSOFunc instance created when the field is initialized, and turns each failed call
 * into an Exception carrying the component's error text. The parameterless constructor leaves
 * login to a later InitLogin call. Dispose releases the object.
 */
using System;
using U8InterfaceNet;

namespace SelsaRo.U8.U8VBInterface {
	public class SOFunc : IDisposable {
	    private clsSOFunc oSoF = new clsSOFuncClass();

        public SOFunc() {
        }

        public SOFunc(string UserToken, string SubId)
        {
            InitLogin(UserToken, SubId);
        }

        public void InitLogin(string UserToken,string SubId) {
            string Err = string.Empty;

            bool result = oSoF.InitLogin(UserToken, SubId, ref Err);

            if (!result) {
                throw new Exception(Err);
            }
        }

        public void SOTOWriteBack(string cnStr, int SoDId, decimal Qty) {
            string Err = string.Empty;

            // This overload fixes SoType to 1 and MoDId to 0. The decimal quantity is converted to
            // double before it is passed on, so digits beyond double precision are rounded.
            bool result = oSoF.SOTOWriteBack(cnStr, SoDId, Convert.ToDouble(Qty), ref Err, 1, 0);

            if (!result) {
                throw new Exception(Err);
            }
        }

        public void SOTOWriteBack(string cnStr, int SoDId, decimal Qty, short SoType, int MoDId) {
            string Err = string.Empty;

            bool result = oSoF.SOTOWriteBack(cnStr, SoDId, Convert.ToDouble(Qty), ref Err, SoType, MoDId);

            if (!result) {
                throw new Exception(Err);
            }
        }

        #region IDisposable 成员

        public void Dispose() {

            if (oSoF != null) {
                // After the release, oSoF is null, so a repeat Dispose skips this block.
                if (System.Runtime.InteropServices.Marshal.IsComObject(oSoF)) System.Runtime.InteropServices.Marshal.FinalReleaseComObject(oSoF);
                oSoF = null;
            }
        }

        #endregion
    }
}
