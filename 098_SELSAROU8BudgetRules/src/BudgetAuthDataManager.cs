/*
 * Caches login authorization data in static SortedLists. Per-user data is keyed by user ID plus
 * the lowercased, trimmed account connection string. Relation and auth lists are keyed per account
 * by the connection string alone. getAuthData loads a user's data once through AuthSetAccess and
 * subscribes AuthDataRemove to the login's LogOffEvent, so the user entry is dropped at logoff. On
 * every call it then attaches the account-wide relations and auths. RelationsClear empties all
 * three caches, and Ht is a separate public table of form-code mappings.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 权限数据管理者,权限数据信息在整个登录的生命周期中是一直占用内存的数据.
	/// </summary>
	public class BudgetAuthDataManager
	{
        /// <summary>
        /// Read by SetCaclNodeDataAuth to replace a form code with its mapped value; the setter
        /// swaps the whole table.
        /// </summary>
        private static Hashtable mHt = new Hashtable();
        public static Hashtable Ht
        {
            get
            {
                return mHt;
            }
            set
            {
                mHt = value;
            }
        }

		public static BudgetAuthData getAuthData(LoginData logindata)
		{
			if (authdatalist == null)
				authdatalist = new SortedList();
			// Key example: user "u1" with connection string " Server=A " gives "u1||server=a".
			// AuthDataRemove builds its key the same way, so logoff removes the matching entry.
			if (!authdatalist.Contains(logindata.UserID + "||" + logindata.AccountDatabaseConnectionString.ToLower().Trim()))
			{
				BudgetAuthData authdata = new BudgetAuthData();
				using (AuthSetAccess setaccess = new AuthSetAccess(logindata, null))
				{
					authdata = setaccess.GetUserAuthData(logindata.UserID);
				}
				authdatalist.Add(logindata.UserID + "||" + logindata.AccountDatabaseConnectionString.ToLower().Trim(), authdata);
				// The handler is subscribed only on the loading path, so a login that hits an
				// existing entry adds no further handler.
				logindata.LogOffEvent += new AuthDataChangeHandle(AuthDataRemove);
			}
			BudgetAuthData authdatas = (BudgetAuthData)authdatalist[logindata.UserID + "||" + logindata.AccountDatabaseConnectionString.ToLower().Trim()];
			// Relations and auths are reassigned on each call, so the returned object always
			// carries the current account-level cache entries.
			authdatas.AuthRelations = getAuthRelations(logindata);
			authdatas.Auths = getAuths(logindata);
			return authdatas;
		}

		private static ArrayList getAuthRelations(LoginData logindata)
		{
			if (authrelations == null)
				authrelations = new SortedList();
			// Cached once per account and shared by every user of the same connection string.
			if (!authrelations.Contains(logindata.AccountDatabaseConnectionString.ToLower().Trim()))
			{
				using (AuthRelationAccess access = new AuthRelationAccess(logindata, null))
				{
					ArrayList relations = new ArrayList();
					relations = access.GetAuthRelations();
					authrelations.Add(logindata.AccountDatabaseConnectionString.ToLower().Trim(), relations);
				}
			}
			return (ArrayList)authrelations[logindata.AccountDatabaseConnectionString.ToLower().Trim()];
		}

		private static ArrayList getAuths(LoginData logindata)
		{
			if (auths == null)
				auths = new SortedList();
			if (!auths.Contains(logindata.AccountDatabaseConnectionString.ToLower().Trim()))
			{
				using (AuthSetAccess setaccess = new AuthSetAccess(logindata, null))
				{
					ArrayList arr = new ArrayList();
					arr = setaccess.GetAuths();
					auths.Add(logindata.AccountDatabaseConnectionString.ToLower().Trim(), arr);
				}
			}
			return (ArrayList)auths[logindata.AccountDatabaseConnectionString.ToLower().Trim()];
		}

		public static void AuthDataRemove(string UserID, string AcountConStr)
		{
			if (authdatalist != null)
				authdatalist.Remove(UserID + "||" + AcountConStr.ToLower().Trim());
		}
		/// <summary>
		/// After this, the next getAuthData call reloads user data, relations and auths through the
		/// access classes.
		/// </summary>
		public static void RelationsClear()
		{
			if (authrelations != null)
				authrelations.Clear();
			if (authdatalist != null)
				authdatalist.Clear();
			if (auths != null)
				auths.Clear();
		}

		private static SortedList authrelations;
		private static SortedList authdatalist;
		private static SortedList auths;
		

	}
}
