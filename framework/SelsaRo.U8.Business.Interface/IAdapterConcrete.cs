namespace SelsaRo.U8.Business.Interface
{
	/// <summary>A concrete adapter (a business module's plug-in, named by an adapter's TypeInfo): its business object
	/// (BF) and what it does around each call.</summary>
	public interface IAdapterConcrete
	{
		object BF { get; }

		void Initialize(ref object login, ref IBizAPI api, ref object conn, bool isIndependenceTransaction);

		void OnInvokingFunction(ref object login, ref IBizAPI api, ref object conn, bool isIndependenceTransaction);

		void OnInvokedFunction(ref object login, ref IBizAPI api, ref object conn, bool isIndependenceTransaction);
	}
}
