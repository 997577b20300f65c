/*
 * Describes one column for the filter: its name, caption, width, data type, flags for uniqueness,
 * filtering and template display, and optional source strings. Each constructor fills only the
 * fields it takes, and the rest keep their field initialisers.
 */
using System;

namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// Summary description for DictionaryDesp.
	/// </summary>
	public class DictionaryDesp
	{
		/// <summary>
		/// Left null by the parameterless constructor, yet DictionaryCollection lookups call Trim
		/// on it.
		/// </summary>
		private String _name;
		private String _caption = "";
		private int _colwidth=0;
		private String _type="";
		private bool _bunique=false;
		/// <summary>
		/// Filtering is allowed by default, so items built with the two- or three-argument
		/// constructors count as filterable.
		/// </summary>
		private bool _bcanfilter=true;
		private bool _bshowintemplate = false;
		/// <summary>
		/// Source stays null unless it is set by the seven-argument string constructor or by its
		/// setter.
		/// </summary>
		private string _source=null;
		private string _referencesource = null;

		public DictionaryDesp()
		{

		
		}

		public DictionaryDesp(string n,string c)
		{
			this._name = n;
			this._caption = c;
		}

		public DictionaryDesp(string n,string c,string t)
		{
			this._name = n;
			this._caption = c;
			this._type = t;

		}

		/// <summary>
		/// The bool seventh argument sets ShowInTemplate, whereas the overload ending in a string
		/// sets Source instead.
		/// </summary>
		public DictionaryDesp(string n,string c,int w,string t,bool u,bool b,bool bshowintemplate)
		{
			this._name = n;
			this._caption = c;
			this._colwidth = w;
			this._type = t;
			this._bunique = u;
			this._bcanfilter = b;
			this._bshowintemplate = bshowintemplate;

		}
		public DictionaryDesp(string n,string c,int w,string t,bool u,bool b)
		{
			this._name = n;
			this._caption = c;
			this._colwidth = w;
			this._type = t;
			this._bunique = u;
			this._bcanfilter = b;
		}

		public DictionaryDesp(string n,string c,int w,string t,bool u,bool b,string source)
		{
			this._name = n;
			this._caption = c;
			this._colwidth = w;
			this._type = t;
			this._bunique = u;
			this._bcanfilter = b;
			this._source = source;

		}

		public string ReferenceSource { get => _referencesource; set => _referencesource = value; }
		public bool ShowInTemplate { get => _bshowintemplate; set => _bshowintemplate = value; }
		public string Name{get {return this._name; }set{this._name = value;}}
		public string Caption{get {return this._caption; }set{this._caption = value;}}
		public int ColWidth{get{return _colwidth;} set{this._colwidth = value;}}
		public string Type{get{return this._type;}set{this._type = value;}}
		public bool Unique{get{return this._bunique;}set{this._bunique = value ;}}
		public bool CanFilter{get{return this._bcanfilter;}set{this._bcanfilter = value ;}}
		public string Source{get{return this._source;}set{this._source = value ;}}
	}
}
