/*
 * Loads and saves net demand rows through the DACObject helpers, either by fixed keys such as
 * demand id, plan code or sales order, or by a filter built in code. LoadByCompositeCondition
 * turns a Hashtable of range bounds and flags into SQL text through GetPartInfo, which hands each
 * value to AppendString. That text travels to the query as the PartInfo entry, beside the bound
 * @PlanCode parameter. LoadByIds splits an id array into pages of 1000 and passes each page to the
 * query as an IN list built by GetIdInfo. Both generated fragments end with an order on
 * n.PlanCode.
 */
using System;
using System.Data;
using System.Globalization;
using SelsaRo.U8.WELNOREN.DAC;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>
    /// MPS_净需求表
    /// </summary>
    public class DACNetDemand : DACObject
    {
        #region DACTemplate 构造函数
        /// <summary>
        /// 管理模块_净需求表
        /// </summary>
        public DACNetDemand()
            : base()
        { }
        #endregion

        /// <summary>
        /// Fills the cNetDemand table, as LoadByPlanCode does, while the other loaders here fill
        /// NetDemand.
        /// </summary>
        public int LoadByDemandId(DataSet ds, int demandId)
        {
            int result = -1;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@demandId", demandId);
            result = _Fill(ds, "cNetDemand", "MPS", "SQLCNetDemand", "LoadByDemandId",
                EnumSqlFunctionType.DefaultFunction, findConditions);
            return result;
        }

        public int LoadByPlanCode(DataSet ds, string planCode)
        {
            int result = -1;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@planCode", planCode);
            result = _Fill(ds, "cNetDemand", "MPS", "SQLCNetDemand", "LoadByPlanCode", EnumSqlFunctionType.DefaultFunction, findConditions);
            return result;
        }

        /// <summary>
        /// Passes both the detail id and the order type as bound parameters to a single query.
        /// </summary>
        public int LoadBySoDId(DataSet ds, byte type, int id)
        {
            int result = -1;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@SoDId", id);
            findConditions.Add("@SoType", type);
            result = _Fill(ds, "NetDemand", "MPS", "SQLCNetDemand", "LoadBySoDId", EnumSqlFunctionType.DefaultFunction, findConditions);
            return result;
        }

        public int LoadBySoCode(DataSet ds, byte type, string code)
        {
            int result = -1;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@SoCode", code);
            // A type of 1 selects the LoadBySoCode_so query; any other value, such as 0 or 2,
            // selects LoadBySoCode_fo.
            if (type == 1)
                result = _Fill(ds, "NetDemand", "MPS", "SQLCNetDemand", "LoadBySoCode_so", EnumSqlFunctionType.DefaultFunction, findConditions);
            else
                result = _Fill(ds, "NetDemand", "MPS", "SQLCNetDemand", "LoadBySoCode_fo", EnumSqlFunctionType.DefaultFunction, findConditions);
            return result;
        }

        public void Save(DataSet doObj)
        {
            SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter pkSetter = new SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter();
            pkSetter.Add(doObj, "NetDemand", "mps_netdemand");
            // Identity keys are set on new NetDemand rows first, then inserts and updates are
            // persisted as two separate passes in that order.
            _SetIdentityValue(pkSetter);
            _Persist(doObj, "NetDemand", "MPS", "SQLCNetDemand", "NetDemand", EnumSqlFunctionType.Insert, null);
            _Persist(doObj, "NetDemand", "MPS", "SQLCNetDemand", "NetDemand", EnumSqlFunctionType.Update, null);
        }

        public int GetPlanner(DataSet ds,  int PartId)
        {
            int result = -1;
            ExecuteParameters findConditions = new ExecuteParameters();
            findConditions.Add("@PartId", PartId);
            result = _Fill(ds, "NetDemand", "MPS", "SQLCNetDemand", "GetPlanner", EnumSqlFunctionType.DefaultFunction, findConditions);
            return result;
        }

        public int LoadByCompositeCondition(DataSet ds, Hashtable ht)
        {
            int result = -1;
            ExecuteParameters findConditions = new ExecuteParameters();
            Hashtable sqlparas = new Hashtable();
            // The part filter is passed as text in sqlparas rather than as a bound parameter,
            // while the plan code stays a bound @PlanCode value.
            sqlparas.Add("PartInfo", GetPartInfo(ht));
            findConditions.Add("@PlanCode", ht["PlanCode"]);
            result = _Fill(ds, "NetDemand", "MPS", "SQLCNetDemand", "LoadByCompositeCondition", EnumSqlFunctionType.DefaultFunction, findConditions, sqlparas);
            return result;
        }

        /// <summary>
        /// Returns the sum of the row counts from each page's _Fill. An empty array gives page 0,
        /// no query and a result of 0.
        /// </summary>
        public int LoadByIds(DataSet ds, int[] ht)
        {
            int result = 0;
            int count_per = 1000;
            // Ceiling division: for 2500 ids, 2500 / 1000 is 2, and since 2 * 1000 < 2500, page
            // becomes 3.
            int page = ht.Length / count_per;
            if (page * count_per < ht.Length)
                page++;
            for (int i = 0; i < page; i++)
            {
                int temp_count = count_per;
                // Only the last page can be short: with 2500 ids it holds 2500 - 2 * 1000 = 500
                // ids, and the earlier pages hold 1000 each.
                if (i == page - 1)
                    temp_count = ht.Length - i * count_per;
                int[] temp = new int[temp_count];
                for (int j = 0; j < temp_count; j++)
                    temp[j] = ht[i * count_per + j];
                Hashtable sqlparas = new Hashtable();
                sqlparas.Add("IdInfo", GetIdInfo(temp));
                result = result + _Fill(ds, "NetDemand", "MPS", "SQLCNetDemand", "LoadByIds", EnumSqlFunctionType.DefaultFunction, null, sqlparas);
            }
            return result;
        }

        /// <summary>
        /// Builds the IN list for LoadByIds: for [5, 7] it returns " and n.DemandId in ( 5 , 7)
        /// Order by n.PlanCode ", and for an empty array just the order clause.
        /// </summary>
        private string GetIdInfo(int[] ht)
        {
            int j = ht.Length;
            if (j < 1)
                return "  Order by n.PlanCode ";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string result=string.Empty;
            sb.Append(" and n.DemandId in ( ");
            for (int i = 0; i < j; i++)
            {
                sb.Append(ht[i]);
                // The separator is skipped after the last id, so the list closes without a
                // trailing comma.
                if (i != j - 1)
                    sb.Append(" , ");
            }
            sb.Append(")  Order by n.PlanCode ");
            result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Every key read below must be present with a non-null value, since a missing Hashtable
        /// key returns null and ToString on it throws. sInvFree and eInvFree must be string arrays
        /// of at least 10 elements.
        /// </summary>
        private string GetPartInfo(Hashtable ht)
        {
            string result = "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string SoType = ht["SoType"].ToString();
            string sSoCode = ht["sSoCode"].ToString();
            string eSoCode = ht["eSoCode"].ToString();
            string sSoSeq = ht["sSoSeq"].ToString();
            string eSoSeq = ht["eSoSeq"].ToString();
            string SupplyType = ht["SupplyType"].ToString();
            string MPSFlag = ht["MPSFlag"].ToString();
            string sInvCode = ht["sInvCode"].ToString();
            string eInvCode = ht["eInvCode"].ToString();
            string sInvAddCode = ht["sInvAddCode"].ToString();
            string eInvAddCode = ht["eInvAddCode"].ToString();
            string sInvName = ht["sInvName"].ToString();
            string eInvName = ht["eInvName"].ToString();
            string sInvStd = ht["sInvStd"].ToString();
            string eInvStd = ht["eInvStd"].ToString();
            string[] sInvFree = (string[])ht["sInvFree"];
            string[] eInvFree = (string[])ht["eInvFree"];
            string ManualFlag = string.Empty;
            string sMoCode = ht["sMoCode"].ToString();
            string eMoCode = ht["eMoCode"].ToString();
            string sStartDate = ht["sStartDate"].ToString();
            string eStartDate = ht["eStartDate"].ToString();
            string sDueDate = ht["sDueDate"].ToString();
            string eDueDate = ht["eDueDate"].ToString();
            string sPlanner = ht["sPlanner"].ToString();
            string ePlanner = ht["ePlanner"].ToString();
            string sFirmUser = ht["sFirmUser"].ToString();
            string eFirmUser = ht["eFirmUser"].ToString();
            string sFirmDate = ht["sFirmDate"].ToString();
            string eFirmDate = ht["eFirmDate"].ToString();
            string DocStatus = ht["DocStatus"].ToString();
            string UnPlanQtyFlag = ht["UnPlanQtyFlag"].ToString();
            // Conditions are appended in a fixed order, and a blank value adds nothing, so an
            // all-blank table yields just the order clause.
            AppendString("SoType", SoType, sb);
            AppendString("sSoCode", sSoCode, sb);
            AppendString("eSoCode", eSoCode, sb);
            AppendString("sSoSeq", sSoSeq, sb);
            AppendString("eSoSeq", eSoSeq, sb);
            AppendString("SupplyType", SupplyType, sb);
            AppendString("MPSFlag", MPSFlag, sb);
            AppendString("sInvCode", sInvCode, sb);
            AppendString("eInvCode", eInvCode, sb);
            AppendString("sInvAddCode", sInvAddCode, sb);
            AppendString("eInvAddCode", eInvAddCode, sb);
            AppendString("sInvName", sInvName, sb);
            AppendString("eInvName", eInvName, sb);
            AppendString("sInvStd", sInvStd, sb);
            AppendString("eInvStd", eInvStd, sb);
            // A free-item range is added only when both bounds are non-blank. For i = 3 with A and
            // C it appends " and (p.Free3 between 'A' and 'C' ) ".
            for (int i = 1; i <= 10; i++)
                if (sInvFree[i - 1] != "" && eInvFree[i - 1] != "")
                {
                    // Reusing sInvStd as scratch does not change the filter, because its own
                    // condition was appended above.
                    sInvStd = BuildString(" and (p.Free", i.ToString(), " between '", EscapeQuotes(sInvFree[i - 1]), "' and '", EscapeQuotes(eInvFree[i - 1]), "' ) ");
                    sb.Append(sInvStd);
                }
            ManualFlag = ht["ManualFlag"].ToString();
            // A ManualFlag of 2 adds no condition, so rows of any manual flag pass; other integer
            // values filter n.ManualFlag directly.
            if (ManualFlag != "2")
                AppendString("ManualFlag", ht["ManualFlag"].ToString(), sb);
            AppendString("sMoCode", sMoCode, sb);
            AppendString("eMoCode", eMoCode, sb);
            AppendString("sStartDate", sStartDate, sb);
            AppendString("eStartDate", eStartDate, sb);
            AppendString("sDueDate", sDueDate, sb);
            AppendString("eDueDate", eDueDate, sb);
            AppendString("sPlanner", sPlanner, sb);
            AppendString("ePlanner", ePlanner, sb);
            AppendString("sFirmUser", sFirmUser, sb);
            AppendString("eFirmUser", eFirmUser, sb);
            AppendString("sFirmDate", sFirmDate, sb);
            AppendString("eFirmDate", eFirmDate, sb);
            AppendString("DocStatus", DocStatus, sb);
            AppendString("UnPlanQtyFlag", UnPlanQtyFlag, sb);
            sb.Append(" Order by n.PlanCode ");
            result = sb.ToString();
            return (result);
        }

        /// <summary>
        /// Concatenates the pieces in argument order with no separator.
        /// </summary>
        private string BuildString(params string[] Picks)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < Picks.Length; i++)
                sb.Append(Picks[i]);
            return sb.ToString();
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s inside the quoted SQL literal; null is
        /// returned unchanged.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts text that parses as a long under the invariant culture with
        /// NumberStyles.Integer, so "-3" and " 12 " pass while "1.5" and "abc" do not.
        /// </summary>
        private static bool IsInteger(string value)
        {
            long number;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// An empty value adds nothing. Otherwise quotes are doubled first and each name picks its
        /// SQL fragment. Numeric names add nothing when the value is not an integer, and an unknown
        /// name adds an empty string.
        /// </summary>
        private void AppendString(string ParasName, string ParaValue,System.Text.StringBuilder sb)
        {
            if (ParaValue == string.Empty)
                return;
            ParaValue = EscapeQuotes(ParaValue);
            string temp = string.Empty;
            switch (ParasName)
            {
                // A value of 0 turns the filter off, since 0=0 holds for every row. With 2 it
                // appends " and (2=0 or n.SoType =2)", which keeps rows with SoType 2.
                case "SoType":
                    if (!IsInteger(ParaValue))
                        break;
                    temp = BuildString(" and (",ParaValue , "=0 or n.SoType =",ParaValue,")");
                    break;
                case "SupplyType":
                    if (!IsInteger(ParaValue))
                        break;
                    temp = BuildString(" and ( ",ParaValue, " = 0 or n.SupplyType = ", ParaValue, " ) ");
                    break;
                case "MPSFlag":
                    if (!IsInteger(ParaValue))
                        break;
                    // Unlike SoType and SupplyType, 0 gets no bypass here and matches rows whose
                    // MpsFlag is 0.
                    temp = BuildString(" and (v.MpsFlag  = ",ParaValue," ) " );
                    break;
                case "sInvCode":
                    temp = BuildString(" and p.InvCode >= '",ParaValue,"'");
                    break;
                case "eInvCode":
                    temp = BuildString(" and p.InvCode <= '",ParaValue,"'");                    
                    break;
                case "sInvAddCode":
                    // coalesce turns a NULL InvAddCode into an empty string, so such rows fail a
                    // non-empty lower bound but pass any upper bound.
                    temp = BuildString("and coalesce(v.InvAddCode,'') >= '",ParaValue,"'");
                    break;
                case "eInvAddCode":
                    temp = BuildString("and coalesce(v.InvAddCode,'') <= '",ParaValue,"'");
                    break;
                case "sInvName":
                    temp = BuildString(" and v.InvName >= '",ParaValue,"'");
                    break;
                case "eInvName":
                    temp = BuildString(" and v.InvName <= '",ParaValue,"'");
                    break;
                case "sInvStd":
                    temp = BuildString(" and coalesce(v.InvStd,'') >= '",ParaValue,"'");
                    break;
                case "eInvStd":
                    temp = BuildString(" and coalesce(v.InvStd,'') <= '",ParaValue,"'");
                    break;
                case "ManualFlag":
                    if (!IsInteger(ParaValue))
                        break;
                    temp = BuildString(" and n.ManualFlag = ",ParaValue);                    
                    break;
                case "sMoCode":
                    temp = BuildString(" and n.PlanCode >= '",ParaValue,"'");
                    break;
                case "eMoCode":
                    temp = BuildString(" and n.PlanCode <= '",ParaValue,"'");
                    break;
                case "sStartDate":
                    // No coalesce on the lower bound: a NULL StartDate fails this comparison. The
                    // upper bound below treats it as an empty string and lets it pass.
                    temp = BuildString(" and n.StartDate >= '",ParaValue,"' ");
                    break;
                case "eStartDate":
                    temp = BuildString(" and coalesce(n.StartDate,'') <= '",ParaValue,"' ");
                    break;
                case "sDueDate":
                    temp = BuildString(" and n.DueDate >= '",ParaValue,"' ");
                    break;
                case "eDueDate":
                    temp = BuildString(" and coalesce(n.DueDate,'') <= '",ParaValue,"' ");
                    break;
                case "sPlanner":
                    // SQL binds AND tighter than OR. A row passes when Mom=0, Sub=0 and Pur=1 and
                    // cPurPersonCode meets the bound, or when Mom or Sub is 1 and cInvPersonCode
                    // meets it.
                    temp = BuildString(" and (v.Mom=0 And v.Sub=0 And v.Pur=1 and coalesce(i.cPurPersonCode,'') >= '",ParaValue,"' or coalesce(i.cInvPersonCode,'') >= '",ParaValue,"' and (v.Mom =1 or v.Sub=1))");
                    break;
                case "ePlanner":
                    temp = BuildString(" and (v.Mom=0 And v.Sub=0 And v.Pur=1 and coalesce(i.cPurPersonCode,'') <= '",ParaValue,"' or coalesce(i.cInvPersonCode,'') <= '",ParaValue,"' and (v.Mom =1 or v.Sub=1))");
                    break;
                case "sFirmUser":
                    temp = BuildString(" and n.FirmUser >= '",ParaValue,"'");
                    break;
                case "eFirmUser":
                    temp = BuildString(" and n.FirmUser <= '",ParaValue,"'");
                    break;
                case "sFirmDate":
                    temp = BuildString(" and n.FirmDate >= '",ParaValue,"'");
                    break;
                case "eFirmDate":
                    temp = BuildString(" and coalesce(n.FirmDate,'') <= '",ParaValue,"'");
                    break;
                case "DocStatus":
                    if (!IsInteger(ParaValue))
                        break;
                    // As with SoType, a status of 0 means any status, while another integer keeps
                    // rows with that n.Status.
                    temp = BuildString(" and (",ParaValue,"=0 or n.Status=",ParaValue,")");
                    break;
                case "sSoCode":
                    temp = BuildString(" and n.SoCode >= '",ParaValue,"'");
                    break;
                case "eSoCode":
                    temp = BuildString(" and n.SoCode <= '",ParaValue,"'");
                    break;
                case "sSoSeq":
                    if (!IsInteger(ParaValue))
                        break;
                    // A NULL SoSeq counts as 0 for both bounds.
                    temp = BuildString(" and coalesce(n.SoSeq,0)  >= ",ParaValue);
                    break;
                case "eSoSeq":
                    if (!IsInteger(ParaValue))
                        break;
                    temp = BuildString(" and coalesce(n.SoSeq,0)  <= ",ParaValue);
                    break;
                case "UnPlanQtyFlag":
                    // Only the value 0 adds the filter, keeping rows whose PlanQty exceeds CrdQty;
                    // any other non-blank value adds nothing.
                    if (ParaValue.Equals("0"))
                        temp = BuildString(" and (n.PlanQty>n.CrdQty) ");
                    break;
                default:
                    break;
            }
            // temp stays empty when a check above breaks early, so skipped conditions append
            // nothing.
            sb.Append(temp);
        }
    }
}
