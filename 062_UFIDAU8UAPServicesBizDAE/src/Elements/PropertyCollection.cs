/*
 * Holds an Entity's properties in order, keeps their names unique ignoring case and surrounding
 * spaces, and ties each Property to its Entity. All adds go through the three-argument Insert,
 * which checks ownership and name, optionally stamps a project number, inserts, sets the
 * back-link, subscribes the entity to the property's NameChanging event and then notifies the
 * entity. Remove undoes the link and the subscription and notifies the entity. Name lookups scan
 * the list linearly.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    /// <summary>
    /// 表示数据实体属性的集合
    /// </summary>
    [Guid("E3DE8BA2-9E63-4dd0-A03A-BBA7B8754CF9"), ClassInterface(ClassInterfaceType.AutoDual), ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.PropertyCollection")]
    [Serializable]
    public class PropertyCollection : CollectionBase
    {
        Entity _owner;

        public Property this[int index]
        {
            get
            {
                return InnerList[index] as Property;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the name is null or no property matches.
        /// </summary>
        public Property this[string name]
        {
            get
            {
                return GetPropertyByName(name);
            }
        }

        internal PropertyCollection(Entity owner)
        {
            _owner = owner;
        }

        public void Add(Property property)
        {
            Add(property, ((IXmlFormatter)property).SecDevProjectNo);
        }

        public void Add(Property property, string curProjectNo)
        {
            Insert(Count, property, curProjectNo);
        }

        public void AddRange(Property[] properties)
        {
            AddRange(properties, null);
        }

        public void AddRange(Property[] properties, string curProjectNo)
        {
            if (properties == null) return;
            foreach (Property p in properties)
            {
                Add(p, curProjectNo);
            }
        }

        public virtual void Insert(int index, Property property)
        {
            Insert(index, property, ((IXmlFormatter)property).SecDevProjectNo);
        }

        public virtual void Insert(int index, Property property, string curProjectNo)
        {
            if (property == null) throw new NullReferenceException("Property is null!");

            if (property.Entity != null) throw new Exception("Entity of Property is not null!");
            // Uniqueness uses the same trimmed, lower-cased comparison as the string indexer, so
            // "Code" is refused when " code " is already present.
            if (this[property.Name] != null) throw new Exception(string.Format("The Property of name is '{0}' is exist!", property.Name));

            if (curProjectNo != null)
            {
                ((IXmlFormatter)property).SecDevProjectNo = curProjectNo;
            }
            InnerList.Insert(index, property);
            property._entity = _owner;

            // Routes each rename request from the property to the owning entity's handler, which
            // as a CancelEventHandler can veto it.
            property.NameChanging += new CancelEventHandler(_owner.Property_NameChanging);

            // The entity is notified only after the property is in the list and linked to it.
            _owner.OnPropertyInserted(new ContainerChangeArgs(this, property, ContainerChangeArgs.ContainerActionEnum.ADD));
        }

        public virtual void Remove(Property property)
        {
            InnerList.Remove(property);

            property._entity = null;
            // Removing a freshly built delegate works because delegates with the same target and
            // method compare equal.
            property.NameChanging -= new CancelEventHandler(_owner.Property_NameChanging);

            _owner.OnPropertyRemoved(new ContainerChangeArgs(this, property, ContainerChangeArgs.ContainerActionEnum.DELETE));
        }

        public void RemoveAt(int index)
        {
            Property property = this[index];
            Remove(property);
        }

        public void Clear()
        {
            // Going through RemoveAt makes each removal unlink, unsubscribe and raise
            // OnPropertyRemoved.
            while (Count > 0)
            {
                RemoveAt(Count - 1);
            }
        }

        public bool Contains(Property property)
        {
            return InnerList.Contains(property);
        }

        private Property GetPropertyByName(string colname)
        {
            if (colname == null) return null;
            // Lower-casing uses the current culture, and each prop.Name is normalised the same way
            // inside the loop before comparing.
            colname = colname.Trim().ToLower();

			foreach(Property prop in InnerList)
			{
				if (prop.Name.Trim().ToLower() == colname) return prop;
			}

            return null;
        }

        public void Sort()
        {
            // ArrayList.Sort with no comparer orders the list by the elements' own IComparable
            // implementation.
            InnerList.Sort();
        }
    }
}
