/*
 * Holds three strings set together by the constructor and exposed as read-write properties: a
 * column name, a source and a source caption. None of them is checked.
 */
using System;

namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// Summary description for DelCheckDesp.
	/// </summary>
	public class DelCheckDesp
	{
		private String _colname;
		private String _source;
		private String _sourcecaption;

		public DelCheckDesp(String c,String s,String sc)
		{
			this._colname = c;
			this._source = s;
			this._sourcecaption = sc;
		}

		public String ColName
		{
			get {return this._colname;}
			set {this._colname = value;}
		}
		public String Source
		{
			get {return this._source;}
			set {this._source = value;}
		}
		public String SourceCaption
		{
			get {return this._sourcecaption;}
			set {this._sourcecaption = value;}
		}
	}
}
