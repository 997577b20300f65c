namespace UFIDA.U8.Framework.LoginPlugInterface
{
	/// <summary>
	/// CA登陆验证使用的接口
	/// </summary>
	public interface ICertCAIdentityServer
	{
		/// <summary>
		/// 获取服务端参数，协商方式
		/// </summary>
		/// <returns>用户要求的问题编码</returns>
		string GetServerPara();

		/// <summary>
		/// 获取服务端参数，预分配方式
		/// </summary>
		/// <param name="random">随机数</param>
		/// <returns>用户要求的问题编码</returns>
		string GetServerPara(string random);

	
		/// <summary>
		/// 验证证书
		/// </summary>
		/// <param name="signedData">签名数据</param>
		/// <returns>失败返回错误代码（EUserNotFound, EUserCertError, EInvalidUserName, EIntegrationCheckNOFound），成功返回"0"</returns>
		string Validate(SignedDataContext signedData);
	}
}
