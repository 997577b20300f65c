/*
 * Ordered, case-insensitively keyed set of Field definitions identified by Id, with KeyCode naming
 * the field whose value keys each entity. Entities keeps a View and passes KeyCode to the Entity
 * it creates, so entity keys come from that field. Fields are stored under their ItemCode, which
 * is read once when added.
 */
using System.Collections.Generic;

namespace UFIDA.U8.HR.WA.Model.HRSysDict
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class View : System.Collections.IEnumerable
    {
        private Collection _col;
        private string _id = "";
        private string _keycode = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">实体ID</param>
        /// <param name="keycode">键属性ITEM_CODE</param>
        public View(string id, string keycode)
        {
            _id = id;
            _keycode = keycode;
            _col = new Collection();
        }
        /// <summary>
        /// 视图ID
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Item code of the key field that entities are keyed by.
        /// </summary>
        public string KeyCode
        {
            get { return _keycode; }
            set { _keycode = value; }
        }
        /// <summary>
        /// 将字段元素加入到集合
        /// </summary>
        public void Add(Field fld)
        {
            // A second field with the same ItemCode, in any letter case, throws ArgumentException.
            _col.Add(fld);
        }
        /// <summary>
        /// 将字段从集合中删除
        /// </summary>
        public void Remove(Field fld)
        {
            _col.Remove(fld);
        }
        /// <summary>
        /// 按主键查询指定字段
        /// </summary>
        public Field this[string keyvalue]
        {
            // keyvalue is lowercased by Collection, so "CODE" finds a field added as "code".
            get
            { return (Field) _col[keyvalue]; }
        }
        /// <summary>
        /// 按顺序查询指定字段
        /// </summary>
        public Field this[int index]
        {
            get { return (Field) _col[index]; }
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _col.GetMyEnumerator();
        }
        /// <summary>
        /// 字段数量
        /// </summary>
        public int Count { get { return _col.Count; } }
    }
}
