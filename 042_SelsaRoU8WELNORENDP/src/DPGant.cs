/*
 * Builds a flat, ordered list of Gantt tree nodes from a source table. _GetGantData filters and
 * sorts the table's default view, then walks its rows. For each row, _GetStructCode compares the
 * row's group value and MoCode with the previous row's and returns a dotted structure code: group,
 * group.order or group.order.item. Missing ancestor nodes come from _GetParentNode and each row's
 * leaf from _GetNodeData, and each is appended as one string in the single "data" column of the
 * lazily created _dsGant. The counters and the _endNode flag are state shared between _GetGantData
 * and _GetStructCode, and _GetSortProperty must run first because it sets _angle, the column read
 * as the group.
 */
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 甘特图分析单据
    /// </summary>
    public abstract class DPGant : DPQuery, IGant
    {
        #region 数据成员列表
        /// <summary>
        /// 状态分析数据DataSet
        /// </summary>
        protected DataSet _dsGant;

        /// <summary>
        /// _po counts top-level groups, _mo counts orders within the current group, and _data
        /// counts leaf items under the current node; _GetStructCode advances and resets all three.
        /// </summary>
        protected int _mo, _po, _data;
        /// <summary>
        /// Set by _GetStructCode: true once the returned code is a leaf, false while ancestor nodes
        /// remain to be added.
        /// </summary>
        protected bool _endNode;
        /// <summary>
        /// Column name picked by _GetSortProperty for the current angleType, read from each row as
        /// its group value.
        /// </summary>
        protected string _angle;
        #endregion

        #region 构造函数列表
        /// <summary>
        /// 构造函数
        /// </summary>
        protected DPGant(string moduleName)
            : base(moduleName)
        {
        }
        #endregion

        #region 保护类成员 可重用
        /// <summary>
        /// 取得甘特图计算结果
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="angleType"></param>
        /// <param name="sortType"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected virtual System.Data.DataSet _GetGantData(System.Data.DataSet ds, string angleType, string sortType, string filter)
        {
            // Filter and sort go through DefaultView, so the table's own rows are not reordered,
            // and the loop below sees only filtered rows in sort order.
            ds.Tables[0].DefaultView.RowFilter = filter;
            // This call also sets _angle, which the loop reads, so it must come before the loop.
            ds.Tables[0].DefaultView.Sort = _GetSortProperty(angleType, sortType);

            // Reading _GantDs creates the result set on first use; _AddRecord writes to _dsGant
            // directly and relies on this having happened.
            _GantDs.Clear();
            _mo = 0;
            _po = 0;
            _endNode = false;

            string parentNode, nodeType, parentMoCode, parentParentCode, moCode, parentCode, defaultData;
            int i = 0;
            //初始化参数
            defaultData = "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";
            // The previous-row values start at a sentinel, so the first row does not match them
            // and opens a new group.
            parentMoCode = defaultData;
            parentParentCode = defaultData;
            parentCode = defaultData;

            //按排序字段 angleType,sortType进行排序，并筛选出特定数据，避免调用取_GetGantData次数过多
            foreach (System.Data.DataRowView drv in ds.Tables[0].DefaultView)
            {
                //获得父层数据，如果父层为空 则当前为父新增数据行
                parentCode = _GetColumnData(drv, _angle, "String");
                moCode = _GetColumnData(drv, "MoCode", "String");

                //获得当前项的结构代码
                nodeType = _GetStructCode(parentParentCode, parentMoCode, moCode, parentCode, angleType);
                //循环取父项层级结构
                while (!_endNode)
                {
                    // i runs across the whole call, so node ids are unique and increase in output
                    // order.
                    i++;
                    //当前项为父层数据
                    if (nodeType.IndexOf(".") == -1)
                    {
                        //当前项取
                        parentNode = _GetParentNode(parentCode, nodeType, i);
                        //默认当前取改为父项取的数据
                        parentMoCode = parentCode;

                        //posDataType=1无父子关系
                        if (angleType != "1")
                        {
                            // Outside angle "1", opening a group clears the previous MoCode so the
                            // next _GetStructCode sees a new order and returns group.order. Angle
                            // "1" never compares MoCodes, so it skips this.
                            parentParentCode = defaultData;
                        }
                    }
                    //当前项为子层数据
                    else
                    {
                        // A code with a dot is an order-level node, labelled by the row's MoCode
                        // rather than its group value.
                        parentNode = _GetParentNode(moCode, nodeType, i);

                        // Recording this MoCode makes the next _GetStructCode call see the same
                        // order and return a leaf code, which ends the loop.
                        parentParentCode = moCode;
                    }
                    //在新数据集中增加数据
                    this._AddRecord(parentNode);

                    //获得父项结构代码
                    nodeType = _GetStructCode(parentParentCode, parentMoCode, moCode, parentCode, angleType);
                }

                //在结构代码确定的条件下 获得当前项数据
                parentNode = this._GetNodeData(drv, nodeType, i + 1);
                // Worked example, angle "2", first row with SoCodeSeq S1 and MoCode M1: the loop
                // adds "1" (id 1) and "1.1" (id 2), then this leaf is "3;1.1.1;". A following row
                // with S1/M1 adds only "4;1.1.2;".
                this._AddRecord(parentNode);

                //记录前项数据
                parentMoCode = parentCode;
                // The current values become the previous-row values for the next row's comparison.
                parentParentCode = moCode;

                // i becomes the leaf's id, the last id used.
                i++;

            }//foreath end

            // The returned set is _dsGant itself, cleared and refilled on each call. With angle
            // "1", rows M1, M1, M2 yield parent node 1, leaf "2;1.1;", leaf "3;1.2;", parent node
            // 4 and leaf "5;2.1;".
            return _dsGant;
        }

        /// <summary>
        /// 获得数据源
        /// </summary>
        protected virtual DataSet _GantDs
        {
            get
            {
                if (_dsGant == null)
                {
                    // Created once and reused; later calls only clear its rows.
                    __CreateTempDs();
                }
                return _dsGant;
            }
        }
        /// <summary>
        /// 根据angeType和sortType%获得排序属性
        /// </summary>
        /// <param name="angleType"></param>
        /// <param name="sortType"></param>
        /// <returns></returns>
        protected virtual string _GetSortProperty(string angleType, string sortType)
        {
            string sortProperty = string.Empty;
            // Maps angleType to a sort order and a group column. For example, angle "3" with
            // sortType "2" gives "MDeptCode, MoCode, DueDate" and sets _angle to "MDeptCode".
            switch (angleType)
            {
                case "1": sortProperty = "MoCode"; _angle = "MoCode"; break;
                case "2": sortProperty = "SoCodeSeq, MoCode"; _angle = "SoCodeSeq"; break;
                case "3": sortProperty = "MDeptCode, MoCode"; _angle = "MDeptCode"; break;
                case "4": sortProperty = "WcCode, MoCode"; _angle = "WcCode"; break;
                case "5": sortProperty = "InvCode, MoCode"; _angle = "InvCode"; break;
                // An unknown angleType leaves the sort as only the date key and keeps _angle at
                // its previous value.
                default: break;
            }

            // Any sortType other than "1" sorts by DueDate.
            if (sortType == "1")
            {
                sortProperty += ", StartDate";
            }
            else
            {
                sortProperty += ", DueDate";
            }
            return sortProperty;
        }

        /// <summary>
        /// 装载数据完成后被调用，在子类可重载此方法初始化各数据子集之间的关系
        /// 如构成ParentChile关系
        /// </summary>
        /// <param name="ds"></param>
        protected virtual void _InitDataSoucre(DataSet ds)
        {

        }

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
            // Converts one column to text by type. "Num" uses grouping and two decimals (1234.5
            // gives 1,234.50 under en-US) and returns "0.00" for DBNull. "String" returns empty
            // for DBNull, and "Date" uses day/month/year. Any other type returns an empty string.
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
            // The base leaf text is "id;structCode;", for example "3;1.1.1;"; overrides can add
            // row fields after it.
            return id.ToString() + ";" + structCode + ";";
        }
        /// <summary>
        /// 获得结构代码 y.x.z
        /// </summary>
        /// <param name="cMoCode"></param>
        /// <param name="pMoCode"></param>
        /// <param name="angle"></param>
        protected virtual string _GetStructCode(string pMoCode, string pParentCode, string cMoCode, string cParentCode, string angle)
        {
            // pMoCode and pParentCode are the previous row's MoCode and group, and cMoCode and
            // cParentCode are the current row's. A group change yields the bare group number.
            // Otherwise angle "1" yields group.item, and other angles yield group.order when the
            // MoCode changed or group.order.item when it did not.
            string structCode = string.Empty;

            //生产订单号//分工序汇总
            if (pParentCode != cParentCode)
            {
                //层记录增加
                _po++;
                // Opening a group resets the order and item counters, so the first order under it
                // is numbered 1.
                structCode = System.Convert.ToString(_po);
                ////订单记录重置
                _mo = 0;
                ////数据项记录重置
                _data = 0;
                //节点未孵出
                _endNode = false;
            }
            else//顶层数据
            {
                //posDataType=1
                //无父子关系
                if (angle == "1")
                {
                    ////数据项记录重置
                    _data++;
                    // Angle "1" has no order level, so items are numbered directly under the
                    // group.
                    structCode = System.Convert.ToString(_po) + "." + System.Convert.ToString(_data);
                    //节点孵出
                    _endNode = true;
                }
                else
                {
                    //有子层数据
                    if (pMoCode != cMoCode)
                    {
                        //父单据记录增加
                        _mo++;
                        //数据项记录重置
                        _data = 0;
                        // _endNode stays false because an order node is still an ancestor; the
                        // caller asks again and gets the leaf.
                        structCode = System.Convert.ToString(_po) + "." + System.Convert.ToString(_mo);
                        //节点未孵出
                        _endNode = false;
                    }
                    else
                    {
                        //数据项记录重置
                        _data++;
                        structCode = System.Convert.ToString(_po) + "." + System.Convert.ToString(_mo) + "." + System.Convert.ToString(_data);
                        //节点孵出
                        _endNode = true;
                    }
                }
            }
            return structCode;
        }
        /// <summary>
        /// 生成父层结点
        /// </summary>
        /// <param name="parentCode">父层代码</param>
        /// <param name="stuctCode">树结构代码</param>
        /// <param name="id">结点序号</param>
        /// <returns>string</returns>
        protected virtual string _GetParentNode(string parentCode, string stuctCode, int id)
        {
            // The base supplies no ancestor node text; subclasses provide it.
            return null;
        }

        /// <summary>
        /// 根据当前日期和数据排序类型取得特定数据。
        /// 子类可不实现，如将所有数据取出任由客户端调用，子类应当重复此方法，返回NULL
        /// </summary>
        /// <param name="angleType">数据排序:1按计划 2采购入库路子 3生产部门 4生产车问 5产品</param>
        /// <param name="sortType">按日期时间排序:1计划开工時间 2计划完工时间</param>
        /// <returns>DataSet_Table_0[data]</returns>
        protected virtual DataSet _GetGantData(string angleType, string sortType)
        {
            // Base returns null; this is the overload that IGant.GetGantData forwards to.
            return null;
        }
        #endregion

        #region 私有成员 不打算重重写
        private void __CreateTempDs()
        {
            // One table with a single string column "data"; each node is one row.
            _dsGant = new DataSet();
            _dsGant.Tables.Add(new System.Data.DataTable("MOProcessBaseData"));
            _dsGant.Tables[0].Columns.Add("data", typeof(string));
            return;
        }

        /// <summary>
        /// 已成功取得甘特图数据，根据此数据在已经生成的新数据源中增加记录
        /// </summary>
        /// <param name="data"></param>
        protected void _AddRecord(string data)
        {
            // Appends to _dsGant without creating it, so _GantDs must have been read first, as
            // _GetGantData does.
            System.Data.DataRow dr = _dsGant.Tables[0].NewRow();
            dr["data"] = data;
            _dsGant.Tables[0].Rows.Add(dr);
        }

        #endregion

        #region IGant 成员

        /// <summary>
        /// 根据当前日期(18返回此对象当前处理的日期)和数据排序类型取得特定数据
        /// </summary>
        /// <param name="angleType">数据排序:1按计划 2下推工单(销售) 3下推工单(生产部门) 4下推工单(生产车间) 5下推工单(产品)</param>
        /// <param name="sortType">按日期时间排序:1计划开工時间 2计划完工时间</param>
        /// <returns>System.Data.DataSet_TableCount_1_Column_0</returns>
        System.Data.DataSet IGant.GetGantData(string angleType, string sortType)
        {
            // Forwards unchanged to the overridable two-argument overload.
            return _GetGantData(angleType, sortType);
        }
        #endregion
    }
}
