using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.BO.DAC
{
    /// <summary>
    /// The BOM processes (SQLCBomProcess): shared (common) parents, mass replacement and deletion of
    /// a part, the ancestor relation, version end dates, low-level codes, the substitute check,
    /// the change log and its clearing. A procedure that reports an error code returns it.
    /// </summary>
    public class DACBomProcess : DACObject
    {
        private const string Module = "BO";
        private const string Commands = "SQLCBomProcess";

        private int __Execute(string command, params object[] nameValues)
        {
            return _ExecuteNonQuery(Module, Commands, command, EnumSqlFunctionType.None, _Parameters(nameValues));
        }

        /// <summary>The error code the procedure returns; 0 when it succeeded.</summary>
        private int __Procedure(string command, params object[] nameValues)
        {
            return _ExecuteNonQuery(Module, Commands, command, EnumSqlFunctionType.ExecStoreFunction, _Parameters(nameValues));
        }

        /// <summary>The rows a procedure gives back (table "Result").</summary>
        private DataSet __Result(string command, params object[] nameValues)
        {
            DataSet ds = new DataSet();
            _Fill(ds, "Result", Module, Commands, command, EnumSqlFunctionType.Select, _Parameters(nameValues));
            return ds;
        }

        /// <summary>Shares the part's BOM into the parent in the part's other BOMs; the rows added.</summary>
        public int AddCommonBom(int partId, int sharingPartId, int bomId)
        {
            return __Execute("AddCommonBom", "@cAcc_Id", _ContextHelper.UserAccountId, "@BomId", bomId, "@SharingPartId", sharingPartId, "@PartId", partId);
        }

        public int AddSharingBom(int bomId)
        {
            return __Execute("AddSharingBom", "@cAcc_Id", _ContextHelper.UserAccountId, "@BomId", bomId);
        }

        public int DeleteCommonBom(int partId, int sharingPartId, int bomId)
        {
            return __Execute("DeleteCommonBom", "@BomId", bomId, "@SharingPartId", sharingPartId, "@PartId", partId);
        }

        public int DeleteSharingBom(int bomId)
        {
            return __Execute("DeleteSharingBom", "@BomId", bomId);
        }

        public int UpdCommonBomPScrap(int partId)
        {
            return __Execute("UpdCommonBomPScrap", "@PartId", partId);
        }

        public int UpdCommonBomPScrapByBomId(int bomId)
        {
            return __Execute("UpdCommonBomPScrapByBomId", "@BomId", bomId);
        }

        /// <summary>Replaces the old part by the new one in the BOMs of the type of the parents in the code range; what was replaced.</summary>
        public DataSet BomComponentReplace(int oId, int nId, int bomType, string sInvCode, string eInvCode)
        {
            return __Result("BomComponentReplace", "@v_oid", oId, "@v_nid", nId, "@v_bomtype", bomType, "@v_sinvcode", sInvCode, "@v_einvcode", eInvCode);
        }

        /// <summary>As BomComponentReplace, from the date on, for lines that begin after it.</summary>
        public DataSet BomComponentReplace_Future(int oId, int nId, int bomType, DateTime date, string sInvCode, string eInvCode)
        {
            return __Result("BomComponentReplace_Future", "@v_oid", oId, "@v_nid", nId, "@v_bomtype", bomType, "@v_date", date, "@v_sinvcode", sInvCode, "@v_einvcode", eInvCode);
        }

        /// <summary>As BomComponentReplace, from the date on, for lines in effect on it.</summary>
        public DataSet BomComponentReplace_Current(int oId, int nId, int bomType, DateTime date, string sInvCode, string eInvCode)
        {
            return __Result("BomComponentReplace_Current", "@v_oid", oId, "@v_nid", nId, "@v_bomtype", bomType, "@v_date", date, "@v_sinvcode", sInvCode, "@v_einvcode", eInvCode);
        }

        /// <summary>Retires the part from the BOMs; what was removed.</summary>
        public DataSet BomPartDelete(int partId)
        {
            return __Result("BomPartDelete", "@v_partid", partId);
        }

        /// <summary>The BOMs whose structure is not sound (a part that is its own ancestor, ...).</summary>
        public DataSet CheckBomLogic()
        {
            return __Result("CheckBomLogic");
        }

        public int DelAncestorRelation(int bomId)
        {
            return __Procedure("DelAncestorRelation", "@v_bomid", bomId);
        }

        public int DelAncestorRelationByCommonBom(int commonPartId)
        {
            return __Procedure("DelAncestorRelationByCommonBom", "@v_parentid", commonPartId);
        }

        public int DelEcnBomById(int bomId)
        {
            return __Procedure("DelEcnBomById", "@v_bomid", bomId);
        }

        public int GenAncestorRelation(int bomId)
        {
            return __Procedure("GenAncestorRelation", "@v_bomid", bomId);
        }

        public int GenAncestorRelationByCommonBom(int partId, int sharingPartId)
        {
            return __Procedure("GenAncestorRelationByCommonBom", "@v_parentid", partId, "@v_sharedparentid", sharingPartId);
        }

        /// <summary>The latest standard BOM of the part in the state (0: any) effective before the date; 0 when there is none.</summary>
        public int GetLastVersionBomIdByPartId(int partId, DateTime effDate, EnumBomState state)
        {
            return DACValues.ToId(_ExecuteScalar(Module, Commands, "GetLastVersionBomIdByPartId",
                _Parameters("@PartId", partId, "@EffDate", effDate, "@BomState", (int)state)));
        }

        /// <summary>The effective date of the next standard BOM of the part in the state after the date; DateTime.MinValue when there is none.</summary>
        public DateTime GetNextVersionEffDateByPartId(int partId, DateTime effDate, EnumBomState state)
        {
            object date = _ExecuteScalar(Module, Commands, "GetNextVersionEffDateByPartId",
                _Parameters("@PartId", partId, "@EffDate", effDate, "@BomState", (int)state));
            return date == null || date == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(date);
        }

        public int UpdVersionEndDateByBomId(int bomId, DateTime endDate)
        {
            return __Execute("UpdVersionEndDateByBomId", "@BomId", bomId, "@EffDate", endDate);
        }

        /// <summary>Recalculates the low-level codes; with errFlag the loops found are reported.</summary>
        public DataSet CalLowLevelCode(bool errFlag)
        {
            return __Result("CalLowLevelCode", "@v_Error", errFlag);
        }

        /// <summary>Checks the substitute chains down to the low-level code.</summary>
        public DataSet LogicCheckForComponentSub(int totLevel)
        {
            return __Result("LogicCheckForComponentSub", "@LLC", totLevel);
        }

        /// <summary>Whether the caller may act on the BOM: its maker is among the users the caller's permission of the kind allows.</summary>
        public bool IsBomExistsByAuth(EnumAuthControlType authType, int bomId)
        {
            Hashtable auth = _AddDataAuthControlParams(null, authType);
            string users = auth == null ? "<ALL>" : Convert.ToString(auth["User"]);
            return __Procedure("IsBomExistsByAuth", "@BomId", bomId, "@Str_User", users) > 0;
        }

        /// <summary>Logs a change of the BOM (its state and what changed) in the change history.</summary>
        public int SaveVariation(int bomId, int status, int mode)
        {
            return _ExecuteNonQuery(Module, Commands, "SaveVariation", EnumSqlFunctionType.DBSP, _Parameters(
                "@v_BillType", "BOM", "@v_BillId", bomId, "@v_BillNo", bomId.ToString(), "@v_Action", status,
                "@v_User", _ContextHelper.UserId, "@v_ProcName", "Usp_BO_SaveVariation", "@v_Params", mode.ToString()));
        }

        /// <summary>Clears the change log of the BOMs the arguments select (BO03002); the rows cleared.</summary>
        public int LogClear(Hashtable args)
        {
            ExecuteParameters parameters = new ExecuteParameters();
            DACValues.AddStatus(parameters, (int[])args["Status"]);
            parameters.Add("@BOMSel", Convert.ToInt32(args["BOMSel"]));
            parameters.Add("@SInvCode", Convert.ToString(args["SInvCode"]));
            parameters.Add("@EInvCode", Convert.ToString(args["EInvCode"]));
            parameters.Add("@SInvAddCode", Convert.ToString(args["SInvAddCode"]));
            parameters.Add("@EInvAddCode", Convert.ToString(args["EInvAddCode"]));
            DACValues.AddFrees(parameters, "SFree", (string[])args["SFree"]);
            DACValues.AddFrees(parameters, "EFree", (string[])args["EFree"]);
            parameters.Add("@SVerNO", Convert.ToInt32(args["SVerNO"]));
            parameters.Add("@EVerNO", Convert.ToInt32(args["EVerNO"]));
            parameters.Add("@SVerDate", Convert.ToDateTime(args["SVerDate"]));
            parameters.Add("@EVerDate", Convert.ToDateTime(args["EVerDate"]));
            parameters.Add("@SIdentCode", Convert.ToString(args["SIdentCode"]));
            parameters.Add("@EIdentCode", Convert.ToString(args["EIdentCode"]));
            parameters.Add("@ChangeDate", Convert.ToDateTime(args["ChangeDate"]));
            return _ExecuteNonQuery(Module, Commands, "LogClear", parameters);
        }
    }
}
