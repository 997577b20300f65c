/*
 * Lists a template region's attributes in order, the whole region first as TemplateReader adds
 * them, and reads them through a cursor. Clone gives a new Template at position 0 holding the same
 * Attribute objects.
 */
using System;
using System.Collections;
namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// 模版
	/// </summary>
	public class Template
	{

		private int index = 0;
		private ArrayList Attributes = new ArrayList();
		public Template()
		{}

		public void AddAttribute( Attribute attr )
		{
			Attributes.Add(attr);
		}

		public Attribute GetNextAttribute()
		{
			
			if( index < Attributes.Count )
			{
				return (Attribute)(Attributes[index++]);
			}			
		    return null;
		}
		public void GotoStart()
		{
			index = 0;
		}
		public Template Clone()
		{
			Template rtn = new Template();
			for( int i=0; i<Attributes.Count; i++ )
			{
				rtn.AddAttribute( (Attribute)(Attributes[i]) );
			}
			return rtn;
		}
	}
}
