using System;
using U8Login;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    // The part of StockCOWrapper the shipped part lacks: the VB login the stock service is initialised with.
    public partial class StockCOWrapper
    {
        /// <summary>The VB login of the caller's sign-in session, made on first use and shut down with the wrapper.</summary>
        private clsLogin vblogin
        {
            get
            {
                if (this._vblogin == null)
                {
                    clsLogin vbLogin = new clsLoginClass();
                    if (!vbLogin.ConstructLogin(this.login.Context.token))
                    {
                        throw new Exception(vbLogin.ShareString);
                    }
                    this._vblogin = vbLogin;
                }
                return this._vblogin;
            }
        }
    }
}
