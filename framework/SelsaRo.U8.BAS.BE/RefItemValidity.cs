namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Whether a reference item a screen holds is there, asked of the item itself (null is not valid).</summary>
    public static class RefItemValidity
    {
        public static bool IsValidPart(this PartRefItem item) { return BASBEValidater.IsValidPart(item); }
        public static bool IsValidWorkCenter(this WorkCenterRefItem item) { return BASBEValidater.IsValidWorkCenter(item); }
        public static bool IsValidOperation(this OperationRefItem item) { return BASBEValidater.IsValidOperation(item); }
        public static bool IsValidVendor(this VendorRefItem item) { return BASBEValidater.IsValidVendor(item); }
        public static bool IsValidUser(this UserRefItem item) { return BASBEValidater.IsValidUser(item); }
    }
}
