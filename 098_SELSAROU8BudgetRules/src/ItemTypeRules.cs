/*
 * Passes item type operations to one ItemTypeAccess, which is created lazily and shares this
 * object's TransactionWrapper. Delete, Update, GetItemType, Contains, GetItemTypes and
 * GetLastItemTypes do no transaction handling of their own, so they act within whatever state the
 * caller has put the wrapper in. IsUsed opens the connection itself, counts the rows in
 * bg_itemtype and closes the connection again.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using System.Data.SqlClient;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算项目类型管理
	/// </summary>
	public class ItemTypeRules:RulesBase, CodeUser
	{
        /// <summary>
        /// Created on the first GetAccess call, using the login and transaction held at that
        /// moment, and reused afterwards.
        /// </summary>
        private ItemTypeAccess mAccess;
		public ItemTypeRules(LoginData objLogin,TransactionWrapper objTrans = null)
			:base(objLogin,objTrans)
		{
			
		}
        /// <summary>
        /// 获取数据库连接
        /// </summary>
        /// <returns></returns>
        private ItemTypeAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new ItemTypeAccess(this.GetLoginData(), this.Transaction);
            }
            return mAccess;
        }

        /// <summary>
        ///预算项目类型删除
        /// </summary>
        /// <param name="itemtypecode"></param>
		public void Delete(string itemtypecode)
		{
            // Unlike ItemRules.Delete, this starts no transaction, so a caller needing rollback
            // must begin one on the shared wrapper first.
            GetAccess().Delete(itemtypecode);
		}
		/// <summary>
		/// 预算项目类型增加修改
		/// </summary>
		/// <param name="objs"></param>
		public void Update(ItemTypeCollection objs)
		{
			GetAccess().Update(objs);
		}
		/// <summary>
		/// 预算项目类型定义取得
		/// </summary>
		/// <param name="itemtypecode"></param>
		public ItemType GetItemType(string itemtypecode)
		{
			return GetAccess().GetItemType(itemtypecode);
		}
        /// <summary>
        /// Is Exists
        /// </summary>
        /// <param name="itemtypecode"></param>
        /// <returns></returns>
        public bool Contains(string itemtypecode)
        {
            return GetAccess().Contains(itemtypecode);
        }
		/// <summary>
		/// 取得预算项目类型集合
		/// </summary>
		/// <returns></returns>
		public ItemTypeCollection GetItemTypes()
		{
			return GetAccess().GetItemTypes();
		}
        /// <summary>
        /// 取得预算项目类型中最后一个作为结果集
        /// </summary>
        /// <returns></returns>
        public ItemTypeCollection GetLastItemTypes()
        {
            return GetAccess().GetLastItemTypes();
        }
        /// <summary>
        /// 本功能模块是否已经被使用
        /// </summary>
        /// <returns></returns>
        public bool IsUsed()
        {
            // IsUsed opens the connection without beginning a transaction, returns true when
            // bg_itemtype has any row, and closes the connection in finally.
            Transaction.Open();

            try
            {
                SqlCommand com = Transaction.NewCommand();
                com.CommandText = "select count(*) icount from bg_itemtype";
                if (Convert.ToInt16(com.ExecuteScalar()) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Transaction.Close();
            }
        }
	}

}
