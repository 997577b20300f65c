using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>
    /// The BOMs (bom_bom, bom_parent, bom_opcomponent, ...) as the BOM queries, the quotation and
    /// requirement interfaces and the expansions read them (SQLCBom). A list fills the table the
    /// screens read: "Bom", "Parent", "Component", "Compsub".
    /// </summary>
    public class DACBom : DACObject
    {
        private const string Module = "BO";
        private const string Commands = "SQLCBom";

        private object __Scalar(string command, params object[] nameValues)
        {
            return _ExecuteScalar(Module, Commands, command, EnumSqlFunctionType.Select, _Parameters(nameValues));
        }

        /// <summary>The signed-in user, operating date and account, which the BOM reports log their run with.</summary>
        private void __AddRunner(ExecuteParameters parameters)
        {
            parameters.Add("@LUser", _ContextHelper.UserId);
            parameters.Add("@ProcDate", _ContextHelper.OperDate);
            parameters.Add("@AccId", _ContextHelper.UserAccountId);
        }

        /// <summary>The states to report (new, in use, closed): a state in the list is reported.</summary>
        private static void __AddStates(ExecuteParameters parameters, int[] status)
        {
            parameters.Add("@StatusNA", status != null && status.Length > 0 ? status[0] : 0);
            parameters.Add("@StatusOP", status != null && status.Length > 1 ? status[1] : 0);
            parameters.Add("@StatusCL", status != null && status.Length > 2 ? status[2] : 0);
        }

        public int GetBomIdByOpComponentId(int opComponentId)
        {
            return DACValues.ToId(__Scalar("GetBomIdByOpComponentId", "@OpComponentId", opComponentId));
        }

        /// <summary>The type of the BOM; -1 when there is no such BOM.</summary>
        public int GetBomTypeByBomId(int bomId)
        {
            object type = __Scalar("GetBomTypeByBomId", "@BomId", bomId);
            return type == null || type == DBNull.Value ? -1 : Convert.ToInt32(type);
        }

        /// <summary>The parents that share the part's BOM.</summary>
        public int[] GetCmnBomParentIdBySharingId(int partId)
        {
            return DACValues.ToIds(_FillArrayUsingColumn(Module, Commands, "GetCmnBomParentIdBySharingId", 0, _Parameters("@PartId", partId)));
        }

        public bool IsExistCommandBomBySharingId(int sharingPartId)
        {
            return _FillArrayUsingColumn(Module, Commands, "IsExistCommandBomBySharingId", 0, _Parameters("@PartId", sharingPartId)).Count > 0;
        }

        /// <summary>The BOMs of the part of the type (0: of every type).</summary>
        public int[] GetBomIdsByPartId(int partId, int bomType)
        {
            return DACValues.ToIds(_FillArrayUsingColumn(Module, Commands, "GetBomIdsByPartId", 0, _Parameters("@partid", partId, "@bomtype", bomType)));
        }

        /// <summary>The BOMs of the part of the type in one of the states.</summary>
        public int[] GetBomIdsByPartIdStatus(int partId, int[] status, int bomType)
        {
            ExecuteParameters parameters = _Parameters("@partid", partId, "@bomtype", bomType);
            DACValues.AddStatus(parameters, status);
            return DACValues.ToIds(_FillArrayUsingColumn(Module, Commands, "GetBomIdsByPartIdStatus", 0, parameters));
        }

        public int GetBomCountByPartId(int partId, int bomType)
        {
            return DACValues.ToId(__Scalar("GetBomCountByPartIdAndBomType", "@PartId", partId, "@BomType", bomType));
        }

        public bool IsComponentOfBomParent(int parentId, int componentPartId)
        {
            return DACValues.Any(__Scalar("IsComponentOfBomParent", "@ParentId", parentId, "@ComponentPartId", componentPartId));
        }

        public bool IsExistBomByParentId(int parentId)
        {
            return DACValues.Any(__Scalar("IsExistBomByParentId", "@ParentId", parentId));
        }

        public bool IsCommonBomParent(int parentId)
        {
            return DACValues.Any(__Scalar("IsCommonBomParent", "@ParentId", parentId));
        }

        public bool IsCommonBomOfBomParent(int parentId, int sharingPartId)
        {
            return DACValues.Any(__Scalar("IsCommonBomOfBomParent", "@ParentId", parentId, "@SharingPartId", sharingPartId));
        }

        public bool IsSubBomExist(int parentId)
        {
            return DACValues.Any(__Scalar("IsSubBomExist", "@ParentId", parentId));
        }

        public bool IsBomIdExist(int bomId)
        {
            return DACValues.Any(__Scalar("IsBomIdExist", "@BomId", bomId));
        }

        public int GetCBomIdByCode(int parentId, string code)
        {
            return DACValues.ToId(__Scalar("GetCBomIdByCode", "@ParentId", parentId, "@Code", code));
        }

        /// <summary>The effective date of the version of the parent's standard BOM; DateTime.MinValue when there is none.</summary>
        public DateTime GetVersionEffDateByPartenIdVersion(int parentId, int version)
        {
            object date = __Scalar("GetVersionEffDateByPartenIdVersion", "@ParentId", parentId, "@Version", version);
            return date == null || date == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(date);
        }

        /// <summary>The components and their substitutes of the BOM (table "ComponentSub").</summary>
        public int RetrieveComponentSubByBomId(DataSet ds, int bomId)
        {
            return _Fill(ds, "ComponentSub", Module, Commands, "RetrieveComponentSubByBomId", EnumSqlFunctionType.Select, _Parameters("@BomId", bomId));
        }

        public int GetBomDsByBomIdInterface(DataSet ds, int bomId)
        {
            return _Fill(ds, "Bom", Module, Commands, "GetBomDsByBomIdInterface", EnumSqlFunctionType.Select, _Parameters("@BomId", bomId));
        }

        /// <summary>The BOMs of the part of the type in the states given as a list "(1,3)", as far as the caller may see them.</summary>
        public int GetBomDsByPartIdInterface(DataSet ds, int partId, int bomType, string status)
        {
            Hashtable controlParams = new Hashtable();
            controlParams["Status"] = status;
            controlParams = _AddDataAuthControlParams(controlParams);
            return _Fill(ds, "Bom", Module, Commands, "GetBomDsByPartIdInterface", EnumSqlFunctionType.Select,
                _Parameters("@PartId", partId, "@BomType", bomType), controlParams);
        }

        public int GetComponentDsInterface(DataSet ds, int bomId, int scale, int auxScale)
        {
            return _Fill(ds, "Component", Module, Commands, "GetComponentDsInterface", EnumSqlFunctionType.Select,
                _Parameters("@BomId", bomId, "@Scale", scale, "@AuxScale", auxScale));
        }

        public int GetExpandATOInterface(DataSet ds, int partId, int bomId, DateTime date, int cbomId)
        {
            return _Fill(ds, "Component", Module, Commands, "GetExpandATOInterface", EnumSqlFunctionType.Select,
                _Parameters("@partid", partId, "@bomid", bomId, "@Date", date, "@cbomid", cbomId));
        }

        /// <summary>An expansion: its lines ("Component"), then the parents it started from ("Parent"); the number of lines.</summary>
        private int __Expand(DataSet ds, string command, ExecuteParameters parameters)
        {
            int count = _Fill(ds, "Component", Module, Commands, command, EnumSqlFunctionType.Select, parameters);
            _Fill(ds, "Parent", Module, Commands, command + "_Parent", EnumSqlFunctionType.Select, new ExecuteParameters());
            return count;
        }

        public int ExpandBomBySglParent(DataSet ds, int parentId, DateTime effDate, int type, int isPlanRate, int lev, int startLev)
        {
            return __Expand(ds, "ExpandBomBySglParent", _Parameters("@ParentId", parentId, "@EffDate", effDate, "@Type", type,
                "@IsPlanRate", isPlanRate, "@Lev", lev, "@StartLev", startLev));
        }

        public int ExpandBomBySglComponent(DataSet ds, int componentId, DateTime effDate, int isPlanRate, int lev, int startLev)
        {
            return __Expand(ds, "ExpandBomBySglComponent", _Parameters("@ComponentId", componentId, "@EffDate", effDate,
                "@IsPlanRate", isPlanRate, "@Lev", lev, "@StartLev", startLev));
        }

        /// <summary>Selects the parents to expand (on the call's connection, for ExpandBomByParent).</summary>
        public void PreExpandBomByParent(string sInvCode, string eInvCode, string[] sFrees, string[] eFrees,
            int sVersion, int eVersion, DateTime sDate, DateTime eDate)
        {
            ExecuteParameters parameters = _Parameters("@SInvCode", sInvCode, "@EInvCode", eInvCode, "@SVersion", sVersion,
                "@EVersion", eVersion, "@SDate", sDate, "@EDate", eDate);
            DACValues.AddFrees(parameters, "SFree", sFrees);
            DACValues.AddFrees(parameters, "EFree", eFrees);
            _ExecuteNonQuery(Module, Commands, "PreExpandBomByParent", parameters);
        }

        public int ExpandBomByParent(DataSet ds, int type, int isPlanRate, int lev, int startLev)
        {
            return __Expand(ds, "ExpandBomByParent", _Parameters("@Type", type, "@IsPlanRate", isPlanRate, "@Lev", lev, "@StartLev", startLev));
        }

        /// <summary>Selects the components to expand (on the call's connection, for ExpandBomByComp).</summary>
        public void PreExpandBomByComp(string sInvCode, string eInvCode, string[] sFrees, string[] eFrees, DateTime effDate)
        {
            ExecuteParameters parameters = _Parameters("@SInvCode", sInvCode, "@EInvCode", eInvCode, "@EffDate", effDate);
            DACValues.AddFrees(parameters, "SFree", sFrees);
            DACValues.AddFrees(parameters, "EFree", eFrees);
            _ExecuteNonQuery(Module, Commands, "PreExpandBomByComp", parameters);
        }

        public int ExpandBomByComp(DataSet ds, int type, int isPlanRate, int lev, int startLev)
        {
            return __Expand(ds, "ExpandBomByComp", _Parameters("@Type", type, "@IsPlanRate", isPlanRate, "@Lev", lev, "@StartLev", startLev));
        }

        /// <summary>Selects the parts whose use is to be expanded (on the call's connection, for ExpandBomCompQty).</summary>
        public void PreExpandBomCompQty(int type, string sInvCode, string eInvCode, string[] sFrees, string[] eFrees,
            int sVersion, int eVersion, DateTime sDate, DateTime eDate, string sIdentCode, string eIdentCode)
        {
            ExecuteParameters parameters = _Parameters("@BomType", type, "@SInvCode", sInvCode, "@EInvCode", eInvCode,
                "@SVersion", sVersion, "@EVersion", eVersion, "@SDate", sDate, "@EDate", eDate,
                "@SIdentCode", sIdentCode, "@EIdentCode", eIdentCode);
            DACValues.AddFrees(parameters, "SFree", sFrees);
            DACValues.AddFrees(parameters, "EFree", eFrees);
            _ExecuteNonQuery(Module, Commands, "PreExpandBomCompQty", parameters);
        }

        public int ExpandBomCompQty(DataSet ds, decimal qty, int sel, int isPlanRate, int lev)
        {
            return _Fill(ds, "Component", Module, Commands, "ExpandBomCompQty", EnumSqlFunctionType.Select,
                _Parameters("@Qty", qty, "@Sel", sel, "@IsPlanRate", isPlanRate, "@Lev", lev));
        }

        /// <summary>The BOMs that use the component ("Bom"), for the where-used query; the number of them.</summary>
        public int BO02002ParentByComponentId(DataSet ds, int componentId, DateTime effDate, int plan, int[] status)
        {
            ExecuteParameters parameters = _Parameters("@ComponentId", componentId, "@EffDate", effDate, "@PlanRate", plan);
            __AddStates(parameters, status);
            __AddRunner(parameters);
            return _Fill(ds, "Bom", Module, Commands, "BO02002ParentByComponentId", EnumSqlFunctionType.Select, parameters);
        }

        /// <summary>The BOM's parent ("Parent") and its components expanded as asked ("Component"); the number of parents.</summary>
        public int BO02001ByBomId(DataSet ds, int bomId, int parentId, DateTime effDate, int type, int plan, decimal qty, int[] status)
        {
            ExecuteParameters parameters = _Parameters("@BomId", bomId, "@ParentId", parentId);
            __AddRunner(parameters);
            int count = _Fill(ds, "Parent", Module, Commands, "BO02001ParentByBomId", EnumSqlFunctionType.Select, parameters);
            parameters.Add("@EffDate", effDate);
            parameters.Add("@PlanRate", plan);
            parameters.Add("@QueryType", type);
            parameters.Add("@ParentUseQty", qty);
            __AddStates(parameters, status);
            _Fill(ds, "Component", Module, Commands, "BO02001ComponentByBomId", EnumSqlFunctionType.Select, parameters);
            return count;
        }

        /// <summary>The substitutes of the component line ("Compsub").</summary>
        public int GetComponentSubstitutesByComponenetId(DataSet ds, int componentId)
        {
            return _Fill(ds, "Compsub", Module, Commands, "BO02002SubstitutesByComponentId", EnumSqlFunctionType.Select, _Parameters("@ComponentId", componentId));
        }
    }
}
