/*
 * Holds workflow task items keyed by CTK_ID, stored both in the inherited hashtable and in an
 * insertion-ordered Values list that Add, Remove, Clear and the string indexer change together.
 * Unlike the other collections in this document, it has no XML reading or writing.
 */
using System;
using System.Collections;

namespace SELSARO.U8.Budget.BO
{
    /// <summary>
    /// WorkFlowTaskItemEntity集合
    /// </summary>
    public class WorkFlowTaskItemEntityCollection : DictionaryBase
    {
        private ArrayList mValues;

        public WorkFlowTaskItemEntityCollection()
        {
        }

        public void Add(WorkFlowTaskItemEntity obj)
        {
            // A duplicate or null CTK_ID makes the hashtable throw before Values changes.
            Dictionary.Add(obj.CTK_ID, obj);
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

        public void Remove(string ctkid)
        {
            // The item is looked up before its key is deleted, because Values.Remove needs the
            // object.
            Values.Remove(Dictionary[ctkid]);
            Dictionary.Remove(ctkid);
        }

        public void Clear()
        {
            Dictionary.Clear();
            Values.Clear();
        }

        public bool Contains(string ctkid)
        {
            return Dictionary.Contains(ctkid);
        }

        public WorkFlowTaskItemEntity this[string ctkid]
        {
            get
            {
                return
                ((WorkFlowTaskItemEntity)Dictionary[ctkid]);
            }
            set
            {
                // IndexOf runs before the overwrite, so a replaced item keeps its position and a
                // new key is appended.
                int i = Dictionary.Contains(ctkid) ? Values.IndexOf(Dictionary[ctkid]) : -1;
                Dictionary[ctkid] = value;
                if (i >= 0)
                {
                    Values[i] = value;
                }
                else
                {
                    Values.Add(value);
                }
            }
        }

        /// <summary>    
        /// 获取工作流任务集合数量
        /// </summary>    
        public int Count
        {
            get
            {
                return Dictionary.Count;
            }
        }

        /// <summary>    
        /// 获取工作流任务集合所有成员列表
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // This method hides the inherited one, so foreach yields WorkFlowTaskItemEntity items
            // in insertion order.
            return Values.GetEnumerator();
        }
    }
}
