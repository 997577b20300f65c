namespace SelsaRo.U8.IM.Client.Generate
{
    /// <summary>The values a refer form hands to the voucher it generates: the chosen source lines and the form's key.</summary>
    public class TaskNamePropertys
    {
        public const string SOURCEDATA = "SOURCEDATA";
        public const string MCKEY = "MCKEY";
    }
}
