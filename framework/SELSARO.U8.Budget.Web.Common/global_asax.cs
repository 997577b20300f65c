// The application class of the budget web application (missing from the repo): the controls name it as
// ASP.global_asax, the class a web site builds from its Global.asax; the application has no events of its
// own, so the web root has no Global.asax and this class stands for it.
namespace ASP
{
	public class global_asax : System.Web.HttpApplication
	{
	}
}
