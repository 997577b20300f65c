/*
 * Holds Structure objects in the order they were added and can also look them up by Id. An
 * ArrayList serves the position index and enumeration, while a Hashtable serves Id lookup.
 */
namespace SELSARO.U8.Budget.Rules.FormStyle
{
    using System.Collections;
    using System.Runtime.CompilerServices;

    public class StructureCollection
    {
        private Hashtable hashItems = new Hashtable();
        private ArrayList items = new ArrayList();

        public StructureCollection()
        {
        }

        public void Add(Structure obj)
        {
            // Container is set before the Hashtable insert, so a duplicate Id throws from
            // Hashtable.Add after the back-reference is set but before the list changes.
            obj.Container = this;
            this.hashItems.Add(obj.Id, obj);
            this.items.Add(obj);
        }

        public bool Contain(string id)
        {
            return this.hashItems.ContainsKey(id);
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return this.items.Count;
            }
        }

        public Structure this[int index]
        {
            get
            {
                return (Structure) this.items[index];
            }
        }

        public Structure this[string id]
        {
            get
            {
                // An unknown id returns null instead of throwing.
                return (Structure) this.hashItems[id];
            }
        }
    }
}
