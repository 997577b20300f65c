/*
 * Adds the production order checks to the shared reference checker. Each check looks its key up in
 * a basic archive reference's singleton and hands whether an item was found to __Check. When no
 * item is found, __Check throws the reference-not-exist exception of the reference type with the
 * key, and when one is found the check returns with no effect. Keys of two parts are joined only
 * for the message.
 */
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.BE.Exceptions;

namespace SelsaRo.U8.WELNOREN.BR
{
    /// <summary>The references of the production orders: each must be in its archive.</summary>
    public sealed partial class BRReferenceBEChecker
    {
        /// <summary>
        /// The one-line checks of the class's files all end here, and it never returns a result,
        /// only throws.
        /// </summary>
        private static void __Check(bool valid, EnumBASRefType refType, object key)
        {
            if (!valid) throw BASRefExceptionFactory.CreateReferenceNotExistException(refType, key);
        }

        public static void PartCheck(int partId) { __Check(PartRef.Instance[partId] != null, EnumBASRefType.PartsBom, partId); }
        /// <summary>
        /// The part is found by its inventory code and free items together, yet the exception names
        /// only the inventory code.
        /// </summary>
        public static void PartCheck(string invCode, string[] freeItem) { __Check(PartRef.Instance.GetPartRefItem(invCode, freeItem) != null, EnumBASRefType.PartsBom, invCode); }
        public static void BomCheck(int bomId) { __Check(BomRef.Instance[bomId] != null, EnumBASRefType.Bom, bomId); }
        public static void PRoutingCheck(int routingId) { __Check(RoutingRef.Instance[routingId] != null, EnumBASRefType.Routing, routingId); }
        public static void SubPRoutingCheck(int routingId) { __Check(SubPRoutingRef.Instance[routingId] != null, EnumBASRefType.SubPRouting, routingId); }
        public static void DepartmentCheck(string deptCode) { __Check(DepartmentRef.Instance[deptCode] != null, EnumBASRefType.Department, deptCode); }
        public static void WarehouseCheck(string whCode) { __Check(WarehouseRef.Instance[whCode] != null, EnumBASRefType.Warehouse, whCode); }
        public static void ReasonCheck(string reasonCode) { __Check(ReasonRef.Instance[reasonCode] != null, EnumBASRefType.Reason, reasonCode); }
        public static void MoTypeCheck(string moTypeCode) { __Check(MoTypeRef.Instance[moTypeCode] != null, EnumBASRefType.MoType, moTypeCode); }
        public static void ATPRuleCheck(string atpCode) { __Check(ATPRuleRef.Instance[atpCode] != null, EnumBASRefType.ATPRule, atpCode); }
        /// <summary>
        /// The integer work center id is looked up in ProLineRef, while the code overload of the
        /// shop-floor checks looks in WorkCenterRef; both report the type WorkCenter.
        /// </summary>
        public static void WorkCenterCheck(int wcId) { __Check(ProLineRef.Instance[wcId] != null, EnumBASRefType.WorkCenter, wcId); }
        public static void SalesOrderCheck(int soDId) { __Check(SalesOrderRef.Instance[soDId] != null, EnumBASRefType.SalesOrder, soDId); }
        /// <summary>
        /// A sales order line is named by order code and line sequence, so code "SO1" with sequence
        /// 3 gives the key "SO1-3" in the message.
        /// </summary>
        public static void SalesOrderCheck(string soCode, int soSeq) { __Check(SalesOrderRef.Instance[soCode, soSeq] != null, EnumBASRefType.SalesOrder, soCode + "-" + soSeq); }
        public static void TrdSalesOrderCheck(int soDId) { __Check(TrdSalesOrderRef.Instance[soDId] != null, EnumBASRefType.TrdSalesOrder, soDId); }
        public static void TrdSalesOrderCheck(string soCode, int soSeq) { __Check(TrdSalesOrderRef.Instance[soCode, soSeq] != null, EnumBASRefType.TrdSalesOrder, soCode + "-" + soSeq); }
    }
}
