namespace SelsaRo.U8.IM.Common
{
    /// <summary>The name under which a screen's task result carries an error message.</summary>
    public class UFError
    {
        public const string TransferedErrName = "Error";
    }
}
