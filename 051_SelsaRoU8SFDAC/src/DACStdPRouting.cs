#region 备注

/*
 * 
 * 功能说明：标准工艺路线（母厂）表数据库操作
 * 
 * */

#endregion


using System;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Answers lookups on standard routing records of a part by running single-value queries under
    /// SQLCStdPRouting in the SF group. Each method builds its own ExecuteParameters, calls the
    /// inherited _ExecuteScalar once with a query key, and turns a null result into a sentinel: -1
    /// for the id lookups, and 0 for the two counts and for GetNextVersion. The class holds no
    /// fields, so the methods depend only on their arguments and the base class, and may be called
    /// in any order.
    /// </summary>
    public class DACStdPRouting : DACObject
    {
        public DACStdPRouting()
            : base()
        { }

        /// <summary>
        /// Finds the routing id for a part at a given date through the GetIdByDate query, and
        /// returns -1 when that query gives null, so callers must test for -1 before using the id.
        /// </summary>
        public int GetIdByDate(int partId, DateTime versionDate)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@VersionDate", versionDate);
            getValue = _ExecuteScalar("SF", "SQLCStdPRouting", "GetIdByDate",
                                        EnumSqlFunctionType.Default, ep);
            // Only null is mapped to -1. Any other result must be a boxed int, because the cast
            // below unboxes and does not convert.
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else
                return (int)getValue;
        }

        /// <summary>
        /// Takes the same parameters and follows the same -1 rule as GetIdByDate. Only the query
        /// key GetIdByEffDate differs, so that query alone decides which row is matched.
        /// </summary>
        public int GetIdByEffDate(int partId, DateTime versionDate)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@VersionDate", versionDate);
            getValue = _ExecuteScalar("SF", "SQLCStdPRouting", "GetIdByEffDate",
            EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else
                return (int)getValue;
        }

        public int GetIdByVersion(int partId, int version)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@Version", version);
            getValue = _ExecuteScalar("SF", "SQLCStdPRouting", "GetIdByVersion",
                                        EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        /// <summary>
        /// 以PartId为条件查找标准工艺路线（有效）数量
        /// </summary>
        /// <param name="partId">partId</param>
        /// <returns>工艺路线数量</returns>
        public int GetStdProutingCntByPartId(int partId)
        {
            ExecuteParameters eParams = new ExecuteParameters();
            eParams.Add("@PartId", partId);

            object objReturn = this._ExecuteScalar("SF", "SQLCStdPRouting", "GetStdProutingCntByPartId"
                , EnumSqlFunctionType.Default, eParams);

            // A null result becomes 0, the same value as a real count of zero, so callers cannot
            // tell the two apart.
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (int)objReturn;
        }
		
		/// <summary>
        /// 以PartId为条件查找标准工艺路线（无效）数量
        /// </summary>
        /// <param name="partId">partId</param>
        /// <returns>工艺路线数量</returns>
        public int GetStdProutingCntByPartIdForDisuse(int partId)
        {
            ExecuteParameters eParams = new ExecuteParameters();
            eParams.Add("@PartId", partId);
            // Works like the count above, but under the ForDisuse query key, with the same rule of
            // 0 for null.
            object objReturn = this._ExecuteScalar("SF",
                "SQLCStdPRouting", "GetStdProutingCntByPartIdForDisuse",
                EnumSqlFunctionType.Default, eParams);
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (int)objReturn;
        }

        /// <summary>
        /// Returns the value of the GetNextVersion query for the part, or 0 when that query gives
        /// null. No arithmetic is done here, so any increment belongs to the query itself.
        /// </summary>
        public int GetNextVersion(int partId)
        {
            ExecuteParameters eParams = new ExecuteParameters();
            eParams.Add("@PartId", partId);
            object objReturn = this._ExecuteScalar("SF",
                "SQLCStdPRouting", "GetNextVersion",
                EnumSqlFunctionType.Default, eParams);
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (int)objReturn;
        }

        public int GetIdByVersion_Lock(int partId, int version)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@Version", version);
            getValue = _ExecuteScalar("SF", "SQLCStdPRouting"
                , "GetIdByVersion_Lock",
                EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        /// <summary>
        /// Serves as the _Lock counterpart of GetIdByEffDate: the parameters are the same and null
        /// still gives -1, and only the query key differs.
        /// </summary>
        public int GetIdByEffDate_Lock(int partId, DateTime versionDate)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@VersionDate", versionDate);
            getValue = _ExecuteScalar("SF", "SQLCStdPRouting"
                , "GetIdByEffDate_Lock",
                EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else
                return (int)getValue;
        }

        public int GetIdByVersionStatus(int partId, int version, int[] status)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@Version", version);
            ep.Add("@Status1", status[0]);
            ep.Add("@Status2", status[1]);
            ep.Add("@Status3", status[2]);
            getValue = _ExecuteScalar("SF", "SQLCStdPRouting", "GetIdByVersionStatus",
                EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        /// <summary>
        /// Serves as the date counterpart of GetIdByVersionStatus, with the same three-element
        /// status rule and -1 for a null result.
        /// </summary>
        public int GetIdByDateStatus(int partId, DateTime versionDate, int[] status)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@VersionDate", versionDate);
            ep.Add("@Status1", status[0]);
            ep.Add("@Status2", status[1]);
            ep.Add("@Status3", status[2]);
            getValue = _ExecuteScalar("SF", "SQLCStdPRouting", "GetIdByDateStatus",
                EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }
    }
}
