/*
 * Exposes operations for table authorization data to callers, delegating each one to a data-access
 * or rules object and adding no logic of its own. Reads and deletes by user code or group code go
 * through one TableAuthAccess built in the constructor. Updates go through a TableAuthRules object
 * created for each call. The user and group lookups by AccID and YearID also create their access
 * objects per call. When a delete or update returns false, the helper's ShareString is copied into
 * this facade's ShareString. Every exception is rethrown wrapped in an AppException.
 */
using System;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// ±í¶î°²È«ÐÔÃÅÃæ
    /// </summary>
   public class TableAuthFacade:FacadeBase
    {
       /// <summary>
       /// One instance is shared by the four get and delete methods for the life of the facade; the
       /// update and the AccID/YearID lookups do not use it.
       /// </summary>
       TableAuthAccess mTableAuthAccess;
       public TableAuthFacade(string AccountSqlConnectionString)
            : base(AccountSqlConnectionString)
        {
            // Built from the same connection string handed to the base constructor, so the field
            // and the per-call objects all receive one connection string.
            mTableAuthAccess = new TableAuthAccess(AccountSqlConnectionString);
        }

        /// <summary>
        /// ¸üÐÂ±í¶îÈ¨ÏÞ
        /// </summary>
        /// <param name="UserCode">µ±Ç°²Ù×÷ÈË¹¤ºÅ</param>
        public bool UpdateTableAuthData(TableAuthData data,string UserCode,string IsUserGroup)
        {
            try
            {
                // A new rules object per call means the ShareString read below belongs only to
                // this update.
                TableAuthRules Rules = new TableAuthRules(AccountSqlConnectionString); 
                if(Rules.UpdateTableAuthData(data,UserCode,IsUserGroup))
                {
                    return true;
                }
                else
                {
                    // ShareString is set only on a false result; a true result leaves whatever
                    // value it already held.
                    ShareString = Rules.ShareString;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, even one that is already an AppException, becomes a new
                // AppException with the same message and the original kept as the inner exception.
                AppException ex1 = new AppException(ex.Message, ex);
                throw ex1;
            }
        }

        /// <summary>
        /// Í¨¹ýÓÃ»§¹¤ºÅ»ñµÃ±í¶îÈ¨ÏÞ
        /// </summary>
        public TableAuthData GetTableAuthDataByUserCode(string UserCode)
        {
            try
            {
                // UserCode is passed through unchecked, so null or empty values reach the access
                // layer as given.
                return mTableAuthAccess.GetTableAuthDataByUserCode(UserCode);
            }
            catch (System.Exception ex)
            {
                AppException ex1 = new AppException(ex.Message, ex);
                throw ex1;
            }
        }

        /// <summary>
        /// Í¨¹ýÓÃ»§×é±àÂë»ñµÃ±í¶îÈ¨ÏÞ
        /// </summary>
        public TableAuthData GetTableAuthDataByGroupCode(string GroupCode)
        {
            try
            {
                return mTableAuthAccess.GetTableAuthDataByGroupCode(GroupCode);
            }
            catch (System.Exception ex)
            {
                AppException ex1 = new AppException(ex.Message, ex);
                throw ex1;
            }
        }

        /// <summary>
        /// É¾³ýÄ³ÓÃ»§¹¤ºÅ¶ÔÓ¦µÄ±í¶îÈ¨ÏÞ
        /// </summary>
        /// <param name="UserCode">ÓÃ»§¹¤ºÅ</param>
        public bool DeleteTableAuthDataByUserCode(string UserCode)
        {
            try
            {
                // Same pattern as the update, except that ShareString comes from the shared access
                // object, not a fresh one.
                if (mTableAuthAccess.DeleteTableAuthDataByUserCode(UserCode))
                    return true;
                else
                {
                    ShareString = mTableAuthAccess.ShareString;
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                AppException ex1 = new AppException(ex.Message, ex);
                throw ex1;
            }
        }



        /// <summary>
        /// É¾³ýÄ³Óû§×é±àÂë¶ÔÓ¦µÄ±í¶îÈ¨ÏÞ
        /// </summary>
        /// <param name="GroupCode">Óû§×é±àÂë</param>
        public bool DeleteTableAuthDataByGroupCode(string GroupCode)
        {
            try
            {
                if (mTableAuthAccess.DeleteTableAuthDataByGroupCode(GroupCode))
                    return true;
                else
                {
                    ShareString = mTableAuthAccess.ShareString;
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                AppException ex1 = new AppException(ex.Message, ex);
                throw ex1;
            }
        }

        /// <summary>
        /// Í¨¹ýÕÊÌ×Ä¬ÈÏ²ÎÊýµÄÕÊÌ×ºÅºÍÄê¶ÈID»ñÈ¡ËùÓÐÓÃ»§¶ÔÏóÊµÌå
        /// </summary>
        /// <param name="AccID">ÕÊÌ×ºÅ</param>
        /// <param name="YearID">Äê¶ÈID</param>
        public UserData GetUserDataByAccIDAndYearID(string AccID, string YearID)
        {
            try
            {
                // Created per call and not kept in a field, so nothing is shared with other
                // methods.
                UserAccess mUserAccess = new UserAccess(AccountSqlConnectionString);
                return mUserAccess.GetUserDataByAccIDAndYearID(AccID, YearID);
            }
            catch (System.Exception ex)
            {
                AppException ex1 = new AppException(ex.Message, ex);
                throw ex1;
            }
        }

        /// <summary>
        /// Í¨¹ýÕÊÌ×Ä¬ÈÏ²ÎÊýµÄÕÊÌ×ºÅºÍÄê¶ÈID»ñÈ¡ËùÓÐÓÃ»§×é¶ÔÏóÊµÌå
        /// </summary>
        /// <param name="AccID">ÕÊÌ×ºÅ</param>
        /// <param name="YearID">Äê¶ÈID</param>
        public GroupData GetGroupDataByAccIDAndYearID(string AccID, string YearID)
        {
            try
            {
                // Mirrors the user lookup above, but returns GroupData from a new GroupAccess.
                GroupAccess mGroupAccess = new GroupAccess(AccountSqlConnectionString);
                return mGroupAccess.GetGroupDataByAccIDAndYearID(AccID, YearID);
            }
            catch (System.Exception ex)
            {
                AppException ex1 = new AppException(ex.Message, ex);
                throw ex1;
            }
        }
    }
}
