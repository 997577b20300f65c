namespace SelsaRo.U8.Business.Interface
{
	/// <summary>The business API service (web service and COM class): finds a registered API by name and version.</summary>
	public interface IBizAdapterService
	{
		string ConfigFile { get; set; }

		IBizAPI GetBizAPI(string fullName, string version);

		IBizAPI GetBizAPI2(string regUnitName, string adapterName, string apiName, string version);

		void Refresh();
	}
}
