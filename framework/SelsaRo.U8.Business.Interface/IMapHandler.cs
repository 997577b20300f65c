namespace SelsaRo.U8.Business.Interface
{
	/// <summary>Carries parameter values between an older API and its current API along a map.</summary>
	public interface IMapHandler
	{
		void Transform(IMap map, ref IBizAPI newAPI, ref IBizAPI oldAPI, bool oldToNew);
	}
}
