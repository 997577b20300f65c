using System;
using System.Collections;

namespace SelsaRo.U8.Framework.Common
{
    /// <summary>
    /// Named values in the order they were added, with one optional data object (a DataSet or a
    /// single value) beside them: the body of the parameters and returns of a service call.
    /// </summary>
    [Serializable]
    public class U8NameValueCollection : IParameterBase, IU8NameValueCollection
    {
        private readonly Hashtable values = new Hashtable();
        private readonly System.Collections.Specialized.StringCollection keys = new System.Collections.Specialized.StringCollection();
        private object dataObject;

        public object this[string name]
        {
            get { return values[name]; }
            set
            {
                if (!values.ContainsKey(name))
                {
                    keys.Add(name);
                }
                values[name] = value;
            }
        }

        /// <summary>Adds a value; a name that is already there is an error.</summary>
        public void Add(string name, object value)
        {
            values.Add(name, value);
            keys.Add(name);
        }

        /// <summary>The names in the order they were added.</summary>
        public System.Collections.Specialized.StringCollection KeysList
        {
            get { return keys; }
        }

        public object DataObject
        {
            get { return dataObject; }
            set { dataObject = value; }
        }
    }
}
