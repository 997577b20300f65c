// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Reads and writes users' favourite entries, identified by the pair of user id and favourite
	/// URI, by handing column-name and value pairs to the access-base helpers. Lookups by the pair
	/// return one entity, the URI-only lookup ignores the user, and writes hand a whole collection
	/// to Save; each instance is bound to a login and a transaction wrapper passed in.
	/// </summary>
	public class UserFavouriteAccess : AccessBase
	{
		public UserFavouriteAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 用户的这项喜好(按喜好插件标识)是否已有
		/// </summary>
		public bool Contains(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			// A match needs both columns, so the same URI stored for another user does not count.
			return Count("cUserID", objUserFavourite.UserID, "cFavouriteURI", objUserFavourite.FavouriteURI) > 0;
		}

		public SELSARO.U8.Budget.BO.UserFavourite GetUserFavourite(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			return ToEntity<SELSARO.U8.Budget.BO.UserFavourite>(Find("cUserID", objUserFavourite.UserID, "cFavouriteURI", objUserFavourite.FavouriteURI));
		}

		/// <summary>
		/// 任一用户的这项喜好
		/// </summary>
		public SELSARO.U8.Budget.BO.UserFavourite GetUserFavouriteWithoutUserId(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			// The filter has no user column, so rows of every user holding this URI reach
			// ToEntity.
			return ToEntity<SELSARO.U8.Budget.BO.UserFavourite>(Find("cFavouriteURI", objUserFavourite.FavouriteURI));
		}

		public SELSARO.U8.Budget.BO.UserFavouriteCollection GetUserFavourites()
		{
			return ToCollection<SELSARO.U8.Budget.BO.UserFavouriteCollection>(Find());
		}

		public void Delete(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			// Deletes by the same user-and-URI pair that Contains checks.
			Remove("cUserID", objUserFavourite.UserID, "cFavouriteURI", objUserFavourite.FavouriteURI);
		}

		public void Update(SELSARO.U8.Budget.BO.UserFavouriteCollection objs)
		{
			Save(objs);
		}
	}
}
