using System;
using System.Collections;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>
    /// A change event of a business item: its name (a property, or a factor such as
    /// "ComponentEffDate"), the old and new values by name, and warnings for the caller.
    /// </summary>
    public class ItemChangeEventArgs : EventArgs
    {
        /// <summary>The kinds of event a collection handler ([EventHandler]) is called for.</summary>
        public enum EventTypes
        {
            ElementChanged,
            ElementAdding,
            ElementRemoving,
        }

        private readonly string name;
        private readonly Hashtable oldData = new Hashtable();
        private readonly Hashtable newData = new Hashtable();
        private readonly ArrayList warnings = new ArrayList();

        public ItemChangeEventArgs(string name)
        {
            this.name = name;
        }

        public string Name { get { return name; } }
        public Hashtable OldData { get { return oldData; } }
        public Hashtable NewData { get { return newData; } }
        public ArrayList Warnings { get { return warnings; } }
    }
}
