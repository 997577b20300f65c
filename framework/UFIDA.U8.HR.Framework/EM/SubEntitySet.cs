using System;
using System.Collections;
using System.ComponentModel;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 子实体集: the child rows of an entity (such as a demand's lines), saved with it.
	/// </summary>
	[Serializable]
	public partial class SubEntitySet
	{
		private string _name;
		private ArrayList _entitys = new ArrayList();

		public SubEntitySet(string name)
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public ArrayList Entitys
		{
			get { return _entitys; }
		}
	}

	/// <summary>
	/// An entity's child sets by name; an absent name gives null.
	/// </summary>
	[Serializable]
	public partial class SubEntitySets : MyDictionaryBase
	{
		public SubEntitySet this[string name]
		{
			get { return (SubEntitySet)InnerHashtable[name.ToLower()]; }
		}

		public SubEntitySet Add(string name)
		{
			SubEntitySet set = new SubEntitySet(name);
			InnerHashtable.Add(name.ToLower(), set);
			OnCollectionChanged(CollectionChangeAction.Add, set);
			return set;
		}
	}
}
