/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace SelsaRo.U8.Business.Interface
{
	public class IUnknownParameterHandler
	{
		public IUnknownParameterHandler()
		{
		}
		
	}
}
