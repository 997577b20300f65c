/*
 * A typed list of SortInfoObject in the order the keys are applied, the first entry being the
 * primary sort key; Add leaves out an object that is already in the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public class SortInfoObjectCollection : CollectionBase
    {
        public SortInfoObjectCollection()
            : base()
        {
        }

        public void Add(SortInfoObjectCollection sortInfoColl)
        {
            if (sortInfoColl == null)
            {
                // A null collection raises ArgumentNullException instead of being treated as
                // empty.
                throw new ArgumentNullException("the sortInfoColl is null !");
            }

            IEnumerator enu = sortInfoColl.GetEnumerator();
            while (enu.MoveNext())
            {
                // Each item goes through the single-item Add, so items already present are
                // skipped.
                this.Add((SortInfoObject)enu.Current);
            }
        }

        public void Add(SortInfoObject sortInfoObject)
        {
            // IndexOf relies on Equals, which SortInfoObject does not override here, so only the
            // same instance counts as present; two objects with the same SortKey are both added.
            int index = this.IndexOf(sortInfoObject);
            if (index < 0)
            {//如果已经包含就不Add
                List.Add(sortInfoObject);
            }
        }
        public void Remove(SortInfoObject _value)
        {
            List.Remove(_value);
        }
        public void Insert(int index, SortInfoObject value)
        {
            // Insert and the indexer setter do not check for items already present.
            List.Insert(index, value);
        }
        public SortInfoObject this[int index]
        {
            get { return (SortInfoObject)List[index]; }
            set { List[index] = value; }
        }
        public void CopyTo(Array dest, int index)
        {
            List.CopyTo(dest,index);
        }
        public int IndexOf(SortInfoObject value)
        {
            return List.IndexOf(value);
        }
    }
}
