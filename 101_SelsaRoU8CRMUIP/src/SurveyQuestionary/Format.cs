/*
 * Holds a Word field and a Word range as settable properties, with no logic; both stay null until
 * assigned.
 */
using System;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// Format 的摘要说明。
	/// </summary>
	public class Format
	{
		protected Word.Field fieldBody;
		protected Word.Range rangeBody;
		public Format()
		{
			//初始化format对象
		}

		public Word.Field FieldBody
		{
			get{ return fieldBody; }
			set{ fieldBody=value; }
		}

		public Word.Range RangeBody
		{
			get{ return rangeBody; }
			set{ rangeBody=value; }
		}
	}
}
