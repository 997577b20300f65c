namespace UFIDA.U8.HR.Framework.DbAccess
{
	/// <summary>
	/// DbSession对象的工厂类，对创建的类型进行控制
	/// </summary>
	public class DbSessionFactory
	{
		/// <summary>
		/// 用于控制需要创建的Session的类型。
		/// 返回的类型根据传入的参数进行相应的改变，
		/// 如果传入true，则返回一个支持事务的对象，否则返回一个不支持事务的对象。
		/// </summary>
		/// <param name="connectionString">数据库连接字符串</param>
		/// <param name="transaction">是否支持事务</param>
		/// <returns>新创建的数据库访问对象</returns>
		public static IDbSession CreateDbSession(string connectionString, bool transaction)
		{
			// true gives a session that never opens its own connection, so the caller must call
			// Open and Close. false gives a session that opens and closes the connection around
			// each call.
			if (transaction)
				return new SqlDbSession(connectionString);

			return new SimpleSqlDbSession(connectionString);
		}

		/// <summary>
		/// 用于默认的Session的类型。
		/// 如果不传入后面的参数，默认返回一个支持事务的对象
		/// </summary>
		/// <param name="connectionString">数据库连接字符串</param>
		public static IDbSession CreateDbSession(string connectionString)
		{
			// With no flag, a transactional session is returned, and the caller must call Open
			// before use.
			return CreateDbSession(connectionString, true);
		}
	}
}
