/*
 * Builds Gantt tree node rows for a query table, on top of the Gant base class, with the same row
 * walk as DPGant._GetGantData. The view is filtered and sorted, and each row's group and MoCode
 * are compared with the previous row's through a four-argument _GetStructCode. Ancestor nodes come
 * from _GetParentNode and each row's leaf from _GetNodeData. The results are appended as strings
 * to _dsGant, and that set is returned.
 */
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DP
{
    public class QueryGant : Gant
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="docName"></param>
        /// <param name="level"></param>
        /// <param name="dt"></param>
        public QueryGant(string docName, int level, DataTable dt) : base(docName, level, dt) { }

        /// <summary>
        /// 取指定数据，转型为字符型
        /// </summary>
        /// <param name="drv">指定数据行</param>
        /// <param name="col">列名</param>
        /// <param name="type"></param>
        /// <returns></returns>
        protected string _GetColumnData(System.Data.DataRowView drv, string col, string type)
        {
            string drvi = string.Empty;
            // Unknown types give an empty string; DBNull gives "0.00" for Num and an empty string
            // for String.
            switch (type)
            {
                case "Date":
                    drvi = System.Convert.ToDateTime(drv[col]).ToString("dd/MM/yyyy");
                    break;
                case "Num":
                    drvi = ((drv[col] == System.DBNull.Value) ? "0.00" : System.Convert.ToDecimal(drv[col]).ToString("#,##0.00"));
                    break;
                case "String":
                    drvi = ((drv[col] == System.DBNull.Value) ? string.Empty : System.Convert.ToString(drv[col]));
                    break;
                default:
                    break;
            }
            return drvi;
        }
        /// <summary>
        /// 生成树结点。
        /// 子类可重载此办法，以返回不同类数据，目前返回类类型为string型。
        /// 如需返回集合，可重载此类，返回ArrayList.
        /// </summary>
        /// <param name="drv">数据表行</param>
        /// <param name="structCode">系统生成结构代码</param>
        /// <returns>string类 "0;0.2;文本;34;123;"</returns>
        protected virtual string _GetNodeData(System.Data.DataRowView drv, string structCode, int id)
        {
            string data = string.Empty;
            // Leaf text is "id;structCode;": id 3 with code "1.1.1" gives "3;1.1.1;".
            data = id.ToString() + ";" + structCode + ";";
            return data;
        }

        /// <summary>
        /// 根据数据排序类型取得甘特图数据。
        /// </summary>
        /// <param name="ds">源数据</param>
        /// <param name="angleType">数据排序:1按计划 2采购入库路子 3生产部门 4生产车问 5产品</param>
        /// <param name="sortType">按日期时间排序:1计划开工時间 2计划完工时间</param>
        /// <param name="filter">筛选条件</param>
        /// <returns>DataSet_Table_0[data]</returns>
        protected virtual DataSet _GetGantData(System.Data.DataSet ds, string angleType, string sortType, string filter)
        {
            // Filter and sort apply only to the default view, so the source rows keep their order.
            ds.Tables[0].DefaultView.RowFilter = filter;
            ds.Tables[0].DefaultView.Sort = _GetSortProperty(angleType, sortType);

            // _dsGant is cleared directly here, so it must already exist when this method runs.
            this._dsGant.Clear();
            _mo = _po = 0;
            _endNode = false;
            string parentNode, nodeType, parentMoCode, parentParentCode, moCode, parentCode;
            int i = 0;
            //初始化参数
            parentMoCode = _defaultData;
            parentParentCode = _defaultData;
            parentCode = _defaultData;

            foreach (System.Data.DataRowView drv in ds.Tables[0].DefaultView)
            {
                //获得父层数据，如果父层为空 则当前为父新增数据行
                parentCode = this._GetColumnData(drv, angleType, "String");
                moCode = this._GetColumnData(drv, "MoCode", "String");

                // The code depends on the previous and current group and MoCode; if _endNode is
                // false, ancestor nodes are added first.
                nodeType = _GetStructCode(parentParentCode, parentMoCode, moCode, parentCode);
                while (!_endNode)
                {
                    // i is the id of the node added in this pass.
                    i++;
                    //当前项为父层数据
                    if (nodeType.IndexOf(".") == -1)
                    {
                        parentNode = _GetParentNode(parentCode, nodeType, i);
                        parentMoCode = parentCode;
                        //posDataType=1无父子关系
                        if (angleType != "1")
                        {
                            // Clearing the previous MoCode makes the next code open a new order
                            // under this group.
                            parentParentCode = _defaultData;
                        }
                    }//当前项为子层数据
                    else
                    {
                        parentNode = _GetParentNode(moCode, nodeType, i);
                        // Recording the MoCode lets the next call return a leaf under this order.
                        parentParentCode = moCode;
                    }
                    //在新数据集中增加数据
                    this._AddRecord(parentNode);
                    nodeType = _GetStructCode(parentParentCode, parentMoCode, moCode, parentCode);
                }
                // i at this point is the id of the last node added; the current item takes the
                // next id.
                parentNode = this._GetNodeData(drv, nodeType, i + 1);
                //增加当前项数据
                this._AddRecord(parentNode);

                // The current values become the previous-row values for the next comparison.
                parentMoCode = parentCode;
                parentParentCode = moCode;

                i++;

            }//foreath end

            return base._dsGant;

        }

    }
}
