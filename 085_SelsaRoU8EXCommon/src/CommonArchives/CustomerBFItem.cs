/*
 * Serializable holder of a customer's code, name, bank and bank account, as public fields.
 */
using System;

namespace SelsaRo.U8.EX.Common.CommonArchives
{
	[Serializable]
	public class CustomerBFItem
	{
		public string    CusCode  ;//客户编码
		public string    CusName ;//    客户名称
		public string    CusBank  ;//开户银行
		public string    CusAccount ;//银行账号
		public CustomerBFItem()
		{
		}
	}
}
