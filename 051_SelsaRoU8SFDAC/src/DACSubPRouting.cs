#region 备注

/*
 * 
 * 功能说明：子工厂工艺路线（子厂）表数据库操作
 * 
 * */

#endregion


using System;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Looks up sub-factory routing records of a part by scalar queries under SQLCSubPRouting in
    /// the SF group, keyed by an identification code string rather than by a version or a date.
    /// Each method fills its own ExecuteParameters and calls _ExecuteScalar once. It maps null to
    /// -1 for id lookups or to 0 for counts, and nothing is kept between calls.
    /// </summary>
    public class DACSubPRouting : DACObject
    {
        public DACSubPRouting()
            : base()
        { }

        /// <summary>
        /// identCode is passed on exactly as given, so any trimming or case handling must happen
        /// before the call, and a null result gives -1.
        /// </summary>
        public int GetIdByIdentCode(int partId, string identCode)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@IdentCode", identCode);
            getValue = _ExecuteScalar("SF", "SQLCSubPRouting", "GetIdByIdentCode",
                                        EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        /// <summary>
        /// Takes the same parameters and follows the same -1 rule as GetIdByIdentCode, but runs
        /// under the GetIdByIdentCode_Lock key.
        /// </summary>
        public int GetIdByIdentCode_Lock(int partId, string identCode)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@IdentCode", identCode);
            getValue = _ExecuteScalar("SF", "SQLCSubPRouting", "GetIdByIdentCode_Lock",
                                        EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        /// <summary>
        /// 以PartId为条件查找子工厂工艺路线（有效）数量
        /// </summary>
        /// <param name="partId">partId</param>
        /// <returns>工艺路线数量</returns>
        public int GetSubProutingCntByPartId(int partId)
        {
            ExecuteParameters eParams = new ExecuteParameters();
            eParams.Add("@PartId", partId);

            object objReturn = this._ExecuteScalar("SF", "SQLCSubPRouting", "GetSubProutingCntByPartId"
                , EnumSqlFunctionType.Default, eParams);

            // 0 stands for both a null result and a real count of zero.
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (int)objReturn;
        }
		
		/// <summary>
        /// 以PartId为条件查找子工厂工艺路线（无效）数量
        /// </summary>
        /// <param name="partId">partId</param>
        /// <returns>工艺路线数量</returns>
        public int GetSubProutingCntByPartIdForDisuse(int partId)
        {
            ExecuteParameters eParams = new ExecuteParameters();
            eParams.Add("@PartId", partId);
            // Works like the count above, but under the ForDisuse key, with 0 for null.
            object objReturn = this._ExecuteScalar("SF",
                "SQLCSubPRouting", "GetSubProutingCntByPartIdForDisuse",
                EnumSqlFunctionType.Default, eParams);
            if (Object.Equals(objReturn, null))
                return 0;
            else
                return (int)objReturn;
        }

        public int GetIdByIdentCodeStatus(int partId, string identCode, int[] status)
        {
            object getValue;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@PartId", partId);
            ep.Add("@IdentCode", identCode);
            ep.Add("@Status1", status[0]);
            ep.Add("@Status2", status[1]);
            ep.Add("@Status3", status[2]);
            getValue = _ExecuteScalar("SF", "SQLCSubPRouting", "GetIdByIdentCodeStatus",
                EnumSqlFunctionType.Default, ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }
    }

}
