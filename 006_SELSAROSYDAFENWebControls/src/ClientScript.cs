using System.IO;
using System.Reflection;

namespace SELSARO.SYDAFEN.WebControls
{
	/// <summary>
	/// RetrieveClientScript injects the client-side script required for the client-side
	/// processing of the control
	/// </summary>
	public class ClientScript
	{
		/// <summary>
		/// Held per instance, so each instance keeps the script loaded for the fileName it
		/// was created with.
		/// </summary>
		private string clientscript;
		/// <summary>
		/// Inject the script
		/// </summary>
		public string GetScript
		{
			get
			{
				return clientscript;
			}
		}


        /// <param name="fileName">The fileName containing the script to inject</param>
		public ClientScript(string fileName)
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			if (myAssembly!=null)
			{
				//The script is read from the embedded resource named after the assembly and the passed-in fileName
				Stream myStream = myAssembly.GetManifestResourceStream(myAssembly.GetName().Name + "." + fileName);
				StreamReader objReader = new StreamReader(myStream);
				clientscript = objReader.ReadToEnd();
				objReader.Close();
				myStream.Close();
			}
		}
	}
}
