/*
 * Holds the signature and certificate strings that ICertCAIdentityClient.GetSignedData fills
 * through its ref parameter and ICertCAIdentityServer.Validate reads; Serializable lets it be
 * serialized.
 */
using System;

namespace UFIDA.U8.Framework.LoginPlugInterface
{
	/// <summary>
	/// 上下文信息
	/// </summary>
	[Serializable]
	public class SignedDataContext
	{
		/// <summary>
		/// Both fields stay null until set, and the setters accept any value unchecked.
		/// </summary>
		private string m_SignData;
		private string m_Cert;

		/// <summary>
		/// 签名结果；客户端设置，服务端需要时获取此值。
		/// </summary>
		public string SignData
		{
			get { return m_SignData; } 
			set	{ m_SignData = value; } 
		}

		/// <summary>
		/// 签名证书；客户端设置，服务端需要时获取此值。
		/// </summary>
		public string Cert
		{
			get { return m_Cert; } 
			set	{ m_Cert = value; } 
		}
	}
}
