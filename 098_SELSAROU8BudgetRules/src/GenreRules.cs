/*
 * Wraps a GenreAccess, created on first use, for genre lookups, updates and deletes. IsUsed
 * queries the genre table directly through the transaction wrapper.
 */
using System;
using System.Data.SqlClient;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Summary description for GenreRules.
	/// </summary>
	public class GenreRules : RulesBase,CodeUser
	{
		private GenreAccess mAccess;

		public GenreRules(LoginData objLogin,TransactionWrapper objTrans)
			:base(objLogin,objTrans)
		{
			
		}

		#region CodeUser 成员
		/// <summary>
		/// The access object is built on the first call and reused afterwards, so later calls use
		/// the Transaction that was current on that first call.
		/// </summary>
		private GenreAccess GetAccess()
		{
			if (mAccess == null)
			{
				mAccess = new GenreAccess(GetLoginData(),Transaction);
			}
			return mAccess;
		}

		public void Delete(string genrecode)
		{
			GetAccess().Delete(genrecode);

		}
		public void Update(GenreCollection objs)
		{
			GetAccess().Update(objs);
		}
		public Genre GetGenre(string genrecode)
		{
			return GetAccess().GetGenre(genrecode);
		}
		#endregion


		#region CodeUser 成员


		public bool Contains(string genrecode)
		{
			return GetAccess().Contains(genrecode);
		}
		#endregion

		public GenreCollection GetGenres()
		{
			return GetAccess().GetGenres();
		}

		public GenreCollection GetLastGenres()
		{
			return GetAccess().GetLastGenres();
		}
		/// <summary>
		/// The count query runs between Open and a Close in finally; the method returns true when
		/// the table holds at least one row.
		/// </summary>
		public bool IsUsed()
		{

			Transaction.Open();
			try{
				SqlCommand cmd = Transaction.NewCommand();
				cmd.CommandText = "select count(*) icount from bg_genre";
				if (Convert.ToInt16(cmd.ExecuteScalar()) > 0)
					return true;
				else
					return false;
				
			}
			catch(Exception e){
				throw e;
			}
			finally{
				Transaction.Close(); 
			}
		}

	}
}
