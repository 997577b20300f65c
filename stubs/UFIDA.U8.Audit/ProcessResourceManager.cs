// Stand-in for the workflow engine's message resources (UFIDA.U8.WorkFlow.ProcessResourceManager): the engine's
// resource strings are not here, so a message is given by its key.
namespace UFIDA.U8.WorkFlow.ProcessResourceManager
{
	public static partial class ProcessResourceManager
	{
		public static string GetString(string key)
		{
			return key;
		}
	}
}
