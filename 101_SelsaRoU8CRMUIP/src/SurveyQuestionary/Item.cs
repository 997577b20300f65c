/*
 * An option text holder whose Text returns a single space instead of null or empty text.
 */
using System;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// Item 的摘要说明。
	/// </summary>
	public class Item
	{
		private string text;
		public string Text
		{
			get
			{
				if(text!=null && !text.Equals(string.Empty))
					return text;
				return " ";
			}
			set{ text=value; }
		}
	}
}
