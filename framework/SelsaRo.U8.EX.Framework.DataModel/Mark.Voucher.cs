namespace SelsaRo.U8.EX.Framework.DataModel
{
    public partial class FaceMark
    {
        /// <summary>The id of the voucher the marks belong to; new marks take it.</summary>
        public int ID { get; set; } = UFNull.IntValue;
    }

    public partial class SideMark
    {
        /// <summary>The id of the voucher the marks belong to; new marks take it.</summary>
        public int ID { get; set; } = UFNull.IntValue;
    }
}
