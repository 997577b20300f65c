namespace SelsaRo.U8.EX.Framework.DataModel
{
    /// <summary>A voucher saved as a draft keeps the message of the check it failed.</summary>
    public partial class Consignment
    {
        public string cDraftMsg { get; set; }
    }

    public partial class Order
    {
        public string cDraftMsg { get; set; }
    }

    public partial class Packing
    {
        public string cDraftMsg { get; set; }
    }

    public partial class Stockup
    {
        public string cDraftMsg { get; set; }
    }

    public partial class Unconsignment
    {
        public string cDraftMsg { get; set; }
    }
}
