/*
 * Event data carrying a file name and a question OID string, both plain settable properties with
 * no validation.
 */
using System;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// QuestionDispEventArgs 的摘要说明。
	/// </summary>
	public class QuestionDispEventArgs:System.EventArgs
	{
		private string fileName;
		private string oid;
		public string FileName
		{
			get{ return fileName;}
			set{ fileName=value; }
		}
		public string QuestionOID
		{
			get{ return oid; }
			set{ oid=value; }
		}

	}
}
