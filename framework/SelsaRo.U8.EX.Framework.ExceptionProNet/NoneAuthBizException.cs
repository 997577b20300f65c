namespace SelsaRo.U8.EX.Framework.ExceptionProNet
{
    /// <summary>The user's data permissions do not let them read or change the voucher or record.</summary>
    public class NoneAuthBizException : UFBizException
    {
        public NoneAuthBizException(string resourceFile, string moduleName, string resourceId)
            : base(resourceFile, moduleName, resourceId)
        {
        }
    }
}
