namespace SelsaRo.U8.IM.Framework.VoucherCode
{
    /// <summary>
    /// How a voucher type is numbered. The screens and business objects name the three settings in
    /// several spellings; each stands for one of: typed by hand (a repeated code is refused), numbered
    /// by rule but open to change (a repeated code is numbered again), numbered by rule only.
    /// </summary>
    public enum VoucherCodeSetUpEnum
    {
        EditMode = 0,
        Manual = EditMode,
        AllCanModify = EditMode,
        FillAnyWay = EditMode,
        不允许编辑 = EditMode,
        FullEditMode = 1,
        Automatic = FullEditMode,
        ClassIDCodeCanModify = FullEditMode,
        SysSeed = FullEditMode,
        允许编辑已有所选类型编码 = FullEditMode,
        AutoCreateMode = 2,
        Regular = AutoCreateMode,
        CodeClassNotSetAndCodeCanNotModify = AutoCreateMode,
        SelfSetUp = AutoCreateMode,
        总揽平行单据所有编码方式 = AutoCreateMode
    }
}
