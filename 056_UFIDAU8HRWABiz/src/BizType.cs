/*
 * Declares the business type values this namespace uses, currently just SalaryDoc.
 */
namespace UFIDA.U8.HR.WA.Biz
{
    public enum BizType
    {
        SalaryDoc
    }

}
