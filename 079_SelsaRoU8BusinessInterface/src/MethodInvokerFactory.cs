/*
 * Chooses how business methods are called. It returns a new ComMethodInvoker for AdapterType.Com
 * and a new DotnetMethodInvoker for every other adapter type, so GetInstance never returns null.
 */
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[ComVisible(false)]
	internal class MethodInvokerFactory
	{
		public static IMethodInvoker GetInstance(AdapterType type)
		{
			if (type == AdapterType.Com)
			{return new ComMethodInvoker();}
			
			return new DotnetMethodInvoker();
		}
	}
}
