/*
 * Holds a user's favourite entry as four string properties that only store and return their
 * fields.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 用户收藏夹设置类
	/// </summary>
    public class UserFavourite
	{
			
		#region 定义属性
		private string mUserID;
		private string mFavouriteURI;
		private string mFavouriteInfo;
		/// <summary>
		/// Only MenuID starts as an empty string; the other three fields start as null.
		/// </summary>
		private string mMenuID=string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserFavourite()
		{
		}
		/// <summary>
		/// 用户标识
		/// </summary>
		public string UserID
		{
			get
			{
				return mUserID;
			}

			set
			{
				mUserID = value;
			}
		}
		/// <summary>
		/// 收藏Uri
		/// </summary>
		public string FavouriteURI
		{
			get
			{
				return mFavouriteURI;
			}

			set
			{
				// Stored as given; the text is not parsed or checked as a URI.
				mFavouriteURI = value;
			}
		}
		/// <summary>
		/// 收藏Info
		/// </summary>
		public string FavouriteInfo
		{
			get
			{
				return mFavouriteInfo;
			}

			set
			{
				mFavouriteInfo = value;
			}
		}
		/// <summary>
		/// 菜单ID
		/// </summary>
		public string MenuID
		{
			get
			{
				return mMenuID;
			}

			set
			{
				mMenuID = value;
			}
		}
		#endregion

	}
}
