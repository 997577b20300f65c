namespace SelsaRo.U8.IM.Common
{
    /// <summary>The object ids of the IM vouchers: order, arrival, fee invoice, fee uninvoice.</summary>
    public class ObjectGUID
    {
        public const string IM23 = "IM23";
        public const string IM25 = "IM25";
        public const string IM92 = "IM92";
        public const string IM93 = "IM93";
    }
}
