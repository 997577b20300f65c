namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// How a filter condition joins the next one; NONE ends the list.
    /// </summary>
    public enum FilterRelationEnum
    {
        AND,
        OR,
        NONE
    }
}
