/*
 * Builds a tree of changed fields. Leaves wrap a FieldInfo that names a section and field and may
 * carry a row, value and key, while ChangedItems nodes hold child items in an ItemList. Adding a
 * leaf to a ChangedItems records its section name once, so Sections lists the distinct sections of
 * direct leaf children in first-seen order. FieldInfo equality compares only section and field
 * name, and FieldInfoList.Contains finds matches the same way. ItemBase supplies empty defaults,
 * so callers can treat leaves and groups alike and branch on IsComposite.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using SelsaRo.U8.Framework.DataModel;
 
namespace SelsaRo.U8.EX.Common.ChangedItems
{
	public class ItemBase
	{
        /// <summary>
        /// Each derived constructor sets this: false for leaves and true for groups.
        /// </summary>
        protected bool _isComposite = false;

        public ItemBase()
		{
		}
        /// <summary>
        /// Does nothing here, so adding to a leaf is ignored without error.
        /// </summary>
        public virtual void Add(ItemBase item)
        { 
        }
        /// <summary>
        /// Returns null for anything but a leaf.
        /// </summary>
        public virtual FieldInfo GetFieldInfo()
        {
            return null;
        }
        public virtual StringCollection Sections
        {
            get { return null; }
        }

        public bool IsComposite
        {
            get { return _isComposite; }
        }
	}
    public class AChangedItem : ItemBase
    {
        private FieldInfo _info;
        public AChangedItem()
        {
            _isComposite = false;
        }
        public AChangedItem(FieldInfo f)
        {
            _isComposite = false;
            this._info = f;
        }
        public override FieldInfo GetFieldInfo()
        {
            return _info;
        }
        public void SetFieldInfo(FieldInfo f)
        {
            _info = f;
        }
    }

    public class ChangedItems : ItemBase, IEnumerable
    {
        private ItemList _list = new ItemList();
        private StringCollection _sections = new StringCollection();
        public ChangedItems()
        {
            _isComposite = true;
        }

        /// <summary>
        /// Every item is stored, but only leaves add a section; sections inside a nested group are
        /// not merged into this group's Sections.
        /// </summary>
        public override void Add(ItemBase item)
        {
            _list.Add(item);

            if (!item.IsComposite)
            {
                // A leaf must carry a FieldInfo before it is added; a leaf built with the
                // parameterless constructor and never given one fails here with a null reference.
                string section = item.GetFieldInfo().Section;

                // The comparison is case-sensitive, so "Head" and "head" would be kept as two
                // separate sections.
                if (!_sections.Contains(section))
                {
                    _sections.Add(section);
                }
            }
        }

        public override StringCollection Sections
        {
            get { return _sections; }
        }

        public bool HasChildren()
        {
            if (_list.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    public class FieldInfo
    {
        private string _section;
        private string _fieldName;
        private object _fieldValue;
        private string _key;
        private object _keyValue;
        private bool _editState;
        /// <summary>
        /// Defaults to "EX" until set.
        /// </summary>
        private string _sysId = "EX";
        private int _row = -1; //the index of row in the table. it is -1 if it is header section.

        #region constructors

        public FieldInfo(string section, string fieldName)
        {
            _section = section;
            _fieldName = fieldName;
        }

        public FieldInfo(string section, string fieldName, int row, object fieldValue)
        {
            _section = section;
            _fieldName = fieldName;
            _row = row;
            this.FieldValue = fieldValue;
        }

        public FieldInfo(string section, string fieldName, int row)
        {
            _section = section;
            _fieldName = fieldName;
            _row = row;
        }

        public FieldInfo(string section, string fieldName, bool state, string key, object keyValue)
        {
            _section = section;
            _fieldName = fieldName;
            _key = key;
            _keyValue = keyValue;
            _editState = state;
        }

        public FieldInfo(string section, string fieldName, object fieldValue, string key, object keyValue)
        {
            _section = section;
            _fieldName = fieldName;
            this.FieldValue = fieldValue;
            _key = key;
            _keyValue = keyValue;
        }

        public FieldInfo(string section, string fieldName, bool state, int row)
        {
            _section = section;
            _fieldName = fieldName;
            _row = row;
            _editState = state;
        }

        public FieldInfo()
        {
        }
        #endregion

        public string SysId
        {
            get { return _sysId; }
            set { _sysId = value; }
        }

        public string Section
        {
            get { return _section; }
            set { _section = value; }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public object FieldValue
        {
            get
            {
                // A null value reads as an empty string, so FieldValueAsString never fails on a
                // missing value, and ConvertItemData.SetValue turns that blank into DBNull.
                if (_fieldValue == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _fieldValue;
                }            
            }
            set { _fieldValue = value; }
        }

        public string FieldValueAsString
        {
            get { return this.FieldValue.ToString(); }
        }

        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public object KeyValue
        {
            get { return _keyValue; }
            set { _keyValue = value; }
        }

        public bool State
        {
            get { return _editState; }
            set { _editState = value; }
        }

        /// <summary>
        /// Two FieldInfo objects with the same section and field name are equal even when their
        /// row, value or key differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool flag = false;
            
            if (obj is FieldInfo)
            {
                FieldInfo info = (FieldInfo)obj;

                if (Section == info.Section && FieldName == info.FieldName)
                {
                    flag = true;
                }
            }

            return flag;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class ItemList : System.Collections.CollectionBase
    {
        public void Add(ItemBase item)
        {
            this.List.Add(item);
        }
        /// <summary>
        /// Returns null if the stored element is not an ItemBase.
        /// </summary>
        public ItemBase item(int index)
        {
            return List[index] as ItemBase;
        }

       
       
    }
    public class FieldInfoList : System.Collections.CollectionBase
    {
        public void Add(FieldInfo field)
        {
            this.List.Add(field);
        }
        public FieldInfo Field(int index)
        {
            return List[index] as FieldInfo;
        }

        /// <summary>
        /// Uses FieldInfo.Equals, so a field with the same section and name counts as present
        /// whatever its row or value.
        /// </summary>
        public bool Contains(FieldInfo field)
        {
            bool flag = false;
            FieldInfo f;
            foreach (object o in List)
            {
                f = o as FieldInfo;
                if (f.Equals(field))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
    }
}
