/*
 * Maps region names to templates. GetTemplate returns a clone, so each caller gets its own cursor,
 * and throws on a name never added.
 */
using System.Collections;
namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// Summary description for TemplateCollection.
	/// </summary>
	public class TemplateCollection
	{
		private Hashtable templates = new Hashtable();
		public TemplateCollection()
		{
		}
		public void AddTemplate( string Name, Template t )
		{
			templates.Add( Name, t );
		}

		public Template GetTemplate( string Name )
		{
			return ((Template)templates[Name]).Clone();
		}
	}
}
