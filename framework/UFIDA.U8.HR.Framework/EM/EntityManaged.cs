using System;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 受管实体: the row of an HR table, its columns as items read by name. The entity classes
	/// derive from it, one per table, named after it.
	/// </summary>
	[Serializable]
	public partial class EntityManaged
	{
		private EntityItems _items;
		private SubEntitySets _subEntitySets = new SubEntitySets();
		private EntityState _state = EntityState.New;
		private string _keyName = "";

		public EntityManaged()
		{
			_items = new EntityItems(this);
		}

		/// <summary>
		/// 实体标识: the table the entity is kept in; the class name unless a class names it.
		/// </summary>
		public virtual string ID
		{
			get { return GetType().Name; }
		}

		public EntityItems Items
		{
			get { return _items; }
		}

		public SubEntitySets SubEntitySets
		{
			get { return _subEntitySets; }
		}

		public EntityState State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// The column of the table's key, as the data dictionary names it.
		/// </summary>
		public string KeyName
		{
			get { return _keyName; }
			set { _keyName = value; }
		}

		public object KeyValue
		{
			get { return Items[_keyName].Value; }
			set { Items[_keyName].Value = value; }
		}

		/// <summary>
		/// True while saving has something to do: new, modified or deleted.
		/// </summary>
		public bool HasChanged
		{
			get { return _state != EntityState.Unchanged; }
		}

		/// <summary>
		/// After saving: the entity is as stored and no item counts as changed.
		/// </summary>
		public void AcceptChanges()
		{
			_state = EntityState.Unchanged;
			foreach (EntityItem item in _items)
			{
				item.Accept();
			}
		}
	}
}
