/*
 * Exposes the BAS service calls for a range of master data and document lines. Every method reads
 * its arguments by name from the query parameter and makes a business object with
 * _NewBO<T>(param). It then calls one method on that object and hands the result to _Return along
 * with the same parameter. C# evaluates the receiver before the arguments, so whatever _NewBO does
 * to the parameter happens before its entries are read. The classes declare no fields, so each
 * call stands alone.
 */
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BAS.BF
{
    /// <summary>What follows the removal of an entity ("Type", "Id").</summary>
    public class BFEntityRemover : BFBasObject
    {
        public IServiceReturn Remove(IQueryParameterBase param)
        {
            // These are unboxing casts: param["Id"] must hold exactly a boxed int, so a boxed
            // long, a string or null throws before Remove is reached.
            return _Return(param, _NewBO<BOEntityRemover>(param).Remove((EnumEntityRemoverType)param["Type"], (int)param["Id"]));
        }
    }

    /// <summary>The users ("UserID").</summary>
    public class BFUser : BFBasObject
    {
        public IServiceReturn LoadByUserID(IQueryParameterBase param)
        {
            // A null in "UserID" is passed on as null, because casting null to string does not
            // throw.
            return _Return(param, _NewBO<BOBas>(param).LoadUserByUserID((string)param["UserID"]));
        }

        public IServiceReturn IsUserExist(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).IsUserExist((string)param["UserID"]));
        }
    }

    /// <summary>The departments ("DeptCode").</summary>
    public class BFDepartment : BFBasObject
    {
        /// <summary>
        /// The department, employee, vendor and warehouse classes share one pattern: LoadByCode and
        /// IsCodeExist read the same key, except for the warehouse check below.
        /// </summary>
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadDepartmentByCode((string)param["DeptCode"]));
        }

        public IServiceReturn IsCodeExist(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).IsDepartmentExist((string)param["DeptCode"]));
        }
    }

    /// <summary>The employees ("EmplCode").</summary>
    public class BFEmployee : BFBasObject
    {
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadEmployeeByCode((string)param["EmplCode"]));
        }

        public IServiceReturn IsCodeExist(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).IsEmployeeExist((string)param["EmplCode"]));
        }
    }

    /// <summary>The vendors ("VenCode").</summary>
    public class BFVendor : BFBasObject
    {
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadVendorByCode((string)param["VenCode"]));
        }

        public IServiceReturn IsCodeExist(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).IsVendorExist((string)param["VenCode"]));
        }
    }

    /// <summary>The warehouses ("WhCode"; "Whcode" for the check).</summary>
    public class BFWarehouse : BFBasObject
    {
        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadWarehouseByCode((string)param["WhCode"]));
        }

        public IServiceReturn IsCodeExist(IQueryParameterBase param)
        {
            // A caller that fills one parameter object for both warehouse methods must set each
            // spelling of the key, unless the parameter's lookup ignores case.
            return _Return(param, _NewBO<BOBas>(param).IsWarehouseExist((string)param["Whcode"]));
        }
    }

    /// <summary>The machines (id as "SoDId", "Code").</summary>
    public class BFMachine : BFBasObject
    {
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            // The entry is unboxed as int, so it must hold exactly an int; null throws
            // NullReferenceException.
            return _Return(param, _NewBO<BOBas>(param).LoadMachineById((int)param["SoDId"]));
        }

        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadMachineByCode((string)param["Code"]));
        }

        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).GetMachineIdByCode((string)param["Code"]));
        }
    }

    /// <summary>The inspection projects ("Id", "Code").</summary>
    public class BFQCheckProject : BFBasObject
    {
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadQCheckProjectById((int)param["Id"]));
        }

        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadQCheckProjectByCode((string)param["Code"]));
        }

        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).GetQCheckProjectIdByCode((string)param["Code"]));
        }
    }

    /// <summary>The reject vouchers of the quality inspection ("Code").</summary>
    public class BFQCReject : BFBasObject
    {
        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).GetQCRejectIdByCode((string)param["Code"]));
        }
    }

    /// <summary>The sales order lines (id as "SoDID"; "Code" and line "Seq").</summary>
    public class BFSalesOrder : BFBasObject
    {
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            // The key's casing differs from BFMachine's "SoDId", so the exact spelling "SoDID"
            // must be set.
            return _Return(param, _NewBO<BOBas>(param).LoadSalesOrderById((int)param["SoDID"]));
        }

        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            // Both entries are required: "Seq" is unboxed as int, so a missing or null line number
            // throws even when "Code" is set.
            return _Return(param, _NewBO<BOBas>(param).LoadSalesOrderByCode((string)param["Code"], (int)param["Seq"]));
        }

        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).GetSalesOrderIdByCode((string)param["Code"], (int)param["Seq"]));
        }

        public IServiceReturn GetHIdByCode(IQueryParameterBase param)
        {
            // Only "Code" is read here, so any "Seq" in the parameter is ignored.
            return _Return(param, _NewBO<BOBas>(param).GetSalesOrderHIdByCode((string)param["Code"]));
        }
    }

    /// <summary>The export order lines (id as "SoDID"; "Code" and line "Seq").</summary>
    public class BFExOrder : BFBasObject
    {
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            // This uses the same key and casts as BFSalesOrder.LoadById; only the business object
            // method differs, so a parameter built for one serves the other.
            return _Return(param, _NewBO<BOBas>(param).LoadExOrderById((int)param["SoDID"]));
        }

        public IServiceReturn LoadByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadExOrderByCode((string)param["Code"], (int)param["Seq"]));
        }

        public IServiceReturn GetIdByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).GetExOrderIdByCode((string)param["Code"], (int)param["Seq"]));
        }

        public IServiceReturn GetHIdByCode(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).GetExOrderHIdByCode((string)param["Code"]));
        }
    }

    /// <summary>The lines of the ECN applications ("ApplyDID"; "ApplyCode" and "ApplySeq").</summary>
    public class BFEcnApplyDetailRef : BFBasObject
    {
        public IServiceReturn LoadById(IQueryParameterBase param)
        {
            return _Return(param, _NewBO<BOBas>(param).LoadEcnApplyDetailById((int)param["ApplyDID"]));
        }

        public IServiceReturn LoadByApplyCode(IQueryParameterBase param)
        {
            // "ApplySeq" must be a boxed int even when the caller only cares about the code, and a
            // null there throws.
            return _Return(param, _NewBO<BOBas>(param).LoadEcnApplyDetailByApplyCode((string)param["ApplyCode"], (int)param["ApplySeq"]));
        }
    }

    /// <summary>The values of a free item ("Index").</summary>
    public class BFInvFree : BFBasObject
    {
        public IServiceReturn LoadData(IQueryParameterBase param)
        {
            // The index is passed through without checks; any range rule lies with LoadInvFree.
            return _Return(param, _NewBO<BOBas>(param).LoadInvFree((int)param["Index"]));
        }
    }
}
