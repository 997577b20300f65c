namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>How a reference box matches what is typed (parameter ReferLikeMode); the default is a match anywhere in the text.</summary>
    public enum EnumReferLikeMode
    {
        RelationConis = 0,
    }
}
