/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace SelsaRo.U8.Business.Interface
{
	public class MyInvoker
	{
		public MyInvoker()
		{
		}
	   
		
	}
}
