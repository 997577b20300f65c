/*
 * Archive lookups on the DACBas from __NewDAC. Data sets come from Retrieve, which takes two names
 * and @-named values, or from RetrieveIn for an id list. Ids come from GetInt. Each Is...Exist
 * check reuses the matching load and tests its first table. LoadMachineByCode chains two calls: it
 * gets the id by code, then loads by that id.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;

namespace SelsaRo.U8.BAS.BO
{
    /// <summary>
    /// The archives the manufacturing documents refer to (SQLCBas): BOMs, routings, departments,
    /// employees, vendors, warehouses, users, machines, inspection projects, rejects, sales orders,
    /// export orders, ECN application lines, free items, voucher templates and the database date.
    /// A lookup gives its data set empty when there is no such archive; an id, 0.
    /// </summary>
    public partial class BOBas
    {
        /// <summary>
        /// Reads Tables[0], so the data set must have at least one table. It returns true when that
        /// first table has one row or more, as for a code that matches.
        /// </summary>
        private static bool __Any(DataSet ds)
        {
            return ds.Tables[0].Rows.Count > 0;
        }

        public BomDs LoadAllCommonBomInfo()
        {
            return __NewDAC().RetrieveCommonBoms();
        }

        public BomDs LoadBomById(int bomId)
        {
            return __NewDAC().Retrieve<BomDs>("Bom", "Bom", "@BomId", bomId);
        }

        public BomDs LoadBomByMoId(int moId)
        {
            // LoadBomById runs the Bom query with @BomId; this method fills the same BomDs type
            // from the RetrieveBomByMoId query instead.
            return __NewDAC().Retrieve<BomDs>("Bom", "RetrieveBomByMoId", "@MoId", moId);
        }

        public BomDs LoadBomByBomIds(int[] bomIds)
        {
            // RetrieveIn takes the whole array under the name BomIds, written without the @ that
            // the single-value parameters carry.
            return __NewDAC().RetrieveIn<BomDs>("Bom", "RetrieveBomByIds", "BomIds", bomIds);
        }

        public RoutingDs LoadRoutingById(int pRoutingId)
        {
            return __NewDAC().Retrieve<RoutingDs>("Routing", "Routing", "@PRoutingId", pRoutingId);
        }

        public RoutingDs LoadRoutingByMoId(int moId)
        {
            return __NewDAC().Retrieve<RoutingDs>("Routing", "RetrieveRoutingByMoId", "@MoId", moId);
        }

        public RoutingDs LoadRoutingByRoutingIds(int[] routingIds)
        {
            return __NewDAC().RetrieveIn<RoutingDs>("Routing", "RetrieveRoutingByIds", "RoutingIds", routingIds);
        }

        /// <summary>The database server's date (without the time).</summary>
        public DateTime GetDataBaseDate()
        {
            // Convert.ToDateTime gives DateTime.MinValue for a null value and throws for DBNull or
            // for a string that is not a date.
            return Convert.ToDateTime(__NewDAC().GetValue("GetDataBaseDate"));
        }

        public DateTime GetDataBaseDateTime()
        {
            // Same conversion as GetDataBaseDate, but through its own query, GetDataBaseDateTime.
            return Convert.ToDateTime(__NewDAC().GetValue("GetDataBaseDateTime"));
        }

        /// <summary>The department of the code, when it is a last-level one.</summary>
        public DepartmentDs LoadDepartmentByCode(string deptCode)
        {
            return __NewDAC().Retrieve<DepartmentDs>("Department", "Department", "@DeptCode", deptCode);
        }

        public bool IsDepartmentExist(string deptCode)
        {
            // Reuses the full department load and is true when it has a row, so the last-level
            // rule of LoadDepartmentByCode holds here too.
            return __Any(LoadDepartmentByCode(deptCode));
        }

        public EmployeeDs LoadEmployeeByCode(string emplCode)
        {
            return __NewDAC().Retrieve<EmployeeDs>("Employee", "Employee", "@EmplCode", emplCode);
        }

        public bool IsEmployeeExist(string emplCode)
        {
            return __Any(LoadEmployeeByCode(emplCode));
        }

        public VendorDs LoadVendorByCode(string venCode)
        {
            return __NewDAC().Retrieve<VendorDs>("Vendor", "Vendor", "@VenCode", venCode);
        }

        public bool IsVendorExist(string venCode)
        {
            return __Any(LoadVendorByCode(venCode));
        }

        public WarehouseDs LoadWarehouseByCode(string whCode)
        {
            return __NewDAC().Retrieve<WarehouseDs>("Warehouse", "Warehouse", "@WhCode", whCode);
        }

        public bool IsWarehouseExist(string whCode)
        {
            return __Any(LoadWarehouseByCode(whCode));
        }

        public UserDs LoadUserByUserID(string userId)
        {
            return __NewDAC().Retrieve<UserDs>("User", "User", "@UserID", userId);
        }

        public bool IsUserExist(string userId)
        {
            return __Any(LoadUserByUserID(userId));
        }

        /// <summary>The checked machine of the id.</summary>
        public MachineDs LoadMachineById(int eqId)
        {
            return __NewDAC().Retrieve<MachineDs>("Machine", "Machine", "@EQId", eqId);
        }

        public MachineDs LoadMachineByCode(string code)
        {
            // Two round trips. An unknown code gives id 0 from GetMachineIdByCode, and
            // LoadMachineById then runs with @EQId set to 0.
            return LoadMachineById(GetMachineIdByCode(code));
        }

        public int GetMachineIdByCode(string code)
        {
            return __NewDAC().GetInt("GetEQIdByCode", "@code", code);
        }

        public QCheckProjectDs LoadQCheckProjectById(int id)
        {
            return __NewDAC().Retrieve<QCheckProjectDs>("QCheckProject", "QCheckProject", "@Id", id);
        }

        public QCheckProjectDs LoadQCheckProjectByCode(string code)
        {
            return __NewDAC().Retrieve<QCheckProjectDs>("QCheckProject", "SelectQCheckProjectByCode", "@Code", code);
        }

        public int GetQCheckProjectIdByCode(string code)
        {
            // This id query names its parameter @code, while the SelectQCheckProjectByCode query
            // of LoadQCheckProjectByCode takes @Code.
            return __NewDAC().GetInt("GetQCProjectIdByCode", "@code", code);
        }

        public int GetQCRejectIdByCode(string code)
        {
            // This query takes the reject code as @CRejectCode.
            return __NewDAC().GetInt("GetQCRejectIdByCode", "@CRejectCode", code);
        }

        /// <summary>The line of a locked or audited, open sales order.</summary>
        public SalesOrderDs LoadSalesOrderById(int soDId)
        {
            return __NewDAC().Retrieve<SalesOrderDs>("SalesOrder", "SalesOrder", "@SoDId", soDId);
        }

        public SalesOrderDs LoadSalesOrderByCode(string code, int seq)
        {
            // The code and seq go in as @SoCode and @SoSeq. GetSalesOrderIdByCode sends the same
            // pair as @code and @seq to its own query.
            return __NewDAC().Retrieve<SalesOrderDs>("SalesOrder", "SelectSalesOrderByCode", "@SoCode", code, "@SoSeq", seq);
        }

        public int GetSalesOrderIdByCode(string code, int seq)
        {
            return __NewDAC().GetInt("GetSoDIdByCodeSeq", "@code", code, "@seq", seq);
        }

        public int GetSalesOrderHIdByCode(string code)
        {
            // Takes the code alone, with no seq, and asks the GetSoIdByCode query.
            return __NewDAC().GetInt("GetSoIdByCode", "@code", code);
        }

        public TrdSalesOrderDs LoadExOrderById(int soDId)
        {
            // The export order methods repeat the four sales order shapes with ExOrder queries and
            // TrdSalesOrderDs.
            return __NewDAC().Retrieve<TrdSalesOrderDs>("ExOrder", "ExOrder", "@SoDId", soDId);
        }

        public TrdSalesOrderDs LoadExOrderByCode(string code, int seq)
        {
            return __NewDAC().Retrieve<TrdSalesOrderDs>("ExOrder", "SelectExOrderByCode", "@SoCode", code, "@SoSeq", seq);
        }

        public int GetExOrderIdByCode(string code, int seq)
        {
            return __NewDAC().GetInt("GetExSoDIdByCodeSeq", "@code", code, "@seq", seq);
        }

        public int GetExOrderHIdByCode(string code)
        {
            return __NewDAC().GetInt("GetExSoIdByCode", "@code", code);
        }

        public EcnApplyDetailDs LoadEcnApplyDetailById(int applyDId)
        {
            return __NewDAC().Retrieve<EcnApplyDetailDs>("EcnApplyDetail", "EcnApplyDetail", "@ApplyDId", applyDId);
        }

        public EcnApplyDetailDs LoadEcnApplyDetailByApplyCode(string applyCode, int applySeq)
        {
            // Looks up by application code and seq, sent as @ApplyCode and @ApplySeq.
            return __NewDAC().Retrieve<EcnApplyDetailDs>("EcnApplyDetail", "GetEcnApplyDetailByEcnApplyCode", "@ApplyCode", applyCode, "@ApplySeq", applySeq);
        }

        /// <summary>The values of the free item of the index.</summary>
        public InvFreeDs LoadInvFree(int index)
        {
            return __NewDAC().Retrieve<InvFreeDs>("InvFree", "InvFree", "@Index", index);
        }

        /// <summary>The first voucher template (not a print one) of the voucher's card number.</summary>
        public int GetVoucherId(string voucher)
        {
            return __NewDAC().GetInt("GetVoucherId", "@Voucher", voucher);
        }
    }
}
