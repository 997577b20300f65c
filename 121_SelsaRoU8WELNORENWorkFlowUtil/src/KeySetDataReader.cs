using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Diagnostics;

namespace SelsaRo.U8.WELNOREN.WorkFlow.Util
{
	/// <summary>
	/// KeySetDataReader.
	/// </summary>
	public class KeySetDataReader {

		private XmlReader __reader;
		private Hashtable __ht = new Hashtable();

		/// <summary>
		/// Constructor of KeySetDataReader.
		/// </summary>
		/// <param name="keysetString"></param>
		public KeySetDataReader(string keysetString) 
		{
			// The whole keyset is parsed here. Each Key element adds its name and value.
			// Hashtable.Add throws ArgumentException on a repeated name, and ArgumentNullException
			// when a Key has no name attribute.
			TextReader inputReader = new StringReader(keysetString);
			this.__reader = new XmlTextReader(inputReader);
			while(this.__reader.Read()) 
			{
				if (this.__reader.NodeType == XmlNodeType.Element && this.__reader.Name == "Key") 
				{
					__ht.Add(this.__reader.GetAttribute("name"),this.__reader.GetAttribute("value"));
				}
            
				if (this.__reader.NodeType == XmlNodeType.Comment) 
				{
					// Comment text is stored under the key "Comment". A second comment, or a Key
					// named "Comment", makes Add throw.
					__ht.Add("Comment", this.__reader.Value);
				}
			}
			this.__reader.Close();
		}

		/// <summary>
		/// Get key's value from keyset.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public string Get( string key )
		{
			// For a missing key, Trace.Assert fails, which the default listener may show as a
			// dialog, and the method then returns null.
			if( this.__ht.Contains( key ) )
			{
				return (string)__ht[key];
			}
			Trace.Assert( false, "the key " + key + " does not exist!" );
			return null;
		}

		/// <summary>
		/// Check the given key exist or not.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool IsExist( string key )
		{
			return this.__ht.ContainsKey( key );
		}

		#region IndexArguments

		/// <summary>
		/// Indexer.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public string this[ string key ]
		{
			get
			{
				// Unlike Get, the indexer returns null for a missing key without asserting. The
				// setter adds the key or overwrites it.
				return (string)__ht[key];
			}
			set
			{
				this.__ht[key] = value;
			} 
		}

		#endregion
	}
}
