using System;
using System.Collections;

namespace SelsaRo.U8.CRM.ViewDO.Common
{
    /// <summary>
    /// 设置全局变量集合类
    /// </summary>
    public class VariableCollection : System.Collections.CollectionBase 
    {
        /// <summary>
        /// Holds VariableRefViewData items without duplicates when items are added through Add or
        /// AddRange.
        /// </summary>
        public VariableCollection() 
        {
        }
        
        /// <summary>
        /// 全局变量的索引器
        /// </summary>
        public VariableRefViewData this[int index]
        {
            // Get an Item.
            get 
            {
                // The appropriate item is retrieved from the underlying List object.
                return List[index] as VariableRefViewData;
            }

            // Set an Item.
            set 
            {
                // The appropriate item is set in the underlying List object.
                List[index]=value;
            }
        }
        /// <summary>
        /// 添加一个全局变量
        /// </summary>
        /// <param name="c">全局变量</param>
        /// <returns>全局变量的索引</returns>
        public int Add(VariableRefViewData c) 
        {
            // Check to see if there already is an object with this
            // key in the CollectionBase.
            if(!this.List.Contains(c)) 
            {
                // If this index was not found, add the object.
                return List.Add(c);
            }
            else
            {
                // For a duplicate, the index of the existing entry is returned and nothing is
                // added.
                return IndexOf(c);
            }

        }
        /// <summary>
        /// 添加一个存储全局变量的数组
        /// </summary>
        /// <param name="components">VariableRefViewData数组</param>
        public void AddRange(VariableRefViewData[] components) 
        {
            // A null array throws here. Items already in the array are skipped by Add, so the
            // count can grow by less than the array length.
            foreach (VariableRefViewData c in components) 
            {
                this.Add(c);
            }
        }
        /// <summary>
        /// 删除一个全局变量
        /// </summary>
        /// <param name="c">要删除的全局变量</param>
        public void Remove(VariableRefViewData c)
        {
            // Removing an item that is not in the list does nothing.
            List.Remove(c);
        }
        /// <summary>
        /// 获取全局变量的索引
        /// </summary>
        /// <param name="c">全局变量</param>
        /// <returns>索引</returns>
        public int IndexOf(VariableRefViewData c) 
        {
            // InnerList gives the same index as List, because both views share one store. Returns
            // -1 when the item is absent.
            return InnerList.IndexOf(c);
        }

    }
}
