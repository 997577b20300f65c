using SelsaRo.U8.Ex.Filter;

namespace SelsaRo.U8.Ex.Query
{
	/// <summary>
	/// Opens the query tools for a data source on behalf of a caller that holds a login: the
	/// filter definition window, behind the tool's licence when an authorization id is given.
	/// </summary>
	public class IQueryServer
	{
		/// <summary>
		/// Shows the filter definitions of a data source; with an authid the tool's licence seat
		/// is taken while it is open.
		/// </summary>
		public void OpenFilterDefinition(object login, string systemid, string authid, string datasource)
		{
			IDataDictionary.setLogin(login);
			IDataDictionary.SystemID = systemid;
			ToolAuthManager tool = authid == null || authid == "" ? null : new ToolAuthManager(login, authid);
			if (tool != null)
				tool.ApplyAuth();
			try
			{
				IDataDictionary.OpenFilterDefinitionWindow(datasource).ShowDialog();
			}
			finally
			{
				if (tool != null)
					tool.FreeAuth();
			}
		}
	}
}
