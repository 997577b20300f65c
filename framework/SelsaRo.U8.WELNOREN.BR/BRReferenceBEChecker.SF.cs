/*
 * Adds the shop-floor checks to the shared reference checker. Each looks an id or a code up in the
 * singleton of its reference and lets __Check throw the reference-not-exist exception of its type
 * when nothing is found. Several kinds are checked by either their id or their code.
 */
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>The references of the shop-floor documents: each must be in its archive.</summary>
    public sealed partial class BRReferenceBEChecker
    {
        /// <summary>
        /// Overloads the integer WorkCenterCheck of the production order checks, but looks a code
        /// up in WorkCenterRef instead of an id in ProLineRef.
        /// </summary>
        public static void WorkCenterCheck(string wcCode) { __Check(WorkCenterRef.Instance[wcCode] != null, EnumBASRefType.WorkCenter, wcCode); }
        /// <summary>
        /// WorkShift, Operation and QCheckProject each have an id and a code overload that look
        /// into the same reference singleton and report the same error type.
        /// </summary>
        public static void WorkShiftCheck(int workShiftId) { __Check(WorkShiftRef.Instance[workShiftId] != null, EnumBASRefType.WorkShift, workShiftId); }
        public static void WorkShiftCheck(string code) { __Check(WorkShiftRef.Instance[code] != null, EnumBASRefType.WorkShift, code); }
        public static void OperationCheck(int operationId) { __Check(OperationRef.Instance[operationId] != null, EnumBASRefType.Operation, operationId); }
        public static void OperationCheck(string opCode) { __Check(OperationRef.Instance[opCode] != null, EnumBASRefType.Operation, opCode); }
        public static void ResourceCheck(int resId) { __Check(ResourceRef.Instance[resId] != null, EnumBASRefType.Resource, resId); }
        public static void QCheckProjectCheck(int id) { __Check(QCheckProjectRef.Instance[id] != null, EnumBASRefType.QCheckProject, id); }
        public static void QCheckProjectCheck(string code) { __Check(QCheckProjectRef.Instance[code] != null, EnumBASRefType.QCheckProject, code); }
        public static void MetricUnitCheck(string unitCode) { __Check(MetricUnitRef.Instance[unitCode] != null, EnumBASRefType.MetricUnit, unitCode); }
        public static void VendorCheck(string venCode) { __Check(VendorRef.Instance[venCode] != null, EnumBASRefType.Vendor, venCode); }
        public static void CalendarCheck(int calendarId) { __Check(CalendarRef.Instance[calendarId] != null, EnumBASRefType.Calendar, calendarId); }
        public static void MachineCheck(string code) { __Check(MachineRef.Instance[code] != null, EnumBASRefType.Machine, code); }
        public static void EmployeeCheck(string code) { __Check(EmployeeRef.Instance[code] != null, EnumBASRefType.Employee, code); }
        /// <summary>
        /// Like the others, a null result from the lookup is the only failure; the found item
        /// itself is not checked further.
        /// </summary>
        public static void CruleCheck(string code) { __Check(CruleRef.Instance[code] != null, EnumBASRefType.Crule, code); }
    }
}
