/*
 * Contract returning an untyped default object that callers must cast themselves.
 */
namespace SelsaRo.U8.IM.Server.Rule.Interfaces
{
	public interface IGetDefault
	{
		object GetDefault();
	}
}
