/*
 * Creates salary business objects for the self-service platform from a login object. It resolves
 * the Session, sets the multilanguage locale from it, then picks the class by BizType.
 */
using System.Runtime.InteropServices;
using System.Collections;
using EVVOLIN.HR.PR.MultiLan;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using UFIDA.U8.HR.WA.Biz;

using UFIDA.U8.HR.WA.SalaryBiz.Base;
using UFIDA.U8.HR.WA.SalaryBiz.SalarySystem;


namespace UFIDA.U8.HR.WA.SalaryBiz
{
    /// <summary>
    /// 自助平台业务类管理类
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class WABizMgr
    {
        public BizBaseClass GetBizInstance(object login, BizType biztype)
        {

            BizBaseClass biz = null;
            Session session = Session.GetSession(login);
            MngMultiLan.SetLocalID(session.GetLocaleid());
            // Only SalaryDoc is mapped. Any other value returns null.
            switch (biztype)
            {
                case BizType.SalaryDoc:
                    biz = new SalaryDoc(session);
                    break;
            }
            return biz;
        }

        public ArrayList GetArr()
        {
            return new ArrayList();
        }
    }

    public enum BizType
    {
        SalaryDoc = 0,
    }
}
