/*
 * Abstract base that pairs a login context with a TransactionWrapper. When no wrapper is passed
 * in, it creates one from the login's account connection string. It also carries a free-form
 * ShareString and a protected hook that lets subclasses adjust the login during construction.
 */
namespace SELSARO.U8.Budget.SystemFramework
{
    public abstract class TransactionBase : ITransaction
    {
        #region Variables
        private LoginData login;
		private TransactionWrapper transaction;

        /// <summary>
        /// 串联字符串
        /// </summary>
	    private string shareString = "";
        #endregion

        #region Constructor
        public TransactionBase(LoginData pLogin, TransactionWrapper pTransation)
        {
			login = pLogin;

			// When pTransation is null, pLogin must not be null, because its connection string is
			// read here before the null check below.
			if( pTransation == null )
				transaction = new TransactionWrapper(login.AccountDatabaseConnectionString,null);
			else
				transaction = pTransation;        

			// The virtual hook runs inside the base constructor, so an override executes before
			// the subclass constructor body and cannot rely on fields that body sets.
			if (login != null)
				SetLoginData(ref login);
        }
        #endregion

        #region Properties
        /// <summary>
		/// 事务
		/// </summary>
		public TransactionWrapper Transaction
		{			
			get{return transaction;}
		}
        /// <summary>
        /// 串联字符串
        /// </summary>
        public string ShareString
        {
            get { return shareString; }
            set { shareString = value; }
        } 	
        #endregion

        #region Methods
		/// <summary>
		/// 获取Login上下文数据
		/// </summary>
		/// <returns></returns>
		public LoginData GetLoginData()
		{
			return login;
		}

		/// <summary>
		/// 设置Login上下文信息
		/// </summary>
		/// <param name="objLogin"></param>
		public void SetLoginData(LoginData objLogin)
		{
			// Replaces the login without calling the protected ref hook.
			login = objLogin;
		}

		/// <summary>
		/// 构造时调整登录上下文(如挂上权限数据)
		/// </summary>
		protected virtual void SetLoginData(ref LoginData pLogin)
		{
		}
        #endregion
    }
}
