/*
 * Collects warnings as plain objects in insertion order and gives them back by index or as one
 * text.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.Error
{
    /// <summary>The warnings of a business call (messages or exceptions), in the order they were added.</summary>
    [Serializable]
    public class Warnings
    {
        private readonly ArrayList items = new ArrayList();

        public void Add(object warning)
        {
            items.Add(warning);
        }

        public object Get(int index)
        {
            return items[index];
        }

        public object this[int index]
        {
            get { return items[index]; }
        }

        public override string ToString()
        {
            // Each warning becomes text through Convert.ToString (null gives ""), joined by
            // newlines: warnings "a" and "b" give "a\nb", none gives "".
            return string.Join("\n", Array.ConvertAll(items.ToArray(), w => Convert.ToString(w)));
        }

        public int Count
        {
            get { return items.Count; }
        }
    }
}
