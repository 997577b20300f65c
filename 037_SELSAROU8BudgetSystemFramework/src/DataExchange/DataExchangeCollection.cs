/*
 * Keeps DataExchange objects keyed by ID in the DictionaryBase hashtable and, in insertion order,
 * in the lazily created Values list. Add, Remove, Clear and the indexer change both stores so they
 * stay in step, and enumeration walks Values.
 */
using System;
using System.Collections;
using System.Xml.XPath;


namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{    
    public class DataExchangeCollection : DictionaryBase
    {
        private ArrayList mValues;

        public DataExchangeCollection() : base()
        {

        }



        public void Add(DataExchange obj)
        {
            // A duplicate ID makes Dictionary.Add throw before Values is touched, so the two
            // stores stay equal.
            Dictionary.Add(obj.ID, obj);
            Values.Add(obj);
        }

        public ArrayList Values
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new ArrayList();
                }
                return mValues;
            }
        }

        public ICollection Keys
        {
            get { return Dictionary.Keys; }
        }

        public void Remove(string ID)
        {
            // An unknown ID yields null, which removes nothing from either store.
            Values.Remove((DataExchange)Dictionary[ID]);
            Dictionary.Remove(ID);
        }

        public new void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string ID)
        {
            return Dictionary.Contains(ID);
        }

        public DataExchange this[string ID]
        {
            get
            {
                return (DataExchange)Dictionary[ID];
            }
            set
            {
                // The setter updates the dictionary and replaces or appends the object in Values.
                DataExchange old = (DataExchange)Dictionary[ID];
                Dictionary[ID] = value;
                int i = old == null ? -1 : Values.IndexOf(old);
                if (i >= 0) Values[i] = value; else Values.Add(value);
            }
        }

        public int Count
        {
            get { return Dictionary.Count; }
        }

       /// <summary>
       /// Hides the base enumerator so that foreach yields DataExchange objects in insertion order
       /// rather than DictionaryEntry pairs.
       /// </summary>
       public new IEnumerator GetEnumerator()
        {
            return Values.GetEnumerator();
        }


       public void ReadXml(string strXml)
       {
       }


       public string GetXml()
       {
           return null;
       }
    }
}
