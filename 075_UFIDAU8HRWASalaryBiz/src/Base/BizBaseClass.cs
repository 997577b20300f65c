/*
 * Gives every salary business class a shared abstract base that is built from a Session and
 * exposed to COM with a dual interface.
 */
using System.Runtime.InteropServices;
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.WA.Biz;



namespace UFIDA.U8.HR.WA.SalaryBiz.Base
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class BizBaseClass : BizBase
    {
        public BizBaseClass(Session session)
			: base(session)
        {
           
        }
    }
}
