/*
 * Declares an empty sealed class whose only member is a public parameterless constructor that does
 * nothing.
 */
using System.Web;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
	/// <summary>
	///  规则获取工厂类, 提供各种规则
	/// </summary>
	public sealed class RuleFactory
	{
		public RuleFactory()
		{
		}
	}
}
