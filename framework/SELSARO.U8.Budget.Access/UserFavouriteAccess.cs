// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class UserFavouriteAccess : AccessBase
	{
		public UserFavouriteAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			Save(objUserFavourite);
			return true;
		}

		public SELSARO.U8.Budget.BO.UserFavourite GetUserFavourite(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			return ToEntity<SELSARO.U8.Budget.BO.UserFavourite>(Find());
		}

		public SELSARO.U8.Budget.BO.UserFavourite GetUserFavouriteWithoutUserId(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			return ToEntity<SELSARO.U8.Budget.BO.UserFavourite>(Find());
		}

		public SELSARO.U8.Budget.BO.UserFavouriteCollection GetUserFavourites()
		{
			return ToCollection<SELSARO.U8.Budget.BO.UserFavouriteCollection>(Find());
		}

		public void Delete(SELSARO.U8.Budget.BO.UserFavourite objUserFavourite)
		{
			Save(objUserFavourite);
		}

		public void Update(SELSARO.U8.Budget.BO.UserFavouriteCollection objs)
		{
			Save(objs);
		}
	}
}
