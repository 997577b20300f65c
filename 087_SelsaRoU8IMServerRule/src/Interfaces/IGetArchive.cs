/*
 * Contract returning an untyped archive object looked up by a code string.
 */
namespace SelsaRo.U8.IM.Server.Rule.Interfaces
{
	public interface IGetArchive
	{
		object GetArchive(string ccode);
	}
}
