/*
 * Loads process routings with their part, inspection, detail and resource tables, and saves them
 * as one set. It also checks whether routings, operation sequences or part links exist, lists a
 * routing's operation sequences, and navigates between records. All statements come from the
 * "SQLCPRouting" group under "SF" and run through the inherited helpers. Save assigns identity
 * values, then deletes the tables from resource rows up to the header and saves them from the
 * header down. Navigation has two forms: GetFirstId/GetLastId/GetPrevId/GetNextId without
 * permissions, and overloads with a dataAuthControl flag. The IDataNavigateDAC members call the
 * overloads with true.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.SF.DAC
{
    public class DACPRouting : DACObject, IDataNavigateDAC
    {
        public DACPRouting()
        {

        }

        #region method
        public int DeleteCommonPRoutingById(int proutingId)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PRoutingId", proutingId);
            // The affected-row count from _ExecuteNonQuery is returned unchanged, so 0 means no
            // row was deleted.
            return _ExecuteNonQuery("SF", "SQLCPRouting", "DeleteCommonPRoutingById", param);
        }
        /// <summary>
        /// 按指定标准id取得工艺路线的类型
        /// </summary>
        /// <param name="id">指定标准的id</param>
        /// <returns>返回制定标准的类型</returns>
        public int GetRoutingTypeById(int id)
        {
            // The new object is only a placeholder, and the scalar result always overwrites it.
            object obj = new object();
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PRoutingId", id);
            obj = _ExecuteScalar("SF", "SQLCPRouting", "GetRoutingTypeById", EnumSqlFunctionType.Query, param);
            // Null becomes -1, which Convert.ToInt16 keeps as -1. A value outside the Int16 range
            // throws OverflowException, and the short is widened to int on return.
            if (object.Equals(obj, null))
                obj = -1;
            return System.Convert.ToInt16(obj);
        }


        /// <summary>
        /// 针对PRouting中的记录，查看是否存在标准Id
        /// </summary>
        /// <param name="Id">记录Id</param>
        /// <returns>如果存在返回True ；不存在返回 False</returns>
        public bool IsPRoutingIdExist(int Id)
        {
            object objId;
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@Id", Id);
            // The statement yields a count, where null becomes 0 and any positive count means
            // true.
            objId = _ExecuteScalar("SF", "SQLCPRouting", "IsPRoutingIdExist", EnumSqlFunctionType.Query, param);
            if (object.Equals(objId, null))
                count = 0;
            else
                count = (int)objId;
            return (count > 0);
        }


        /// <summary>
        /// 针对PRouting中的记录，查看是否存在该工序
        /// </summary>
        /// <param name="id">工艺路线Id</param>
        /// <param name="seq">工序行号</param>
        /// <returns>如果存在返回True ；不存在返回 False</returns>
        public bool IsProutingOpSeqExist(int id, string seq)
        {
            object objId;
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PRoutingId", id);
            param.Add("@OpSeq", seq);
            // The routing id and the sequence text go to one statement together, and a null or
            // zero count gives false.
            objId = _ExecuteScalar("SF", "SQLCPRouting", "IsProutingOpSeqExist", EnumSqlFunctionType.Query, param);
            if (object.Equals(objId, null))
                count = 0;
            else
                count = (int)objId;
            return (count > 0);
        }

        /// <summary>
        /// 检查是否有对应的共用工艺路线
        /// </summary>
        /// <param name="Id">物料表的PartId</param>
        /// <returns>返回True ：存在 ；返回False :不存在</returns>
        public bool IsCommonProutingPart(int Id)
        {
            object objId;
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PartId", Id);
            // Follows the same count rule as IsProutingPart below, but runs the
            // IsCommonProutingPart statement with the part id.
            objId = _ExecuteScalar("SF", "SQLCPRouting", "IsCommonProutingPart", EnumSqlFunctionType.Query, param);
            if (object.Equals(objId, null))
                count = 0;
            else
                count = (int)objId;
            return (count > 0);
        }
        /// <summary>
        /// 检查是否有对应的工艺路线
        /// </summary>
        /// <param name="Id">物料表的PartId</param>
        /// <returns>返回True ：存在 ；返回False :不存在</returns>
        public bool IsProutingPart(int Id)
        {
            object objId;
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PartId", Id);
            // A null result is treated like a count of 0 and reports false.
            objId = _ExecuteScalar("SF", "SQLCPRouting", "IsProutingPart", EnumSqlFunctionType.Query, param);
            if (object.Equals(objId, null))
                count = 0;
            else
                count = (int)objId;
            return (count > 0);
        }

        public bool ChkPRoutingByPartOpseq(int id, DateTime date, string seq)
        {
            object objId;
            int count;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PartId", id);
            param.Add("@EffDate", date);
            param.Add("@OpSeq", seq);
            // The part id, the effective date as a DateTime and the sequence text are bound as
            // three parameters, and a null count gives false.
            objId = _ExecuteScalar("SF", "SQLCPRouting", "ChkPRoutingByPartOpseq", EnumSqlFunctionType.Query, param);
            if (object.Equals(objId, null))
                count = 0;
            else
                count = (int)objId;
            return (count > 0);
        }

        public int RetrieveById(DataSet doObj, int id)
        {
            int count = 0;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PRoutingId", id);
            // Only the header fill's count is returned. The four child fills reuse @PRoutingId and
            // their counts are ignored, so 0 means no header row even if child rows were filled.
            count = _Fill(doObj, "Prouting", "SF", "SQLCPRouting", "Prouting", EnumSqlFunctionType.CallFunction, param);
            _Fill(doObj, "ProutingPart", "SF", "SQLCPRouting", "SelectProutingPart_All", EnumSqlFunctionType.Query, param);
            _Fill(doObj, "ProutingDInsp", "SF", "SQLCPRouting", "SelectProutingDInsp_All", EnumSqlFunctionType.Query, param);
            _Fill(doObj, "ProutingDetail", "SF", "SQLCPRouting", "SelectProutingDetail_All", EnumSqlFunctionType.Query, param);
            _Fill(doObj, "ProutingDRes", "SF", "SQLCPRouting", "SelectProutingDRes_All", EnumSqlFunctionType.Query, param);
            return count;
        }

        public int GetFirstId()
        {
            ExecuteParameters param = new ExecuteParameters();
            // Runs FirstId with an empty parameter set and no permission parameters; the
            // dataAuthControl overload runs the same key with them.
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "FirstId", param);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        public int GetLastId()
        {
            ExecuteParameters param = new ExecuteParameters();
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "LastId", param);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        public int GetPrevId(int id)
        {
            ExecuteParameters param = new ExecuteParameters();
            // The current record id is bound as lowercase @id, unlike the @PRoutingId used by the
            // other statements.
            param.Add("@id", id);
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "PrevId", param);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        public int GetNextId(int id)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@id", id);
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "NextId", param);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        /// <summary>
        /// 保存工艺路线
        /// </summary>
        /// <param name="doObj"></param>
        public void Save(DataSet doObj)
        {
            PKSetterParameter setterParameter = new PKSetterParameter();
            setterParameter.Add(doObj, "PRouting", "sfc_prouting");
            setterParameter.Add(doObj, "ProutingDInsp", "sfc_proutingdinsp");
            setterParameter.Add(doObj, "ProutingDetail", "sfc_proutingdetail");
            setterParameter.Add(doObj, "ProutingDRes", "sfc_proutingdres");
            // ProutingPart is persisted below but not added to setterParameter, so this step
            // assigns no identity values to its rows.
            _SetIdentityValue(setterParameter);

            // The deletes go ProutingDRes, ProutingDetail, ProutingDInsp, ProutingPart, then
            // Prouting, which is the exact reverse of the saves that follow.
            _Persist(doObj, "ProutingDRes", "SF", "SQLCPRouting", "ProutingDRes", EnumSqlFunctionType.DeleteWithCondition, null);
            _Persist(doObj, "ProutingDetail", "SF", "SQLCPRouting", "ProutingDetail", EnumSqlFunctionType.DeleteWithCondition, null);
            _Persist(doObj, "ProutingDInsp", "SF", "SQLCPRouting", "ProutingDInsp", EnumSqlFunctionType.DeleteWithCondition, null);
            _Persist(doObj, "ProutingPart", "SF", "SQLCPRouting", "ProutingPart", EnumSqlFunctionType.DeleteWithCondition, null);
            _Persist(doObj, "Prouting", "SF", "SQLCPRouting", "Prouting", EnumSqlFunctionType.DeleteWithCondition, null);

            // The header is saved first and ProutingDRes last, mirroring the delete pass above.
            _Persist(doObj, "Prouting", "SF", "SQLCPRouting", "Prouting", EnumSqlFunctionType.Save, null);

            _Persist(doObj, "ProutingPart", "SF", "SQLCPRouting", "ProutingPart", EnumSqlFunctionType.Save, null);

            _Persist(doObj, "ProutingDInsp", "SF", "SQLCPRouting", "ProutingDInsp", EnumSqlFunctionType.Save, null);

            _Persist(doObj, "ProutingDetail", "SF", "SQLCPRouting", "ProutingDetail", EnumSqlFunctionType.Save, null);

            _Persist(doObj, "ProutingDRes", "SF", "SQLCPRouting", "ProutingDRes", EnumSqlFunctionType.Save, null);
        }
       
        public string[] GetOpSeqsByPRoutingId(int pRoutingId)
        {
            string[] opSeq;
            DataSet ds = new DataSet();

            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PRoutingId", pRoutingId);

            // The fill goes into a DataSet local to this call, and only the OpSeq column is read
            // back.
            _Fill(ds, "SFPRoutingDetail", "SF", "SQLCPRouting", "GetOpSeqsByPRoutingId", EnumSqlFunctionType.Query, param);

            // If the fill created no SFPRoutingDetail table, null is returned. A table with no
            // rows gives an empty array, and 3 rows give a 3-element array in row order.
            if (!object.Equals(ds.Tables["SFPRoutingDetail"], null))
            {
                opSeq = new string[ds.Tables["SFPRoutingDetail"].Rows.Count];
                int j = 0;
                foreach (DataRow dr in ds.Tables["SFPRoutingDetail"].Rows)
                {
                    // The cast needs OpSeq to hold a string, because a DBNull value throws
                    // InvalidCastException.
                    opSeq[j] = (string)dr["OpSeq"];
                    j++;
                }
            }
            else
            {
                opSeq = null;
            }
            return opSeq;
        }

        public int GetFirstId(bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();
            Hashtable customParam = null;
            if (dataAuthControl)
            {
                // With the flag set, the base class builds the permission table starting from
                // null; with it clear, customParam is passed as null.
                customParam = base._AddDataAuthControlParams(customParam);
            } 
            // Unlike GetFirstId(), the query type is passed explicitly along with customParam, and
            // no result still gives -1.
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "FirstId", EnumSqlFunctionType.Query, param, customParam);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        public int GetLastId(bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();
            Hashtable customParam = null;
            if (dataAuthControl)
            {
                customParam = base._AddDataAuthControlParams(customParam);
            } 
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "LastId", EnumSqlFunctionType.Query, param, customParam);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        public int GetPrevId(int id, bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@id", id);
            Hashtable customParam = null;
            if (dataAuthControl)
            {
                customParam = base._AddDataAuthControlParams(customParam);
            } 
            // The current id and any permission parameters are passed together, so the previous id
            // is sought relative to @id.
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "PrevId", EnumSqlFunctionType.Query, param, customParam);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }

        public int GetNextId(int id, bool dataAuthControl)
        {
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@id", id);
            Hashtable customParam = null;
            if (dataAuthControl)
            {
                customParam = base._AddDataAuthControlParams(customParam);
            } 
            object objId = _ExecuteScalar("SF", "SQLCPRouting", "NextId", EnumSqlFunctionType.Query, param, customParam);
            if (object.Equals(objId, null))
            {
                return -1;
            }
            return (int)objId;
        }


        #endregion
        #region IDataNavigateDAC 成员

        object IDataNavigateDAC.GetFirstId()
        {
            // Navigation through the interface always passes true, so permission parameters are
            // always added.
            return GetFirstId(true);
        }

        object IDataNavigateDAC.GetLastId()
        {
            return GetLastId(true);
        }

        object IDataNavigateDAC.GetNextId(object id)
        {
            // The interface id must be a boxed int; it is unboxed before the permission-aware
            // overload is called.
            return GetNextId((int)id, true);
        }

        object IDataNavigateDAC.GetPrevId(object id)
        {
            return GetPrevId((int)id, true);
        }

        #endregion
    }
}
