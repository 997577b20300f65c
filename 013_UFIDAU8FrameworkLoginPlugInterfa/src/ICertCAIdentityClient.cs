using System;

namespace UFIDA.U8.Framework.LoginPlugInterface
{
	/// <summary>
	/// 签名结果
	/// </summary>
	public enum SignDataResult
	{
		/// <summary>
		/// 签名成功 
		/// </summary>
		SIGN_OK = 0,

		/// <summary>
		/// 密码为空 
		/// </summary>
		SIGN_USER_PIN_NULL = 1,

		/// <summary>
		/// 密码错误 
		/// </summary>
		SIGN_USER_PIN_WRONG = 2,

		/// <summary>
		/// 配置文件错误 
		/// </summary>
		SIGN_CONFIGFILE_WRONG = 3,

		/// <summary>
		/// 用户的属性或者证书错误 
		/// </summary>
		SIGN_USER_KEY_WRONG = 4,

		/// <summary>
		/// 验证的时候发生错误  
		/// </summary>
		SIGN_VERIFY_SIGNEDDATA_ERROR = 5,

		/// <summary>
		/// 用户不存在 
		/// </summary>
		SIGN_USER_DOESNT_EXIST = 6,

		/// <summary>
		/// 未知错误
		/// </summary>
		SIGN_ERROR_UNKNOWN = 7
	}

	/// <summary>
	/// CA登陆验证使用的接口
	/// </summary>
	[System.Runtime.InteropServices.Guid("3343558B-B0F9-45c3-B650-3818E4CF80F9")]
	public interface ICertCAIdentityClient
	{
		/// <summary>
		/// 得到签名信息
		/// </summary>
		/// <param name="oid">用户编码</param>
		/// <param name="pin">密码</param>
		/// <param name="serverPara">服务端提供的参数</param>
		/// <param name="signedData">签名的数据,客户端填入用于签名的字符串，是从服务端填入的(上下文)信息</param>
		/// <returns>签名结果</returns>
		SignDataResult GetSignedData(string oid, string pin, string serverPara, ref SignedDataContext signedData);		
	}
}
