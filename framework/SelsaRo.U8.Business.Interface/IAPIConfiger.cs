namespace SelsaRo.U8.Business.Interface
{
	/// <summary>The configuration of the business APIs: the registration and map units of each version, and the global parameter handlers.</summary>
	public interface IAPIConfiger
	{
		/// <summary>The configuration file; setting it (re)loads the configuration.</summary>
		string FileName { get; set; }

		/// <summary>The current interface version.</summary>
		string Version { get; }

		IAPIRegUnit GetAPIRegUnit(string name, string version);

		IMapRegUnit GetMapRegUnit(string name, string version);

		IAPIParameterHandler GetGlobalParameterHandler(string name);
	}
}
