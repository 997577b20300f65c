// Stand-in for the budget control COM engine (U8BGControl.clsControlClass), which checks the vouchers of
// the controlled systems against the budget and keeps the over-budget ones for review. The engine is not
// installed here: the Init calls keep the account and user they are given; every call that needs the
// engine reports in ShareString (or by COMException where the caller expects an object) that it is missing,
// so the callers take their failure path.
using System.Runtime.InteropServices;

namespace U8BGControl
{
    public partial class clsControlClass
    {
        private const string NoEngine = "budget control engine is not installed on this machine";
        private string connectionString = "";
        private string userId = "";
        private string opDate = "";

        public string ShareString { get; private set; }

        public void Initialize(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Init(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void InitBudget(string budgetConnectionString)
        {
            connectionString = budgetConnectionString;
        }

        public void InitOverBudget(string userId, string opDate)
        {
            this.userId = userId;
            this.opDate = opDate;
        }

        public void InitUser(string userId)
        {
            this.userId = userId;
        }

        /// <summary>The over-budget vouchers of a system.</summary>
        public string GetVouchersXml(string sysId)
        {
            throw NotInstalled();
        }

        public clsVoucherClass GetVoucherByPKID(string pkid, string sysId)
        {
            throw NotInstalled();
        }

        public object GetCtrlObjects()
        {
            throw NotInstalled();
        }

        public bool DoOverAudit(string pkid, string auditXml, string sysId)
        {
            return Fail();
        }

        public bool DoOverUnAudit(string pkid, string sysId)
        {
            return Fail();
        }

        public bool DoOverCancel(string pkid, string auditXml, string sysId)
        {
            return Fail();
        }

        public bool CancelStartItem(string itemCode)
        {
            return Fail();
        }

        public bool CancelStartCtrlObject(string accountId, string sysId)
        {
            return Fail();
        }

        /// <summary>The fact data a draw request names; null when the engine cannot fetch it.</summary>
        public string GetFactData(string drawXml)
        {
            Fail();
            return null;
        }

        private bool Fail()
        {
            ShareString = NoEngine;
            return false;
        }

        private COMException NotInstalled()
        {
            ShareString = NoEngine;
            return new COMException(NoEngine, unchecked((int)0x80040154));
        }
    }
}
