// Stand-in for the fact-data component of the budget control COM engine (U8BGControl.clsFactDatasClass),
// which shows the source bills and vouchers behind an executed amount. The engine is not installed here:
// the calls fail the way an unregistered COM server does.
using System.Runtime.InteropServices;

namespace U8BGControl
{
    public partial class clsFactDatasClass
    {
        private const string NoEngine = "budget control engine is not installed on this machine";

        public string ShowFactBillDetail(string sourceSystem, string tableName)
        {
            throw new COMException(NoEngine, unchecked((int)0x80040154));
        }

        public string ShowFactVoucherHtml(string sysId, string paramXml)
        {
            throw new COMException(NoEngine, unchecked((int)0x80040154));
        }
    }
}
