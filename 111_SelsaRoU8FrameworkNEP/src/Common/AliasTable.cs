/*
 * A Hashtable whose keys pass through ToString().ToUpper() in Add, Contains, ContainsKey, the
 * indexer and Remove while CaseSensitive is false, so "abc" and "ABC" reach one entry. When the
 * flag is true, keys are used unchanged. Stored keys are not converted when the flag changes, so
 * set it before adding entries. In insensitive mode a null key throws from ToString.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.NEP.Common
{
	/// <summary>
	/// AliasTable 的摘要说明。
	/// </summary>
	public class AliasTable : Hashtable
	{
		private bool m_caseSensitive = false;
		public bool CaseSensitive
		{ 
			get {return m_caseSensitive;}
			set {m_caseSensitive = value;}
		}

		public override void Add(object key,object obj) 
		{ 
			if( m_caseSensitive )
				base.Add(key,obj);
			else
				base.Add(key.ToString().ToUpper(),obj);
		}
		public override bool Contains(object key) 
		{ 
			if( m_caseSensitive )
				return base.Contains(key);
			else
				return base.Contains(key.ToString().ToUpper());
		}
		public override bool ContainsKey(object key) 
		{ 
			if( m_caseSensitive )
				return base.ContainsKey(key);
			else
				return base.ContainsKey(key.ToString().ToUpper());
		}

		public override object this[object key] 
		{ 
			get 
			{ 
				if ( m_caseSensitive )
					return base[key];
				else
					return base[key.ToString().ToUpper()];
			}
			set 
			{ 
				if ( m_caseSensitive )
					base[key] = value;
				else
					base[key.ToString().ToUpper()] = value;
			}
		}
		public override void Remove(object key) 
		{ 
			if ( m_caseSensitive )
				base.Remove(key);
			else
				base.Remove(key.ToString().ToUpper());
		}

	}
}
