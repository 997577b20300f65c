using System.Runtime.InteropServices;
using UFIDA.U8.HR.WA.Model;
using UFIDA.U8.HR.WA.Model.HRSysDict;
using UFIDA.U8.HR.WA.Model.EM;
using UFIDA.U8.HR.WA.Model.INFO;
using UFIDA.U8.HR.WA.Model.EF;
using UFIDA.U8.HR.WA.Model.HISTORY;
using UFIDA.U8.HR.WA.Model.ALERT;
using UFIDA.U8.HR.WA.Model.JOB;
using UFIDA.U8.HR.WA.Model.RP;
using UFIDA.U8.HR.WA.Model.SET;
using UFIDA.U8.HR.WA.Model.EXPR;
using UFIDA.U8.HR.WA.Biz.Constant;
using UFIDA.U8.HR.WA.Biz.Rules.RuleClass;
using UFIDA.U8.HR.WA.Biz.Rules.Repository;
using UFIDA.U8.HR.WA.Data;
using UFIDA.U8.HR.WA.Data.SqlStatement.Builer;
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
