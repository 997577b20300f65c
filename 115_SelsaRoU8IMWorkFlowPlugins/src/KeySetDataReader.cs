/*
 * Parses a flow key set string once in the constructor, collects each Key element's name and value
 * into a hashtable, and serves lookups from it. DTD processing and external resolution are off for
 * the parse. A repeated name, or a Key with no name attribute, makes Hashtable.Add throw.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Xml;

namespace SelsaRo.U8.IM.WorkFlowPlugins
{
	internal class KeySetDataReader
	{
		private XmlReader _reader;
		private Hashtable _ht = new Hashtable();

		public KeySetDataReader(string keysetString)
		{
			TextReader t = new StringReader(keysetString);
			XmlTextReader textReader = new XmlTextReader(t);
			textReader.XmlResolver = null;
			textReader.DtdProcessing = DtdProcessing.Ignore;
			_reader = textReader;

			while(_reader.Read())
			{
				if (_reader.NodeType == XmlNodeType.Element)
					if (_reader.Name == "Key")
						_ht.Add(_reader.GetAttribute("name"),
							_reader.GetAttribute("value"));
			}

			_reader.Close();
		}

		/// <summary>
		/// Unlike the indexer, Get raises a trace assertion for an absent key before returning
		/// null.
		/// </summary>
		public string Get(string key)
		{
			if (_ht.Contains(key)) 
				return (string)_ht[key];
			else
			{
				System.Diagnostics.Trace.Assert(false,"the key " + key + " does not exist!");
				return null;
			}
		}

		public string this[string key]
		{
			set 
			{
				_ht[key] = value;
			}
			get 
			{
				return (string)_ht[key];
			}
		}
	}
}
