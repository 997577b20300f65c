namespace SELSARO.SYDAFEN.SystemFramework
{
	/// <summary>Where the web application stands: its URL and its folder, set by Global at start.</summary>
	public class Application
	{
		public static string ApplicationPath;
		public static string FullPath;
	}
}
