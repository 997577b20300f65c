// Stand-in for the UFBillComponent COM component: GetNumber is the component's numbering call as the
// export business objects make it, the same as GetNumberWithOutMTS.
namespace UFBillComponent
{
    public partial class clsBillComponentClass : _clsBillComponent
    {
        public string GetNumber(string format, bool saveAndValidate)
        {
            return GetNumberWithOutMTS(format, saveAndValidate);
        }
    }
}
