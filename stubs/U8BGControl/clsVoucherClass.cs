// Stand-in for a voucher held by the budget control COM engine (U8BGControl); the engine is not installed
// here, so no voucher is ever handed out (see clsControlClass).
namespace U8BGControl
{
    public partial class clsVoucherClass
    {
        public string GetOverBudgetDetailsXml()
        {
            return "";
        }
    }
}
