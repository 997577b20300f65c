#region 备注

/*
 * 功能说明：工票主表数据库操作类。
 * */

#endregion


using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Loads, saves and navigates work-hour notes, which are kept as WorkhrNote and its related
    /// Sum, Reason, Detail and SumDetail tables in one DataSet supplied by the caller. All of this
    /// runs through SQLCWorkHrNote queries in the SF group. RetrieveById fills the tables, and Save
    /// assigns ids and then writes inserts and updates in a fixed table order. Scalar helpers
    /// return ids, codes, counts and completed quantities, each with its own null sentinel. The
    /// first, last, previous and next lookups pick a query family by note style and can add
    /// data-permission parameters, and DataNavigateWorkHrNoteTotal calls them through the
    /// navigation interface.
    /// </summary>
    public class DACWorkHrNote : DACObject
    {
        public DACWorkHrNote()
            : base()
        { }

        public int RetrieveById(DataSet doObj, int Id)
        {
            int resultCount = 0;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@WorkHrId", Id);
            resultCount = _Fill(doObj, "WorkhrNote", "SF", "SQLCWorkHrNote",
                "WorkhrNote", EnumSqlFunctionType.Get, ep);
            _Fill(doObj, "WorkhrNoteSum", "SF", "SQLCWorkHrNote",
                "SelectWorkhrNoteSum_All", EnumSqlFunctionType.Default, ep);
            _Fill(doObj, "WorkhrNoteReason", "SF", "SQLCWorkHrNote",
                "SelectWorkhrNoteReason_All", EnumSqlFunctionType.Default, ep);
            _Fill(doObj, "WorkhrNoteDetail", "SF", "SQLCWorkHrNote",
                "SelectWorkhrNoteDetail_All", EnumSqlFunctionType.Default, ep);
            // WorkhrNoteSumDetail is loaded here, but it is not among the tables that Save assigns
            // ids to or writes.
            _Fill(doObj, "WorkhrNoteSumDetail", "SF", "SQLCWorkHrNote",
                "SelectWorkhrNoteSumDetail_All", EnumSqlFunctionType.Default, ep);
            return resultCount;
        }

        public void Save(DataSet doObj)
        {
            SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter pkp =
                new SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter();
            pkp.Add(doObj, "WorkhrNote", "sfc_workhrnote");
            pkp.Add(doObj, "WorkhrNoteSum", "sfc_workhrnotesum");
            pkp.Add(doObj, "WorkhrNoteReason", "sfc_workhrnotereason");
            pkp.Add(doObj, "WorkhrNoteDetail", "sfc_workhrnotedetail");
            // A single _SetIdentityValue call covers the four registered tables, so every new row
            // has its id before any persist runs.
            this._SetIdentityValue(pkp);

            // Inserts run in this order: Detail, Reason, Sum, then WorkhrNote. The update pass
            // below runs in the reverse order. Keep both orders when editing, because each persist
            // call finishes before the next one starts.
            this._Persist(doObj, "WorkhrNoteDetail", "SF"
                , "SQLCWorkHrNote", "WorkhrNoteDetail", EnumSqlFunctionType.Add, null);
            this._Persist(doObj, "WorkhrNoteReason", "SF"
                , "SQLCWorkHrNote", "WorkhrNoteReason", EnumSqlFunctionType.Add, null);
            this._Persist(doObj, "WorkhrNoteSum", "SF"
                , "SQLCWorkHrNote", "WorkhrNoteSum", EnumSqlFunctionType.Add, null);
            this._Persist(doObj, "WorkhrNote", "SF"
                , "SQLCWorkHrNote", "WorkhrNote", EnumSqlFunctionType.Add, null);

            this._Persist(doObj, "WorkhrNote", "SF"
                , "SQLCWorkHrNote", "WorkhrNote", EnumSqlFunctionType.Update, null);
            this._Persist(doObj, "WorkhrNoteSum", "SF"
                , "SQLCWorkHrNote", "WorkhrNoteSum", EnumSqlFunctionType.Update, null);
            this._Persist(doObj, "WorkhrNoteReason", "SF"
                , "SQLCWorkHrNote", "WorkhrNoteReason", EnumSqlFunctionType.Update, null);
            this._Persist(doObj, "WorkhrNoteDetail", "SF"
                , "SQLCWorkHrNote", "WorkhrNoteDetail", EnumSqlFunctionType.Update, null);
        }

        /// <summary>
        /// A null result gives 0 here, not -1 as in the other id lookups of this class, so callers
        /// must test for 0.
        /// </summary>
        public int GetIdByCode(string code)
        {
            object objReturn;
            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@Code", code);
            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetIdByCode", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (int)objReturn;
        }

        /// <summary>
        /// A null result becomes an empty string, and a non-null result must be a string for the
        /// cast to succeed.
        /// </summary>
        public string GetCodeById(int id)
        {
            object objReturn;

            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@Id", id);
            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetCodeById", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return "";
            else
                return (string)objReturn;
        }

        /// <summary>
        /// -1 means the query gave null, which keeps that case apart from a real count of 0.
        /// </summary>
        public int GetCntByCode(string code)
        {
            object objReturn;

            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@Code", code);
            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetCntByCode", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return -1;
            else
                return (int)objReturn;
        }

        /// <summary>
        /// Parameters come only from the Hashtable ht, since the ExecuteParameters argument is
        /// null. The method returns the affected row count from _ExecuteNonQuery.
        /// </summary>
        public int AddMoRoutingShift(Hashtable ht)
        {
            int cnt = 0;

            cnt = this._ExecuteNonQuery("SF", "SQLCWorkHrNote",
                "AddMoRoutingShift", EnumSqlFunctionType.Default, null, ht);
            return cnt;
        }

        /// <summary>
        /// Like AddMoRoutingShift, this passes ht in place of ExecuteParameters, and a null result
        /// gives -1.
        /// </summary>
        public int GetMoRoutingShiftIdByCode(Hashtable ht)
        {
            object objReturn;

            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetMoRoutingShiftIdByCode", EnumSqlFunctionType.Default, null, ht);
            if (Object.Equals(objReturn, null))
                return -1;
            else
                return (int)objReturn;
        }

        public int GetCntByShiftId(int MoRoutingDId, int WorkShiftId)
        {
            object objReturn;

            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@MoRoutingDId", MoRoutingDId);
            exeParams.Add("@WorkShiftId", WorkShiftId);
            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetCntByShiftId", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return -1;
            else
                return (int)objReturn;
        }

        public int GetCntByMoRoutingDId(int MoRoutingDId)
        {
            object objReturn;

            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@MoRoutingDId", MoRoutingDId);
            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetCntByMoRoutingDId", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return -1;
            else
                return (int)objReturn;
        }

        /// <summary>
        /// The result is unboxed as a decimal, so the query must yield a decimal, and a null result
        /// counts as 0 completed.
        /// </summary>
        public decimal GetCompletedQtyByMoRoutingShiftId(int MoRoutingShiftId)
        {
            object objReturn;

            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@MoRoutingShiftId", MoRoutingShiftId);
            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetCompletedQtyByMoRoutingShiftId", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (decimal)objReturn;
        }

        public decimal GetCompletedQtyByMoRoutingDId(int MoRoutingDId)
        {
            object objReturn;

            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@MoRoutingDId", MoRoutingDId);
            objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote",
                "GetCompletedQtyByMoRoutingDId", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (decimal)objReturn;
        }

        /// <summary>
        /// Uses the _ExecuteNonQuery overload that takes no function type. It returns true only
        /// when at least one row was affected, so an id that matches nothing gives false.
        /// </summary>
        public bool UpdDocNo(int id, string docno)
        {
            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@WorkHrId", id);
            exeParams.Add("@DocCode", docno);
            int eRet = this._ExecuteNonQuery("SF", "SQLCWorkHrNote"
                , "UpdDocNo", exeParams);
            if (eRet < 1)
                return false;
            return true;
        }

        /// <summary>
        /// Without data authority control, vHTParam stays null and the query runs with no extra
        /// parameters. With it, the table returned by _AddDataAuthControlParams is passed along.
        /// OrgTotal selects FirstId and every other style selects DetailSFirstId, and a null result
        /// gives -1.
        /// </summary>
        public int GetFirstId(bool dataAuthControl, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle ews)
        {
            Hashtable vHTParam = null;
            if (dataAuthControl)
            {
                vHTParam = this._AddDataAuthControlParams(vHTParam);
            }
            object objReturn = null;
            if (ews == SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal)
            {
                objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote", "FirstId"
                , EnumSqlFunctionType.Default, null, vHTParam);
            }
            else
            {
                objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote", "DetailSFirstId"
                , EnumSqlFunctionType.Default, null, vHTParam);
            }

            if (Object.Equals(objReturn, null))
                return -1;
            return (int)objReturn;
        }

        /// <summary>
        /// Mirrors GetFirstId using LastId or DetailSLastId, with the same permission handling and
        /// -1 for null.
        /// </summary>
        public int GetLastId(bool dataAuthControl, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle ews)
        {
            Hashtable vHTParam = null;
            if (dataAuthControl)
            {
                vHTParam = this._AddDataAuthControlParams(vHTParam);
            }
            object objReturn = null;
            if (ews == SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal)
            {
                objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote", "LastId"
                , EnumSqlFunctionType.Default, null, vHTParam);
            }
            else
            {
                objReturn = this._ExecuteScalar("SF", "SQLCWorkHrNote", "DetailSLastId"
                , EnumSqlFunctionType.Default, null, vHTParam);
            }

            if (Object.Equals(objReturn, null))
                return -1;
            return (int)objReturn;
        }

        public int GetPrevId(string code, bool dataAuthControl, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle ews)
        {
            ExecuteParameters vEParam = new ExecuteParameters();
            vEParam.Add("@DocCode", code);
            Hashtable vHTParam = null;
            if (dataAuthControl)
            {
                vHTParam = this._AddDataAuthControlParams(vHTParam);
            }
            object objReturn = null;
            if (ews == SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal)
            {
                objReturn =
                this._ExecuteScalar("SF"
                , "SQLCWorkHrNote", "PrevId", EnumSqlFunctionType.Default, vEParam, vHTParam);
            }
            else
            {
                objReturn =
                    this._ExecuteScalar("SF"
                    , "SQLCWorkHrNote", "DetailSPrevId", EnumSqlFunctionType.Default, vEParam, vHTParam);
            }

            if (Object.Equals(objReturn, null))
                return -1;
            return (int)objReturn;
        }

        /// <summary>
        /// Serves as the next-record counterpart of GetPrevId. It chooses NextId or DetailSNextId
        /// by the same style test and returns -1 for null.
        /// </summary>
        public int GetNextId(string code, bool dataAuthControl, SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle ews)
        {
            ExecuteParameters vEParam = new ExecuteParameters();
            vEParam.Add("@DocCode", code);
            Hashtable vHTParam = null;
            if (dataAuthControl)
            {
                vHTParam = this._AddDataAuthControlParams(vHTParam);
            }
            object objReturn = null;
            if (ews == SelsaRo.U8.WELNOREN.Common.EnumWorkHrNoteStyle.OrgTotal)
            {
                objReturn =
                    this._ExecuteScalar("SF"
                    , "SQLCWorkHrNote", "NextId", EnumSqlFunctionType.Default, vEParam, vHTParam);
            }
            else
            {
                objReturn =
                    this._ExecuteScalar("SF"
                    , "SQLCWorkHrNote", "DetailSNextId", EnumSqlFunctionType.Default, vEParam, vHTParam);
            }

            if (Object.Equals(objReturn, null))
                return -1;
            return (int)objReturn;
        }


    }
}
