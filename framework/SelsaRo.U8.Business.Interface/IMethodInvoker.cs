namespace SelsaRo.U8.Business.Interface
{
	/// <summary>Makes a concrete adapter and calls an API's method on its business object.</summary>
	public interface IMethodInvoker
	{
		object Invoke(object obj, object login, ref IBizAPI api, object conn, bool isIndependenceTransaction);

		object NewInstance(string typeInfo);
	}
}
