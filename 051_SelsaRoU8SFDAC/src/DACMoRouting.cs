/*
 * Reads and writes production order routing data through named statements in the SQLCMoRouting
 * group of the SF module. Scalar lookups return a fixed default when the query yields null, and
 * the Is-methods treat a positive count as true. RetrieveById fills a header table and four child
 * tables into the caller's DataSet. Save sets key values for the same five tables, then deletes
 * children first and saves the header first. Navigation methods pick a MoOrder or RemOrder
 * statement from EnumMoOrder, optionally adding data-permission parameters.
 */
using System;
using System.Collections;

using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Common;
namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Every method builds its own ExecuteParameters and the class declares no fields, so no state
    /// carries over between calls.
    /// </summary>
    public class DACMoRouting : DACObject
    {
        /// <summary>
        /// Returns -1 when the lookup yields null; any other result is unboxed directly as int.
        /// </summary>
        public int GetDIdByOpSeq(int MoDId, string OpSeq)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoDId", MoDId);
            param.Add("@OpSeq", OpSeq);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "GetDIdByOpSeq", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }
        /// <summary>
        /// Fills a temporary table named Routhing and copies the first column of each row into an
        /// int array in row order. For example, three rows holding 7, 9 and 12 give {7, 9, 12}, and
        /// an empty result gives a zero-length array.
        /// </summary>
        public int[] GetIdByMoDId(int MoDId)
        {
            int[] IdList;

            DataSet dataset = new DataSet();
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoDId", MoDId);

            this._Fill(dataset, "Routhing", "SF", "SQLCMoRouting", "GetIdByMoDId", EnumSqlFunctionType.ExecuteScalar, param);

            if (!Object.Equals(dataset.Tables[0], null))
            {    
                IdList = new int [dataset.Tables[0].Rows.Count] ;
                int i = 0;
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    // Convert.ToInt32 accepts any convertible numeric column, unlike the direct
                    // int unboxing the scalar methods use.
                    IdList[i] = Convert.ToInt32(row[0]);
                    i++;
                }
            }
            else
            {
                IdList = null;
            }
            return IdList;
        }
        /// <summary>
        /// Looks up the shift for one routing detail and work shift; unlike GetDIdByOpSeq, a null
        /// result maps to 0 rather than -1.
        /// </summary>
        public int GetShiftId(int MoRoutingDId, int WorkShiftId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingDId", MoRoutingDId);
            param.Add("@WorkShiftId", WorkShiftId);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "GetShiftId", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null))
                return (0);
            return (int)varRet;
        }
        /// <summary>
        /// IsDIdExist, IsIdExist, IsQcByDId and IsWsByDId share one pattern. A null scalar means
        /// false; otherwise the result is unboxed as int and any value above 0 means true, so a
        /// count of 2 also gives true.
        /// </summary>
        public bool IsDIdExist(int MoRoutingDId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingDId", MoRoutingDId);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "IsDIdExist", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null)) return false;
            int i = (int)varRet;
            return i > 0;
        }
        public bool IsIdExist(int MoRoutingId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingId", MoRoutingId);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "IsIdExist", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null)) return false;
            int i = (int)varRet;
            return i > 0;
        }
        /// <summary>
        /// Same as IsIdExist, except the Hashtable from _AddDataAuthControlParams is passed along
        /// with the parameters, so the IsIdExistByAuth statement also receives the data-permission
        /// values.
        /// </summary>
        public bool IsIdExistByAuth(int MoRoutingId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingId", MoRoutingId);

            // ht starts null and is replaced by whatever _AddDataAuthControlParams returns; that
            // result is passed on unchanged.
            Hashtable ht = null;
            ht = this._AddDataAuthControlParams(ht);

            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "IsIdExistByAuth", EnumSqlFunctionType.ExecuteScalar, param, ht);

            if (Object.Equals(varRet, null)) return false;
            int i = (int)varRet;
            return i > 0;
        }
        public bool IsQcByDId(int MoRoutingDId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingDId", MoRoutingDId);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "IsQcByDId", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null)) return false;
            int i = (int)varRet;
            return i > 0;

        }
        /// <summary>
        /// Defaults to 1 when nothing comes back, and uses Convert.ToInt32, so any convertible
        /// numeric result is accepted.
        /// </summary>
        public int GetOpTransTypeByDId(int MoRoutingDId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingDId", MoRoutingDId);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "GetOpTransTypeByDId", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null)) return (1);
            return Convert.ToInt32(varRet);
        }
        /// <summary>
        /// Returns an empty string rather than null when the lookup yields nothing; a non-null
        /// result must already be a string, or the cast throws.
        /// </summary>
        public string GetNextReportOpSeqByDId(int MoRoutingDId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingDId", MoRoutingDId);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "GetNextReportOpSeqByDId", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null))
                return "";
            return (string)varRet;
        }
        public bool IsWsByDId(int MoRoutingDId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingDId", MoRoutingDId);
            Object varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "IsWsByDId", EnumSqlFunctionType.ExecuteScalar, param);
            if (Object.Equals(varRet, null)) return false;
            int i = (int)varRet;
            return i > 0;
        }
        /// <summary>
        /// Registers each of the five routing tables with its voucher type, then calls
        /// _SetIdentityValue before any _Persist, so key setting runs on the DataSet before any
        /// statement executes.
        /// </summary>
        public void Save(DataSet doObj)
        {
            PKSetterParameter pkList = new PKSetterParameter();
            // Table names and voucher codes come in pairs from ConstDef; a table persisted below
            // without a pair here is left out of key setting.
            pkList.Add(doObj, ConstDef.DataTable_Morouting, ConstDef.VoucherType_Morouting);
            pkList.Add(doObj, ConstDef.DataTable_MoroutingInsp, ConstDef.VoucherType_MoroutingInsp);
            pkList.Add(doObj, ConstDef.DataTable_MoroutingDetail, ConstDef.VoucherType_MoroutingDetail);
            pkList.Add(doObj, ConstDef.DataTable_MoroutingRes, ConstDef.VoucherType_MoroutingRes);
            pkList.Add(doObj, ConstDef.DataTable_MoroutingShift, ConstDef.VoucherType_MoroutingShift);
            
            // The non-query pass, marked as deletion, runs over the child tables Res, Shift,
            // Detail and Insp before the Morouting header. The stored-procedure pass then runs in
            // reverse: header first, children after.
            this._SetIdentityValue(pkList);
            //删除工艺路线资源表、班次表
            _Persist(doObj, ConstDef.DataTable_MoroutingRes, "SF", "SQLCMoRouting", 
                "MoroutingRes", EnumSqlFunctionType.ExecuteNonQuery, null);
            // Res and Shift are handled together in both passes: before Detail when deleting and
            // after Detail when saving.
            this._Persist(doObj, ConstDef.DataTable_MoroutingShift, "SF", "SQLCMoRouting", 
                "MoroutingShift", EnumSqlFunctionType.ExecuteNonQuery, null);
            //删除工艺路线明细表
            _Persist(doObj, ConstDef.DataTable_MoroutingDetail, "SF", "SQLCMoRouting", 
                "MoroutingDetail", EnumSqlFunctionType.ExecuteNonQuery, null);

            //删除工艺路线检验表
            _Persist(doObj, ConstDef.DataTable_MoroutingInsp, "SF", "SQLCMoRouting", 
                "MoroutingInsp", EnumSqlFunctionType.ExecuteNonQuery, null);

            //删除工艺路线
            _Persist(doObj, ConstDef.DataTable_Morouting, "SF", "SQLCMoRouting",
                "Morouting", EnumSqlFunctionType.ExecuteNonQuery, null);

            //保存工艺路线
            _Persist(doObj, ConstDef.DataTable_Morouting, "SF", "SQLCMoRouting",
                "Morouting", EnumSqlFunctionType.ExecuteStoredProcedure, null);
            
            //保存工艺路线检验表
            _Persist(doObj, ConstDef.DataTable_MoroutingInsp, "SF", "SQLCMoRouting", 
                "MoroutingInsp", EnumSqlFunctionType.ExecuteStoredProcedure, null);

            //保存工艺路线明细表
            _Persist(doObj, ConstDef.DataTable_MoroutingDetail, "SF", "SQLCMoRouting", 
                "MoroutingDetail", EnumSqlFunctionType.ExecuteStoredProcedure, null);

            //保存工艺路线资源表、班次表
            _Persist(doObj, ConstDef.DataTable_MoroutingRes, "SF", "SQLCMoRouting", 
                "MoroutingRes", EnumSqlFunctionType.ExecuteStoredProcedure, null);
            // Saving ends with Shift, so every child table is written after the header it belongs
            // to.
            this._Persist(doObj, ConstDef.DataTable_MoroutingShift, "SF", "SQLCMoRouting", 
                "MoroutingShift", EnumSqlFunctionType.ExecuteStoredProcedure, null);
        }
        public int RetrieveById(DataSet doObj, int id)
        {
            int rowCount = 0;

            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingId", id);

            rowCount = this._Fill(doObj, ConstDef.DataTable_Morouting,
                "SF", "SQLCMoRouting", "Morouting",
                EnumSqlFunctionType.DataAdapterFill, param);

            this._Fill(doObj, ConstDef.DataTable_MoroutingInsp,
                "SF", "SQLCMoRouting", "SelectMoroutingInsp_All",
                EnumSqlFunctionType.ExecuteScalar, param);

            this._Fill(doObj, ConstDef.DataTable_MoroutingDetail,
                "SF", "SQLCMoRouting", "SelectMoroutingDetail_All",
                EnumSqlFunctionType.ExecuteScalar, param);

            this._Fill(doObj, ConstDef.DataTable_MoroutingRes,
                "SF", "SQLCMoRouting", "SelectProutingDRes_All",
                EnumSqlFunctionType.ExecuteScalar, param);
            this._Fill(doObj, ConstDef.DataTable_MoroutingShift,
                "SF", "SQLCMoRouting", "SelectMoroutingShift_All",
                EnumSqlFunctionType.ExecuteScalar, param);
            return rowCount;
        }
        /// <summary>
        /// Works without data-permission parameters. EnumMoOrder.MO_DOCCODE selects the
        /// FirstIdMoOrder statement and any other value selects FirstIdRemOrder; a null result
        /// gives -1.
        /// </summary>
        public int GetFirstId(EnumMoOrder type)
        {
            ExecuteParameters param = new ExecuteParameters();
            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "FirstIdMoOrder", param);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "FirstIdRemOrder", param);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        /// <summary>
        /// Mirrors GetFirstId using the LastId statements, with -1 for a null result.
        /// </summary>
        public int GetLastId(EnumMoOrder type)
        {
            ExecuteParameters param = new ExecuteParameters();
            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "LastIdMoOrder", param);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "LastIdRemOrder", param);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        public int GetPrevId(int id, EnumMoOrder type)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@id", id);
            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "PrevIdMoOrder", param);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "PrevIdRemOrder", param);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        /// <summary>
        /// Forward counterpart of GetPrevId using the NextId statements; a null scalar gives -1.
        /// </summary>
        public int GetNextId(int id, EnumMoOrder type)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@id", id);
            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "NextIdMoOrder", param);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting", "NextIdRemOrder", param);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        /// <summary>
        /// Checks a routing against the personnel permission. If the permission Hashtable is null
        /// or its User value is empty, it returns true without running any query.
        /// </summary>
        public bool IsMoRoutingExistsByAuth(int moroutingid)
        {
            ExecuteParameters param = new ExecuteParameters();

            Hashtable ht = null;
            ht = this._AddDataAuthControlParams(ht, EnumAuthControlType.EnumAuthControlType_Personnel);
            string v_str1 = "";
            if (ht != null)
            {
                // Convert.ToString yields an empty string for a missing key, so an absent User and
                // an empty User both lead to the early true.
                v_str1 = Convert.ToString(ht["User"]);
            }
            if (v_str1 == "")
            {
                return true;
            }

            param.Add("@MoRoutingId", moroutingid);
            param.Add("@v_str1", v_str1);

            // Runs as an embedded SQL statement through _ExecuteNonQuery, with @v_str1 carrying
            // the User value; any returned value above 0 counts as true.
            int i = this._ExecuteNonQuery("SF", "SQLCMoRouting", "IsMoRoutingExistsByAuth",
                EnumSqlFunctionType.ExecuteEmbededSqlStatement, param);

            return (Convert.ToInt32(i) > 0);
        }

        /// <summary>
        /// Adds data-permission parameters only when dataAuthControl is true; when it is false, ht
        /// stays null and is passed as null.
        /// </summary>
        public int GetFirstId(EnumMoOrder type, bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();

            Hashtable ht = null;
            if (dataAuthControl)
            {
                ht = this._AddDataAuthControlParams(ht);
            }

            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "FirstIdMoOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "FirstIdRemOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        /// <summary>
        /// Same statement choice and -1 default as GetLastId(type), plus the optional permission
        /// Hashtable.
        /// </summary>
        public int GetLastId(EnumMoOrder type, bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();

            Hashtable ht = null;
            if (dataAuthControl)
            {
                ht = this._AddDataAuthControlParams(ht);
            }

            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "LastIdMoOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "LastIdRemOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        public int GetPrevId(int id, EnumMoOrder type, string mocode, int moseq, bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@id", id);
            param.Add("@MoCode", mocode);
            param.Add("@MoSeq", moseq);
            Hashtable ht = null;
            if (dataAuthControl)
            {
                ht = this._AddDataAuthControlParams(ht);
            }

            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "PrevIdMoOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "PrevIdRemOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        /// <summary>
        /// Forward counterpart of the five-argument GetPrevId, with the same parameters and the
        /// same -1 default.
        /// </summary>
        public int GetNextId(int id, EnumMoOrder type, string mocode, int moseq, bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@id", id);
            param.Add("@MoCode", mocode);
            param.Add("@MoSeq", moseq);
            Hashtable ht = null;
            if (dataAuthControl)
            {
                ht = this._AddDataAuthControlParams(ht);
            }

            Object varRet = null;
            if (type == EnumMoOrder.MO_DOCCODE)
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "NextIdMoOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);
            else
                varRet = this._ExecuteScalar("SF", "SQLCMoRouting",
                    "NextIdRemOrder", EnumSqlFunctionType.ExecuteScalar, param, ht);

            if (Object.Equals(varRet, null))
                return (-1);
            return (int)varRet;
        }

        /// <summary>
        /// Always adds data-permission parameters and fills a table named OpTransFormData. Returns
        /// null when fewer than 1 row came back, so callers get null rather than an empty DataSet.
        /// </summary>
        public DataSet GetOpTransFormDataByMoDId(int id)
        {
            DataSet moroutingData = new System.Data.DataSet();
            int rowCount = -1;

            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoDId", id);

            Hashtable ht = null;
            ht = this._AddDataAuthControlParams(ht);

            // The catch rethrows the caught exception, so a failed fill reaches the caller and no
            // DataSet is returned.
            try
            {
                rowCount = this._Fill(moroutingData, "OpTransFormData",
                    "SF", "SQLCMoRouting", "GetOpTransFormDataByMoDId",
                    EnumSqlFunctionType.ExecuteScalar, param, ht);
            }
            catch (Exception e)
            {
                throw e;
            }

            // A count of 0 returns null, so the DataSet built above is discarded even if it holds
            // an empty table.
            if (rowCount < 1)
            {
                return null;
            }

            return moroutingData;

        }

        public DataSet GetOpTransFormDataByMoRoutingDId(int id)
        {
            DataSet moroutingData = new System.Data.DataSet();
            int rowCount = -1;

            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingDId", id);

            Hashtable ht = null;
            ht = this._AddDataAuthControlParams(ht);

            try
            {
                rowCount = this._Fill(moroutingData, "OpTransFormData",
                    "SF", "SQLCMoRouting", "GetOpTransFormDataByMoRoutingDId",
                    EnumSqlFunctionType.ExecuteScalar, param, ht);
            }
            catch (Exception e)
            {
                throw e;
            }

            if (rowCount < 1)
            {
                return null;
            }

            return moroutingData;
        }

        public DataSet GetWorkHrNoteDataByMoDId(int id)
        {
            DataSet moroutingData = new System.Data.DataSet();
            int rowCount = -1;

            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoDId", id);

            Hashtable ht = null;
            ht = this._AddDataAuthControlParams(ht);

            try
            {
                rowCount = this._Fill(moroutingData, "WorkHrNoteData",
                    "SF", "SQLCMoRouting", "GetWorkHrNoteDataByMoDId",
                    EnumSqlFunctionType.ExecuteScalar, param, ht);
            }
            catch (Exception e)
            {
                throw e;
            }

            if (rowCount < 1)
            {
                return null;
            }

            return moroutingData;
        }

    }
}
