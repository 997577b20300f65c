namespace SelsaRo.U8.Business.Interface
{
	/// <summary>A map unit: how the APIs of an older version map onto the current ones.</summary>
	public interface IMapRegUnit
	{
		IMap GetMap(string adapterName, string apiName);

		IMapHandler GetMapHandler(string name);
	}
}
