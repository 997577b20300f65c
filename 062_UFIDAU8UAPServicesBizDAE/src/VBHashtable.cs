/*
 * Wraps DictionaryBase's inner Hashtable in a COM-callable map whose string keys are
 * case-insensitive. The indexer, Add, Remove, Contains and ContainsKey lower-case a string key
 * before using it, and keys of other types pass through unchanged. So a value stored under "Code"
 * is found by reading "CODE". Keys and Values return new VBArrayList snapshots. The Hashtable
 * property exposes the inner table directly, and no lower-casing happens there.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE
{
    [Serializable()]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.VBHashtable")]
    [Guid("C94EE318-0736-4905-BE35-BFD0A9BCE23D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VBHashtable:DictionaryBase,IVBHashtable
    {
        public VBHashtable()
		{
		}

		public object this[[MarshalAs(UnmanagedType.AsAny)] object key] 
		{
			[return: MarshalAs(UnmanagedType.AsAny)]
			get
			{
                // A missing key reads as null; setting a key overwrites an existing entry instead
                // of throwing.
                if (key is string)
                {
                    key =((string)key).ToLower();
                }
                return this.InnerHashtable[key];
			}
		    set
			{
                if (key is string)
                {
                    key = ((string)key).ToLower();
                }
				this.InnerHashtable[key]= value;
			}
		}

		public Hashtable Hashtable
		{
			get{return this.InnerHashtable;}
		}
		public int Count
		{
			get{return this.InnerHashtable.Count;}
		}

		public VBArrayList Keys
		{
			get
			{
				VBArrayList list=new VBArrayList();
				list.ArrayList.AddRange(this.InnerHashtable.Keys);
				return list;
			}
		}
		public VBArrayList Values
		{
			get
			{
				VBArrayList list=new VBArrayList();
				list.ArrayList.AddRange(this.InnerHashtable.Values);
				return list;
			}
		}


		#region IVBHashtable接口
		public void Add(object key,object val )
		{
            if (key is string)
            {
                key = ((string)key).ToLower();
            }
		    // Hashtable.Add throws when the lower-cased key already exists, so "A" and "a" cannot
		    // both be added.
		    this.InnerHashtable.Add(key,val);
		}
	
		public void Remove(object key)
		{
            if (key is string)
            {
                key = ((string)key).ToLower();
            }
            this.InnerHashtable.Remove(key);
		}
		public void Clear()
		{
			this.InnerHashtable.Clear();
		}
		public bool Contains(object key)
		{
            if (key is string)
            {
                key = ((string)key).ToLower();
            }
            return this.InnerHashtable.Contains(key);
		}
		public bool ContainsKey(object key) 
		{
            if (key is string)
            {
                key = ((string)key).ToLower();
            }
            return this.InnerHashtable.ContainsKey(key);
		}
		public bool ContainsValue(object val) 
		{
			// Values are compared exactly as given; only keys are lower-cased.
			return this.InnerHashtable.ContainsValue(val);
		}

		#endregion

	}
}
