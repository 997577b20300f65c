/*
 * Looks up users by their string id through the BAS executor and wraps the first row returned. The
 * item exposes the user name.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Users by id.</summary>
    public partial class UserRef
    {
        /// <summary>
        /// Any non-null item counts as valid. A user who is not found comes back from the indexer
        /// as null and fails this check.
        /// </summary>
        public bool IsValidRefItem(UserRefItem item)
        {
            return item != null;
        }

        public UserRefItem this[string userId]
        {
            get { return (UserRefItem)_GetItem(userId); }
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFUser_LoadByUserID((string)key, this);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new UserRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class UserRefItem
    {
        public string UserName
        {
            get { return DataRow.IsNull("UserName") ? null : (string)DataRow["UserName"]; }
        }
    }
}
