// Stand-in for the workflow/audit engine's task plug-in record (UFIDA.U8.Audit.BusinessInfo).
namespace UFIDA.U8.Audit.BusinessInfo
{
	public partial class PluginInfo
	{
	}
}
