/*
 * Holds a group's id, name and role id as three string properties that only store and return their
 * fields.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	///用户组 
	/// </summary>
    public class Group
    {

        #region 属性定义

        /// <summary>
        /// All three fields start as null until assigned.
        /// </summary>
        private string mGroupID;

        private string mGroupName;

        private string mAuthID;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Group()
        {
        }
        /// <summary>
        /// 用户组代码
        /// </summary>
        public string GroupID
        {
            get
            {
                return mGroupID;
            }

            set
            {
                mGroupID = value;
            }
        }
        /// <summary>
        /// 用户组名称
        /// </summary>
        public string GroupName
        {
            get
            {
                return mGroupName;
            }

            set
            {
                mGroupName = value;
            }
        }
        /// <summary>
        /// 审批角色代码
        /// </summary>
        public string AuthID
        {
            get
            {
                return mAuthID;
            }

            set
            {
                // Stored as given; nothing here checks it against any role list.
                mAuthID = value;
            }
        }
        #endregion

    }
}
