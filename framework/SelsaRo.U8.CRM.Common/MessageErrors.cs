using System;
using System.Collections;
using System.Collections.Specialized;

namespace SelsaRo.U8.CRM.Common
{
    /// <summary>
    /// The business errors of one check, grouped under their keys (a field or rule name) in the
    /// order the keys were first added; a key may hold several messages.
    /// </summary>
    [Serializable]
    public class MessageErrors
    {
        private readonly OrderedDictionary errors = new OrderedDictionary();

        public void AddError(string key, MessageError error)
        {
            ArrayList list = (ArrayList)errors[key];
            if (list == null)
            {
                list = new ArrayList();
                errors.Add(key, list);
            }
            list.Add(error);
        }

        /// <summary>Adds every error of another set under its own key.</summary>
        public void AddErrors(MessageErrors other)
        {
            if (other == null)
            {
                return;
            }
            foreach (string key in other.GetKeyList())
            {
                foreach (MessageError error in other.GetError(key))
                {
                    AddError(key, error);
                }
            }
        }

        /// <summary>The number of keys that hold errors.</summary>
        public int Count
        {
            get { return errors.Count; }
        }

        /// <summary>The keys, in the order they were added.</summary>
        public ICollection GetKeyList()
        {
            return new ArrayList(errors.Keys);
        }

        /// <summary>The messages under a key, or null when it has none.</summary>
        public MessageError[] GetError(string key)
        {
            ArrayList list = (ArrayList)errors[key];
            return list == null ? null : (MessageError[])list.ToArray(typeof(MessageError));
        }

        /// <summary>The messages under the key at this position.</summary>
        public MessageError[] GetError(int index)
        {
            return (MessageError[])((ArrayList)errors[index]).ToArray(typeof(MessageError));
        }

        public override string ToString()
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (DictionaryEntry entry in errors)
            {
                foreach (MessageError error in (ArrayList)entry.Value)
                {
                    text.Append(entry.Key).Append(": ").Append(error).Append('\n');
                }
            }
            return text.ToString();
        }
    }
}
