using System;
using System.ComponentModel;

namespace UFIDA.U8.HR.Framework.EM
{
	/// <summary>
	/// 实体视图: how a table's entities are shown and edited: its items, each displayed or not, editable or not.
	/// </summary>
	[Serializable]
	public partial class EntityView
	{
		private string _id;
		private string _name;
		private string _keyField;
		private int _tableType;
		private EntityItemViews _items = new EntityItemViews();

		public EntityView(TableSchema schema)
		{
			_id = schema.Code;
			_name = schema.Name;
			_keyField = schema.KeyField;
			_tableType = schema.TableType;
			foreach (FieldSchema field in schema.Fields)
			{
				_items.Add(new EntityItemView(field));
			}
		}

		public string ID
		{
			get { return _id; }
		}

		public string Name
		{
			get { return _name; }
		}

		public string KeyField
		{
			get { return _keyField; }
		}

		/// <summary>
		/// 表类型, as the data dictionary gives it.
		/// </summary>
		public int TableType
		{
			get { return _tableType; }
		}

		public EntityItemViews Items
		{
			get { return _items; }
		}
	}

	/// <summary>
	/// 实体项视图: one item of a view; starts as the dictionary describes it.
	/// </summary>
	[Serializable]
	public partial class EntityItemView : FieldSchema
	{
		private bool _readOnly;

		public EntityItemView(FieldSchema field) : base(field)
		{
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			set { _readOnly = value; }
		}
	}

	/// <summary>
	/// A view's items by code in any letter case, enumerated in display order; an absent code gives null.
	/// </summary>
	[Serializable]
	public partial class EntityItemViews : MyDictionaryBase
	{
		public EntityItemView this[string code]
		{
			get { return (EntityItemView)InnerHashtable[code.ToLower()]; }
		}

		public void Add(EntityItemView item)
		{
			InnerHashtable.Add(item.Code.ToLower(), item);
			OnCollectionChanged(CollectionChangeAction.Add, item);
		}
	}
}
