namespace SelsaRo.U8.CRM.DataAccess
{
    /// <summary>What the operator does with a record: 1 a new one, 2 an opened one changed, 3 one deleted.</summary>
    public sealed class EnumBizOperType
    {
        public const int Insert = 1;
        public const int Modify = 2;
        public const int Del = 3;

        private EnumBizOperType()
        {
        }
    }
}
