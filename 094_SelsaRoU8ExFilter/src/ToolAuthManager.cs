/*
 * Claims and frees a task by id through the login's TaskExec (flag 1 claims, 0 frees), passing
 * cIYear parsed as a short; the constructor also registers the login with IDataDictionary.
 */
using System;
using System.Text;
using U8Login;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.Filter
{
    public class ToolAuthManager
    {
        private string _authid;
        private clsLogin _login;
        public ToolAuthManager(object login, string authid)
        {
            this._login = login as clsLogin;
            this._authid = authid;
            IDataDictionary.setLogin(login);
        }
        public void ApplyAuth()
        {
            //占用
            if (!this._login.TaskExec(_authid, 1, short.Parse(this._login.cIYear)))
            {
                // A refused claim reaches callers only as this exception.
                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NoAuth"));
            }
        }
        public void FreeAuth()
        {
            //释放
            this._login.TaskExec(_authid, 0,short.Parse(this._login.cIYear));
        }
    }
}
