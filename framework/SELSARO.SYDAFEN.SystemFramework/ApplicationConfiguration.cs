namespace SELSARO.SYDAFEN.SystemFramework
{
	/// <summary>Start of the application's configuration: remembers the application's folder.</summary>
	public class ApplicationConfiguration
	{
		private static string appRoot;

		public static void OnApplicationStart(string myAppPath)
		{
			appRoot = myAppPath;
		}

		public static string AppRoot
		{
			get { return appRoot; }
		}
	}
}
