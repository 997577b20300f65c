// Stand-in for the UFBillComponent COM component's _clsBillComponent interface, through which the
// export business objects number their vouchers.
namespace UFBillComponent
{
    public partial interface _clsBillComponent
    {
        void InitBill(string connString, ref string voucherType);

        string GetBillFormat();

        string GetNumber(string format, bool saveAndValidate);
    }
}
