/*
 * Contract for any type that supplies its script as a string.
 */
namespace SELSARO.SYDAFEN.Common.Util
{
	public interface Script
	{
		string GetScript();
	}
}
