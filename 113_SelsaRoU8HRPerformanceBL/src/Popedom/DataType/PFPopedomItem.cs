namespace SelsaRo.U8.HR.Performance.BL.Popedom.DataType
{
    /// <summary>
    /// Items of the permission matrix a caller asks about by number (the function index of
    /// PopedomToken.GetPopedomInfo). PFTable is the appraisal table read through its
    /// AppraiseAccessLevel.Read column.
    /// </summary>
    public enum PFPopedomItem
    {
        PFTable = AppraiseAccessLevel.Read
    }
}
