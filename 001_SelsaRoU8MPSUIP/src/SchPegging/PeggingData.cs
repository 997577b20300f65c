/*
 * Builds a pegging tree in which each node wraps one DataRow under an int key, links to its
 * parent, and keeps its children in a key-indexed dictionary along with the table they came from.
 * PushChilds turns every row of a table into a child node of one parent. SearchChild walks the
 * tree depth first to find a node by key.
 */
using System.Data;
using System.Collections.Generic;

namespace SelsaRo.U8.MPS.UIP.SchPegging
{
    /// <summary>
    /// [成员类]层级查询计算数据记录类
    /// </summary>
    public class PeggingData
    {
        /// <summary>
        /// [成员变量]主键(唯一)
        /// </summary>
        private int _Key;

        /// <summary>
        /// [成员变量]数据行
        /// </summary>
        private DataRow _RowData;

        /// <summary>
        /// [成员变量]父节点
        /// </summary>
        private PeggingData _Parent;

        /// <summary>
        /// [成员变量]留存子行数据
        /// </summary>
        private DataTable _ChildTable;

        /// <summary>
        /// [成员变量]子节点数据
        /// </summary>
        private Dictionary<int, PeggingData> _Childs;

        /// <summary>
        /// [无参构造方法]
        /// </summary>
        public PeggingData()
        {
            // Created up front so that SearchChild and PushChilds can use Childs on any new node
            // without a null check.
            Childs = new Dictionary<int, PeggingData>();
        }

        /// <summary>
        /// [成员属性]主键(唯一)
        /// </summary>
        public int Key
        {
            set { _Key = value; }
            get { return _Key; }
        }

        /// <summary>
        /// [成员属性]数据行
        /// </summary>
        public DataRow RowData
        {
            set { _RowData = value; }
            get { return _RowData; }
        }

        /// <summary>
        /// [成员属性]父节点
        /// </summary>
        public PeggingData Parent
        {
            set { _Parent = value; }
            get { return _Parent; }
        }

        /// <summary>
        /// [成员属性]子行数据记录
        /// </summary>
        public DataTable ChildTable
        {
            set { _ChildTable = value; }
            get { return _ChildTable; }
        }

        /// <summary>
        /// [成员属性]子节点数列
        /// </summary>
        public Dictionary<int, PeggingData> Childs
        {
            set { _Childs = value; }
            get { return _Childs; }
        }

        #region STATIC REGION

        /// <summary>
        /// [静态方法]根据主键值，队列中寻找匹配子节点
        /// </summary>
        /// <param name="Key">主键值</param>
        /// <param name="Parent">父节点</param>
        /// <returns>子节点</returns>
        public static PeggingData SearchChild(int Key, PeggingData Parent)
        {
            PeggingData Node = null;
            
            // A null start node yields null.
            if (Parent == null) 
            {
                return null;
            }
            else 
            {
                Node = Parent;
                // The start node is checked first, then its children depth first in dictionary
                // enumeration order, and the first match wins; e.g. for root 1 with children 2 and
                // 3, where 3 has child 5, searching 5 tries 1, then 2 (a leaf, giving null), then
                // 3, which returns 5.
                if (Node.Key == Key)
                {
                    return Node;
                }
                else
                {
                    if (Node.Childs.Count > 0)
                    {
                        foreach (KeyValuePair<int, PeggingData> Item in Node.Childs)
                        {
                            Node = SearchChild(Key, Item.Value);
                            if (Node != null)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A leaf with a different key returns null; if no child subtree matches,
                        // Node ends as the null from the last recursive call.
                        Node = null;
                    }
                }

                return Node;
            }

        }

        /// <summary>
        /// [静态方法]批量推入子节点
        /// </summary>
        /// <param name="Parent">父节点</param>
        /// <param name="Table">数据行集</param>
        /// <param name="KeyColumnName">主键列名</param>
        public static void PushChilds(PeggingData Parent, DataTable Table, string KeyColumnName)
        {
            // A missing parent or table, or an empty column name, returns without change; a null
            // column name passes this check.
            if (Parent == null || Table == null || KeyColumnName == string.Empty)
            {
                return;
            }
            else 
            {
                // The table replaces any previous ChildTable, but existing children stay in
                // Childs, so a key already present, or repeated within the table, makes
                // Dictionary.Add throw ArgumentException.
                Parent.ChildTable = Table;
                PeggingData Child;
                foreach (DataRow Row in Table.Rows) 
                {
                    Child = new PeggingData();
                    // The key column must hold an int; DBNull or another type throws
                    // InvalidCastException.
                    Child.Key = (int)Row[KeyColumnName];
                    Child.RowData = Row;
                    Child.Parent = Parent;

                    Parent.Childs.Add(Child.Key, Child);
                }
            }
        }

        #endregion
    }
}
