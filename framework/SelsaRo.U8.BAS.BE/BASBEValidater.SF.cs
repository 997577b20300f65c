/*
 * Adds to the validater the checks for shop-floor references. As with the other checks, each one
 * is true exactly when the item passed is non-null.
 */
namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The reference items the shop-floor documents name.</summary>
    public sealed partial class BASBEValidater
    {
        public static bool IsValidWorkShift(WorkShiftRefItem item) { return item != null; }
        public static bool IsValidOperation(OperationRefItem item) { return item != null; }
        public static bool IsValidResouce(ResourceRefItem item) { return item != null; }
        public static bool IsValidMachine(MachineRefItem item) { return item != null; }
        public static bool IsValidEmployee(EmployeeRefItem item) { return item != null; }
        public static bool IsValidVendor(VendorRefItem item) { return item != null; }
        public static bool IsValidDepartment(DepartmentRefItem item) { return item != null; }
        public static bool IsValidReason(ReasonRefItem item) { return item != null; }
        public static bool IsValidCrule(CruleRefItem item) { return item != null; }
        /// <summary>
        /// These checks test presence only. An item that has since been cleared, removed or
        /// reloaded in its cache still passes; IsInvalidRefItem on the owning cache tells that
        /// case.
        /// </summary>
        public static bool IsValidUser(UserRefItem item) { return item != null; }
    }
}
