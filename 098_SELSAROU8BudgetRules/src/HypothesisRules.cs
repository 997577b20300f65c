/*
 * Exposes hypothesis reads, updates and deletes by passing each call to one lazily created
 * HypothesisAccess bound to the shared transaction, and reports whether any hypothesis row exists.
 */
using System;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
    public class HypothesisRules : RulesBase , CodeUser
    {
        private HypothesisAccess mAccess;



        /// <summary>
        /// 预算假设业务方法
        /// </summary>
        /// <param name="objLogin">用户数据类</param>
        /// <param name="objTrans">事务类</param>
        public HypothesisRules(LoginData objLogin, TransactionWrapper objTrans = null) : base(objLogin , objTrans)
        {
        }

        /// <summary>
        /// Creates the access object on the first call and reuses it for the lifetime of this
        /// object.
        /// </summary>
        private HypothesisAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new HypothesisAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        #region 删除预算假设分类
        public void Delete(string hypcode)
        {
            GetAccess().Delete(hypcode);
        }
        #endregion


        #region 更新预算假设
        public void Update(HypothesisCollection objs)
        {
            GetAccess().Update(objs);
        }
        #endregion

        public Hypothesis GetHypothesis(string hypcode)
        {
            return GetAccess().GetHypothesis(hypcode);
        }

        public bool Contains(string hypcode)
        {
            return GetAccess().Contains(hypcode);
        }

        public HypothesisCollection GetHypothesiss()
        {
            return GetAccess().GetHypothesiss();
        }

        /// <summary>
        /// Returns true when bg_hypothesis holds at least one row, whatever its content. The
        /// connection is opened for the query and closed in every case, and errors are rethrown.
        /// </summary>
        public bool IsUsed()
        {
            Transaction.Open();
            try
            {
                SqlCommand cmd = Transaction.NewCommand();
                cmd.CommandText = "select count(*) icount from bg_hypothesis";
                if (Convert.ToInt16(cmd.ExecuteScalar()) > 0) return true;
                else return false;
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
