/*
 * Holds the UserTypeEnum values 0 to 2 inside an otherwise empty class.
 */
using System;
using System.Web;
using System.Web.Security;


namespace SELSARO.SYDAFEN.Common.Enum
{
	public class UserEnum
	{
		#region 用户类型的枚数类型
		public enum UserTypeEnum
		{
			OnUsing = 0,
			NoUsing = 1,
			All = 2
		}
		#endregion

		public UserEnum()
		{
		}
	}
}
