/*
 * Ordered collection of calc nodes reachable by position or by key: the list keeps insertion order
 * and the Hashtable maps each key to its list index. NodeType, CaliberKey and PeriodType describe
 * the level the contained nodes form, which lookups compare with the current parameter.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CalcNodeCollection
	{
		private Hashtable mNodes = new Hashtable();
        ArrayList mValues = new ArrayList();
        public CalcNodeType NodeType;
		public string CaliberKey;
		public BGEnum.PeriodType PeriodType;

		public CalcNodeCollection()
		{
		}

		public CalcNode this[string key]
		{
            // A missing key yields null from the Hashtable, which Convert.ToInt16 turns into 0, so
            // the first node is returned; callers in this code test Contains first.
            get { return (CalcNode)mValues[Convert.ToInt16(mNodes[key])]; }
		}

		public CalcNode this[int index]
		{
			get
			{
				return (CalcNode)mValues[index];
			}
		}

		public int Count
		{
			get {return mValues.Count;}
		}

		public bool Contains(string key)
		{
			return mNodes.Contains(key);
		}

		public void Add(CalcNode node)
		{
			mValues.Add(node);
			// Keys must be unique; Hashtable.Add throws on a duplicate or null key.
			mNodes.Add(node.Key, mValues.Count - 1);
		}

		public void Remove(string key)
		{
			// Removes the node at its stored position and shifts the positions stored for later keys.
			if (!mNodes.Contains(key))
				return;
			int index = Convert.ToInt32(mNodes[key]);
			mValues.RemoveAt(index);
			mNodes.Remove(key);
			// Keys are copied first because changing Hashtable values while enumerating its Keys
			// throws; e.g. with A, B, C at 0, 1, 2, removing B leaves A at 0 and C at 1.
			foreach (object k in new ArrayList(mNodes.Keys))
			{
				int pos = Convert.ToInt32(mNodes[k]);
				if (pos > index)
					mNodes[k] = pos - 1;
			}
		}
        public IEnumerator GetEnumerator()
        {
            return mValues.GetEnumerator();
        }
	}
}
