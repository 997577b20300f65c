/*
 * Builds Gantt chart data as one-string-per-row records in a one-column DataSet, working from a
 * private copy of a source DataTable. The abstract base keeps the numbering counters _po, _mo and
 * _data and the _endNode flag, which _GetStructCode advances record by record into codes such as
 * "1", "1.2" and "1.2.3". BillGant.GetGantData filters and sorts the copy's default view. For each
 * row it emits group and document records until _GetStructCode reports a leaf, then emits a leaf
 * record for a BusinessRowItem taken from _datas. Subclasses supply the sort expression, node text
 * and the contents of _datas through the virtual hooks. Counters and the output set live on the
 * instance, so GetGantData resets them and reuses the same DataSet on each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using System.Collections;
using System.Security;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.UIPRecorder;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// <para>文 件 名：Gant.cs</para>
    /// <para>功能描述：生成甘特图数据</para>
    /// </summary>
    public abstract class Gant
    {
        /// <summary>
        /// Holds one table named "DefaultTable" with one string column, "data"; each row is one
        /// chart record.
        /// </summary>
        protected DataSet _dsGant;
        /// <summary>
        /// Counter for the second level of the code, the document inside the current group; it is
        /// set back to 0 whenever the group changes.
        /// </summary>
        protected int _mo;
        /// <summary>
        /// Counter for the top level of the code, the group; it rises once per change of parent
        /// value.
        /// </summary>
        protected int _po;
        /// <summary>
        /// Counter for the last level of the code, the leaf under the current group or document.
        /// </summary>
        protected int _data;
        /// <summary>
        /// Set true only when the last code returned is a leaf code, which ends BillGant's loop of
        /// structure records.
        /// </summary>
        protected bool _endNode;
        /// <summary>
        /// A copy of the table given to the constructor, so setting RowFilter and Sort on its
        /// DefaultView leaves the caller's table untouched.
        /// </summary>
        protected DataTable _sourceDt;
        /// <summary>
        /// When this is 1, codes have two levels (group.leaf); any other value gives three levels
        /// (group.document.leaf).
        /// </summary>
        protected int _level;
        /// <summary>
        /// Column name whose value is read as each row's document code.
        /// </summary>
        protected string _docName;

        /// <summary>
        /// Placeholder given to the "previous" codes at the start, so the first row's parent
        /// differs from it and opens group 1, provided no real value equals it.
        /// </summary>
        protected string _defaultData = "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";

        /// <summary>
        /// 单据级甘特图(支持多单据)
        /// </summary>
        /// <param name="docName">业务列</param>
        /// <param name="level">级次</param>
        /// <param name="dt">数据源</param>
        public Gant(string docName,int level,DataTable dt)
        {
            // Copy takes both structure and rows; a null dt throws here, before the output set is
            // built.
            _sourceDt = dt.Copy();
            _level = level;
            _docName = docName;
            _CreateTempDs();
        }

        /// <summary>
        /// 获得枚举的显示值
        /// </summary>
        /// <param name="enumData"></param>
        /// <returns></returns>
        protected string _GetDisplayValue(Enum enumData)
        {
            return DisplayEnumConvert.Instance.GetDisplayValue(enumData);
        }

        /// <summary>
        /// 获得bool的显示值
        /// </summary>
        /// <param name="dataValue"></param>
        /// <returns></returns>
        protected string _GetDisplayValue(bool dataValue)
        {
            // The bool is passed as its ToString text ("True" or "False") together with the bool
            // display type.
            return DisplayEnumConvert.Instance.GetDisplayValueFromDataValue(EnumDisplayType.Enum_BoolType,dataValue.ToString());
        }

        /// <summary>
        /// 获得甘特图(输出XML)
        /// </summary>
        /// <param name="angleType">视角类型</param>
        /// <param name="sortType">排序</param>
        /// <returns>甘特图数据(包括结构编码和路径数据)</returns>
        public virtual DataSet GetGantData(string angleType, string sortType)
        {
            // The base returns null; BillGant adds a four-parameter overload rather than
            // overriding this method.
            return null;
        }

        /// <summary>
        /// 获得排序属性
        /// </summary>
        /// <param name="angleType"></param>
        /// <param name="sortType"></param>
        protected virtual string _GetSortProperty(string angleType, string sortType)
        {
            // An empty sort expression leaves a DataView in its default order.
            return string.Empty;
        }

        /// <summary>
        /// 获得排序属性(对于现存量单据无需视角类型)
        /// </summary>
        /// <param name="sortType"></param>
        /// <returns></returns>
        protected virtual string _GetSortProperty(string sortType)
        {
            return _GetSortProperty(string.Empty, sortType);
        }

        /// <summary>
        /// 计算所得当前单据的结构编码
        /// </summary>
        /// <param name="pDocCode">上一记录的单据编码</param>
        /// <param name="pParentCode">上一记录的父节点编码</param>
        /// <param name="cDocCode">当前记录的单据编码</param>
        /// <param name="cParentCode">当前记录的父节点编码</param>
        /// <returns></returns>
        protected virtual string _GetStructCode(string pDocCode, string pParentCode, string cDocCode, string cParentCode)
        {
            string code = string.Empty;
            //父节点不相等则结构变化

            if (pParentCode != cParentCode)
            {
                // A new parent opens a new group: for example the first row compared with the
                // placeholder gives _po 1 and code "1". _mo and _data are reset, so the next
                // document and leaf start again at 1.
                _po = _po + 1;
                code = Convert.ToString(_po);
                _mo = 0; _data = 0;
                _endNode = false;

                //单据级次结构
                return code;
            }

            //级次
            if (_level == 1)
            {
                // With one level, rows under the same parent become leaves "po.data"; for example
                // the second row under group 1 gives "1.2".
                _data = _data + 1;
                code = Convert.ToString(_po) + "." + Convert.ToString(_data);
                _endNode = true;
                return code;
            }

            // A new document code under the same parent gives "po.mo" and is not a leaf, so the
            // caller still has to emit it. Repeating the same document gives leaves "po.mo.data",
            // such as "1.1.1" and then "1.1.2".
            if (pDocCode != cDocCode)
            {
                _mo = _mo + 1;
                _data = 0;
                code = Convert.ToString(_po) + "." + Convert.ToString(_mo);
                _endNode = false;
            }
            else
            {
                _data = _data + 1;
                code = Convert.ToString(_po) + "." + Convert.ToString(_mo) + "." + Convert.ToString(_data);
                _endNode = true;
            }

            return code;
        }

        /// <summary>
        /// The base returns null; subclasses build the text of a group or document record from its
        /// code and its running id.
        /// </summary>
        protected virtual string _GetParentNode(string parentCode,string stuctCode,int id)
        {
            return null;
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        public virtual void InitDataSoucre()
        {

        }

        /// <summary>
        /// 向甘特图数据集中添加行
        /// </summary>
        /// <param name="data"></param>
        protected void _AddRecord(string data)
        {
            // Relies on _CreateTempDs having built the table, which the constructor does.
            DataRow newRow = _dsGant.Tables[0].NewRow();
            newRow["data"] = data;
            _dsGant.Tables[0].Rows.Add(newRow);
        }

        /// <summary>
        /// 创建甘特图数据集
        /// </summary>
        protected void _CreateTempDs()
        {
            // Replaces any earlier set, so this is meant for construction and does not clear data
            // between calls.
            _dsGant = new DataSet();

            _dsGant.Tables.Add(new DataTable("DefaultTable"));
            _dsGant.Tables[0].Columns.Add("data", typeof(string));
        }
    }

    /// <summary>
    /// 业务级Gant
    /// </summary>
    public class BillGant : Gant
    {
        protected BusinessRowCollection _items;
        /// <summary>
        /// Maps values of the keyId column to BusinessRowItem objects; _InitHashTable fills it
        /// before each run.
        /// </summary>
        protected Hashtable _datas;

        /// <summary>
        /// 构造方法(多单据)
        /// </summary>
        /// <param name="items">数据集</param>
        /// <param name="dt">数据源</param>
        public BillGant(BusinessRowCollection items, DataTable dt, string docName, int level)
            : base(docName, level, dt)
        {
            _items = items;
            _datas = new Hashtable();
        }

        /// <summary>
        /// 重载：获得甘特图(输出XML)
        /// </summary>
        /// <param name="angleType">视角类型</param>
        /// <param name="sortType">排序</param>
        /// <param name="filter">过滤</param>
        /// <param name="keyId">过滤</param>
        /// <returns></returns>
        public DataSet GetGantData(string angleType, string sortType, string filter,string keyId)
        {
            // The filter uses DataColumn expression syntax; an empty string applies no filter, and
            // a bad expression throws here.
            _sourceDt.DefaultView.RowFilter = filter;
            _sourceDt.DefaultView.Sort = _GetSortProperty(angleType, sortType);
            // Running record id. Group and document records take flag after it is incremented; a
            // leaf takes flag + 1 and then flag is advanced to it. For example, a level-2 first
            // row gives ids 1 ("1"), 2 ("1.1") and 3 ("1.1.1"), and the next row in the same
            // document gets id 4.
            int flag=0;

            // Clearing the output and zeroing _po and _mo lets repeated calls start fresh; _data
            // is reset when the first row meets the placeholder parent.
            _dsGant.Clear();
            _mo = _po = flag;
            _endNode = false;
            string pParentCode, pDocCode, structCode, cDocCode, cParentCode;
            structCode=pParentCode=pDocCode = _defaultData;
            _datas.Clear();
            _InitHashTable();

            foreach (DataRowView drv in this._sourceDt.DefaultView)
            {
                // angleType is used both as the column that holds the parent value and, further
                // down, compared with "1".
                cParentCode = drv[angleType].ToString();
                cDocCode = drv[this._docName].ToString();
                structCode = _GetStructCode(pDocCode, pParentCode, cDocCode, cParentCode);

                // Each pass must update pParentCode or pDocCode; otherwise _GetStructCode keeps
                // returning the same non-leaf code and the loop never ends.
                while (!_endNode)
                {
                    flag++;
                    // A code without a dot comes only from the parent-change branch, so it is a
                    // group record.
                    if (structCode.IndexOf(".") == -1)
                    {
                        //结构
                        string temp = _GetParentNode(cParentCode, structCode, flag);
                        pParentCode = cParentCode;
                        if (angleType != "1")
                        {
                            //不按单据分组
                            //如果不是按状态和类型的方式统计那每个单据第一行都有父节点，无需@值
                            //如果是按单据的方式统计那，每个单据第一行都要有@值，所以不改变pDoccode
                            pDocCode = _defaultData;
                        }

                        _AddRecord(temp);
                    }
                    else
                    {
                        //单据
                        string temp = _GetParentNode(cDocCode, structCode, flag);
                        pDocCode = cDocCode;

                        _AddRecord(temp);
                    }

                    structCode = _GetStructCode(pDocCode, pParentCode, cDocCode, cParentCode);
                }

                // Looking the item up removes it from _datas; a key that is missing or already
                // used yields null.
                BusinessRowItem rowItem = __GetRowItem(drv[keyId]);
                string nodeData = _GetNodeData(rowItem, structCode, flag + 1);
                _AddRecord(nodeData);

                // Stores the row's values so the next row is compared against them.
                pParentCode = cParentCode;
                pDocCode = cDocCode;
                // flag becomes the leaf's id, the last id used.
                flag++;
            }

            // The same DataSet instance is returned on every call, so a later call clears the rows
            // a caller may still hold.
            return this._dsGant;
        }

        /// <summary>
        /// The base record is "id;code;", for example "3;1.1.1;"; overrides can add more fields.
        /// </summary>
        protected virtual string _GetNodeData(BusinessRowItem rowItem, string structCode, int id)
        {
            string gantData = string.Empty;
            //id
            gantData = id.ToString() + ";";
            gantData += structCode + ";";

            return gantData;
        }

        /// <summary>
        /// 查询到指定的artID的当前迭代的BusinessItem
        /// </summary>
        /// <param name="key">artID</param>
        /// <returns>BusinessIten</returns>
        private BusinessRowItem __GetRowItem(object key)
        {
            BusinessRowItem item = null;

            // A Hashtable indexer returns null for an absent key, so a missing row item surfaces
            // as a null rowItem rather than an exception.
            item = (BusinessRowItem)_datas[key];
            _datas.Remove(key);
            return item;
        }

        /// <summary>
        /// Reads the property named col by reflection and formats it by type. Date gives
        /// dd/MM/yyyy; Num gives two decimals with grouping, for example 1234.5 becomes "1,234.50"
        /// under a culture that uses comma grouping; a null Num gives "0.00". Any other type gives
        /// an empty string.
        /// </summary>
        protected virtual string _GetItemData(BusinessRowItem item, string col,string type)
        {
            string value = string.Empty;
            object data=null;

            bool nullFlag = item.IsPropertyNull(col);
            if (!nullFlag)
            {
                //值
                data = item.GetType().GetProperty(col).GetValue(item, null);
            }

            switch (type)
            {
                case "Date":
                    if (data == null)
                        value = string.Empty;
                    else
                        value = Convert.ToDateTime(data).ToString("dd/MM/yyyy");
                    break;
                case "Num":
                    if (nullFlag)
                        value = "0.00";
                    else
                        value = Convert.ToDecimal(data).ToString("#,##0.00");
                    break;
                case "String":
                    if (nullFlag)
                        value = "";
                    else
                        value = Convert.ToString(data);
                    break;
            }
            
            return value;
        }

        /// <summary>
        /// The base adds nothing, so every row item looked up from _datas is null unless a subclass
        /// fills the table here.
        /// </summary>
        protected virtual void _InitHashTable()
        {

        }
    }
}
