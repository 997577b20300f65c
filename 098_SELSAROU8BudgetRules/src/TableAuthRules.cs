/*
 * Turns budget-table authorization requests into rows of a TableAuthData set and hands them to
 * TableAuthAccess for saving or deletion. Each method builds its own access object from the
 * inherited account connection string. Every row it writes gets the same fixed values: business
 * object "BG", an empty class code, function "RW" and IsDefault false. When a save returns false,
 * the access object's ShareString is copied into this object's ShareString so the caller can read
 * it. Exceptions from the access layer are rethrown to the caller.
 */
using System;
using SELSARO.U8.Budget.Access;
using System.Data;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Rules
{
    public class TableAuthRules : RulesBase
    {
        public TableAuthRules(string strAccountSqlConnectionString)
            : base(strAccountSqlConnectionString)
        {

        }

        public bool UpdateTableAuthData(TableAuthData data, string UserCode, string IsUserGroup)
        {
            try
            {
                // Overwrites the four fixed columns on every row the caller supplied, replacing
                // any values already there. The user, table and user-group columns are left as
                // given.
                foreach (DataRow item in data.Tables[0].Rows)
                {
                    item["cBusObID"] = "BG";
                    item["cClassCode"] = "";
                    item["cFuncID"] = "RW";
                    item["IsDefault"] = false;
                }
                TableAuthAccess access = new TableAuthAccess(this.AccountSqlConnectionString);
                // UserCode and IsUserGroup are passed through unchanged; the other methods in this
                // class pass empty strings here instead.
                if (access.UpdateTableAuthData(data, UserCode, IsUserGroup))
                {
                    return true;
                }
                else
                {
                    // Copies the access layer's ShareString before returning false; a true result
                    // leaves this object's ShareString untouched.
                    this.ShareString = access.ShareString;
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 添加预算表授权
        /// </summary>
        /// <param name="strUserCode">用户编号</param>
        /// <param name="strTableCode">预算表编号</param>
        /// <returns>是否成功添加</returns>
        public bool AddTableAuthByUserCode(string strUserCode, string strTableCode)
        {
            try
            {
                TableAuthAccess access = new TableAuthAccess(this.AccountSqlConnectionString);
                TableAuthData data = new TableAuthData();

                // Builds a single row for one user, with isUserGroup fixed at 0 and the same fixed
                // columns that UpdateTableAuthData sets.
                DataRow row = data.Tables[0].NewRow();
                row["cUserId"] = strUserCode;
                row["cACCode"] = strTableCode;
                row["isUserGroup"] = 0;
                row["cBusObID"] = "BG";
                row["cClassCode"] = "";
                row["cFuncID"] = "RW";
                row["IsDefault"] = false;

                data.Tables[0].Rows.Add(row);

                if (access.UpdateTableAuthData(data, "", ""))
                {
                    return true;
                }
                else
                {
                    this.ShareString = access.ShareString;
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除预算表授权
        /// </summary>
        /// <param name="TableCode">预算表编码</param>
        /// <returns>是否成功</returns>
        public bool DeleteTableAuthByTableCode(string TableCode)
        {
            try
            {
                TableAuthAccess access = new TableAuthAccess(this.AccountSqlConnectionString);
                // Returns the access layer's result directly. Unlike the save methods, a false
                // result here does not copy ShareString.
                return access.DeleteTableAuthDataByTableCode(TableCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据部门编码指定授权
        /// </summary>
        /// <param name="strDepCode">部门编号</param>
        /// <param name="strTableCode">预算表编码</param>
        /// <returns>是否添加成功</returns>
        public bool SetTableAuthByDepartCode(string strDepCode, string strTableCode)
        {
            try
            {
                TableAuthAccess access = new TableAuthAccess(this.AccountSqlConnectionString);
                //查询出部门下的所有人
                DataTable dt = access.GetUserListByDepCode(strDepCode);


                TableAuthData data = new TableAuthData();

                // Adds one row per user returned for the department, copying that record's cUserId
                // and isUserGroup. A department with no users leaves the set empty, and that empty
                // set is still passed to UpdateTableAuthData.
                foreach (DataRow drdt in dt.Rows)
                {
                    DataRow row = data.Tables[0].NewRow();
                    row["cUserId"] = drdt["cUserId"];
                    row["cACCode"] = strTableCode;
                    row["isUserGroup"] = drdt["isUserGroup"];
                    row["cBusObID"] = "BG";
                    row["cClassCode"] = "";
                    row["cFuncID"] = "RW";
                    row["IsDefault"] = false;

                    data.Tables[0].Rows.Add(row);
                }


                // Saves all of the department's rows in one call, so the result is a single true
                // or false for the whole set.
                if (access.UpdateTableAuthData(data, "", ""))
                {
                    return true;
                }
                else
                {
                    this.ShareString = access.ShareString;
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
