/*
 * A plain holder tying a text key to its Location in the document and the Format (Word field and
 * range) recorded for that location.
 */
using System;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	public class Attribute
	{
        protected string key;
		private Location lnkLocation;  //文字对应的位置
		private Format lnkFormat;      //位置对应的格式信息

		public Attribute()
		{
			//初始化attribute对象
		}

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

		public Location MyLocation 
		{
			get{ return lnkLocation; }
			set{ lnkLocation=value; }
		}

		public Format MyFormat
		{
			get{ return lnkFormat;}
			set{ lnkFormat=value;}
		}
	}
}
