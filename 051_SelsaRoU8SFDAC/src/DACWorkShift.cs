#region 备注

/*
 * 功能说明：班次表数据库操作类。
 * */

#endregion


using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Handles shift rows in a DataSet table named WorkShift through SQLCWorkShift queries in the
    /// SF group. It fills rows by id or in full, saves them, checks whether an id exists, and steps
    /// first, last, previous and next by numeric id. The id lookups return -1 when the query gives
    /// null.
    /// </summary>
    public class DACWorkShift : DACObject
    {
        public DACWorkShift()
            : base()
        { }

        /// <summary>
        /// Returns the count from the WorkShift fill, and the rows are added to the caller's
        /// DataSet.
        /// </summary>
        public int RetrieveById(DataSet doObj, int Id)
        {
            int resultCount = 0;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@WorkShiftId", Id);
            resultCount = _Fill(doObj, "WorkShift", "SF", "SQLCWorkShift",
                "WorkShift", EnumSqlFunctionType.Get, ep);
            return resultCount;
        }


        public int RetrieveAll(DataSet doObj)
        {
            ExecuteParameters ep = new ExecuteParameters();
            int resultCount = _Fill(doObj, "WorkShift", "SF", "SQLCWorkShift",
                "SelectAll", EnumSqlFunctionType.Default, ep);
            return resultCount;
        }

        public int GetFirstId()
        {
            // Uses the short _ExecuteScalar overload, which takes no function type and no
            // parameters.
            object getValue = _ExecuteScalar("SF", "SQLCWorkShift", "FirstId", null);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        public int GetLastId()
        {
            object getValue = _ExecuteScalar("SF", "SQLCWorkShift", "LastId", null);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        public int GetPrevId(int Id)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@CurrentId", Id);
            object getValue = _ExecuteScalar("SF", "SQLCWorkShift", "PrevId", ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }


        public int GetNextId(int Id)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@CurrentId", Id);
            object getValue = _ExecuteScalar("SF", "SQLCWorkShift", "NextId", ep);
            if (Object.Equals(getValue, null))
            {
                return -1;
            }
            else return (int)getValue;
        }

        /// <summary>
        /// Ids are set before the Add pass so that new rows are inserted with their key, and the
        /// Update pass then follows for changed rows.
        /// </summary>
        public void Save(DataSet doObj)
        {
            SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter pkp =
                new SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter();
            pkp.Add(doObj, "WorkShift", "sfc_workshift");

            this._SetIdentityValue(pkp);
            this._Persist(doObj, "WorkShift", "SF",
                "SQLCWorkShift", "WorkShift", EnumSqlFunctionType.Add, null);
            this._Persist(doObj, "WorkShift", "SF",
                "SQLCWorkShift", "WorkShift", EnumSqlFunctionType.Update, null);
        }

        /// <summary>
        /// 以Id为条件，检查班次是否存在
        /// </summary>
        /// <param name="workShiftId">班次ID</param>
        /// <returns>true，存在；false，不存在</returns>
        public bool IsIdExist(int workShiftId)
        {
            ExecuteParameters eParams = new ExecuteParameters();
            eParams.Add("@workShiftId", workShiftId);
            // The result is unboxed with no null check, so the IsIdExist query must always give an
            // int. Any value above 0 means the shift exists: for example, 2 gives true and 0 gives
            // false.
            int i = (int)this._ExecuteScalar("SF", "SQLCWorkShift",
                "IsIdExist", EnumSqlFunctionType.Default, eParams);
            if (i > 0)
                return true;
            else
                return false;
        }

        public int GetIdByCode(string code)
        {
            ExecuteParameters exeParams = new ExecuteParameters();
            exeParams.Add("@code", code);
            object objReturn = this._ExecuteScalar("SF", "SQLCWorkShift",
                "GetIdByCode", EnumSqlFunctionType.Default, exeParams);
            if (Object.Equals(objReturn, null))
                return -1;
            return (int) objReturn;
        }
    }
}
