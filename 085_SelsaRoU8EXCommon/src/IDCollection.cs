/*
 * Typed wrappers over CollectionBase: IDCollection holds int ids and GuidCollection holds Guid
 * values, each with an Add, an indexer and a linear Contains. GuidCollection takes text in Add and
 * Contains, parses it to a Guid and hands items back as text.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.EX.Common
{
	public class IDCollection : CollectionBase
	{
        public IDCollection() : base() 
        { 
        }
        /// <summary>
        /// Copies the elements as they are; a non-int element makes the indexer and Contains throw
        /// InvalidCastException.
        /// </summary>
        public IDCollection(IList list) : base() 
        {
            foreach(object o in list)
            {
                List.Add(o);
            }
        }

        public void Add(int id)
        {
            List.Add(id);
        }

        public int this[int index]
        {
            get{return (int)List[index];}
        }

        public bool Contains(int id)
        {
            foreach(int i in List)
            {
                if(i.Equals(id))
                {
                    return true;
                }
            }

            return false;

        }
	}

    public class GuidCollection : CollectionBase
    {
        public GuidCollection() : base() 
        { 
        }

        public GuidCollection(IList list)
            : base()
        {
            foreach (object o in list)
            {
                List.Add(o);
            }
        }

        public void Add(Guid g)
        {
            List.Add(g);
        }

        public string this[int index]
        {
            // Returns the standard hyphenated Guid text, which may differ in case or braces from
            // the text first added.
            get { return ((Guid)List[index]).ToString(); }
        }

        public void Add(string g)
        {
            try
            {
                Guid t = new Guid(g);
                List.Add(t);
            }
            catch (FormatException e)
            {
                // Text that is not a valid Guid raises FormatException and nothing is added.
                throw e;
            }
        }

        public bool Contains(string g)
        {
            Guid t;
            try
            {
                // Text that does not parse as a Guid cannot match any item.
                t = new Guid(g);
            }
            catch (FormatException) { return false; }


            foreach (Guid i in List)
            {
                // The parsed value is compared, so any text format of the same Guid is found.
                if (i.Equals(t))
                {
                    return true;
                }
            }

            return false;

        }
    }
}
