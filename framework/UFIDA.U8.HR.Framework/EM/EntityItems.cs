using System;
using System.ComponentModel;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 实体项集合: an entity's items by column name, in any letter case. An absent name gives null.
	/// </summary>
	[Serializable]
	public partial class EntityItems : MyDictionaryBase
	{
		private EntityManaged _owner;

		public EntityItems(EntityManaged owner)
		{
			_owner = owner;
		}

		public EntityItem this[string name]
		{
			get { return (EntityItem)InnerHashtable[name.ToLower()]; }
		}

		/// <summary>
		/// Adds an empty item, such as one that is not a column of the table; a name already
		/// present, in any letter case, throws.
		/// </summary>
		public EntityItem Add(string name)
		{
			EntityItem item = new EntityItem(_owner, name);
			InnerHashtable.Add(name.ToLower(), item);
			OnCollectionChanged(CollectionChangeAction.Add, item);
			return item;
		}
	}
}
