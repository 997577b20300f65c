/*
 * Carries query parameters from an upper screen to a lower one: the plan project item, version,
 * header row and detail view. It also tracks the current detail row twice, as a real row index in
 * the data and as a mirror index in the sorted display order. The sort manager's map table
 * translates between the two. Setting either the current row index or the sort manager recomputes
 * the mirror index, while the Move methods step through mirror indexes and translate back to real
 * ones. GetHashPara wraps the object in a Hashtable under ParaSchema, and the static GetHashPara
 * reads it back out.
 */
using System;
using System.Data;
using System.Collections;

using SelsaRo.U8.WELNOREN.DP.Sort;
using static SelsaRo.U8.WELNOREN.DP.Sort.DPSortDs;

using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery.ParaSchema
{
    /// <summary>
    /// [类]查询参数结构父类
    /// </summary>
    public class ParaSchemaBase
    {
        /// <summary>
        /// [成员变量]主计划引用项
        /// </summary>
        private MpsPlanProjectRefItem _ProjectItem;

        /// <summary>
        /// [成员变量]版本类型
        /// </summary>
        private EnumScheduleVersion _Version;

        /// <summary>
        /// [成员变量]上层表头数据行
        /// </summary>
        private DataRow _AboveHeadRow;

        /// <summary>
        /// [成员变量]上层表体数据集
        /// </summary>
        private DataView _AboveDetailData;

        /// <summary>
        /// [成员变量]上层表体当前实际行索引
        /// </summary>
        private int _AboveDetailCurrentRowIndex = -1;

        /// <summary>
        /// [成员变量]上层表体当前排序行索引
        /// </summary>
        private int _AboveDetailMirrorRowIndex = -1;

        /// <summary>
        /// [成员变量]数据集排序控制句柄
        /// </summary>
        private IDataSorterOfDPManager _DataSortMgr;
        
        /// <summary>
        /// [无参构造方法]
        /// </summary>
        public ParaSchemaBase() { }

        /// <summary>
        /// [成员属性]主计划引用项
        /// </summary>
        public MpsPlanProjectRefItem ProjectItem 
        { 
            get { return _ProjectItem; }
            set { _ProjectItem = value; }
        }

        /// <summary>
        /// [成员属性]版本类型
        /// </summary>
        public EnumScheduleVersion Version 
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// [成员属性]上层表头数据行
        /// </summary>
        public DataRow AboveHeadRow 
        {
            get { return _AboveHeadRow; }
            set { _AboveHeadRow = value; }
        }

        /// <summary>
        /// [成员属性]上层表体数据集
        /// </summary>
        public DataView AboveDetailData 
        {
            get { return _AboveDetailData; }
            set { _AboveDetailData = value; }
        }

        /// <summary>
        /// [成员属性]上层表体当前实际行索引
        /// </summary>
        public int AboveDetailCurrentRowIndex 
        {
            get { return _AboveDetailCurrentRowIndex; }
            set 
            {
                _AboveDetailCurrentRowIndex = value;
                // Keeps the mirror index in step with the newly assigned real index; while no
                // sorter is set, the mirror index keeps its previous value.
                SetMirrorRow();
            }
        }

        /// <summary>
        /// [成员属性]数据集排序控制句柄
        /// </summary>
        public IDataSorterOfDPManager DataSortMgr 
        {
            get { return _DataSortMgr; }
            set 
            {
                _DataSortMgr = value;
                // Recomputing here as well means the current row and the sorter can be assigned in
                // either order.
                SetMirrorRow();
            }
        }

        /// <summary>
        /// [私有方法]查找镜像行索引
        /// </summary>
        private void SetMirrorRow() 
        {
            // Nothing is mapped without a sorter, or while the real index is still negative, as it
            // is at -1 before any assignment.
            if (_DataSortMgr == null || _AboveDetailCurrentRowIndex < 0)
            {
                return;
            }
            else 
            {
                this._AboveDetailMirrorRowIndex = FindMirrorRowIndex(_AboveDetailCurrentRowIndex);
            }
        }

        /// <summary>
        /// (公共方法)根据镜像行查找实际索引
        /// 系统按排序整理的镜像数据集未变动数据索引
        /// </summary>
        /// <param name="MirrorRowIndex">镜像行索引</param>
        /// <returns>实际行索引</returns>
        public int FindRealRowIndex(int MirrorRowIndex) 
        {
            int RealRowIndex = MirrorRowIndex;
            MapDataTable MapTable;
            
            // Without a sorter or sort map, the two index spaces are treated as identical.
            if (DataSortMgr == null || DataSortMgr.SortMap == null)
            {
                return RealRowIndex;
            }
            else 
            {
                MapTable = DataSortMgr.SortMap.MapTable;
                // Looks up the map row at this sorted position; e.g. a map row with SortedRowNo 0
                // and DataRowNo 4 turns mirror index 0 into real index 4.
                DataRow[] rows = MapTable.Select(" SortedRowNo = " + MirrorRowIndex.ToString());
                // No match, or more than one, falls back to the given index unchanged.
                if (rows == null || rows.Length != 1)
                {
                    return MirrorRowIndex;
                }
                else 
                {
                    MapRow Row = (MapRow)rows[0];

                    return Row.DataRowNo;
                }
            }
        }

        /// <summary>
        /// (公共方法)根据实际行查找镜像索引
        /// 系统按排序整理的镜像数据集未变动数据索引
        /// </summary>
        /// <param name="RealRowIndex">实际行索引</param>
        /// <returns>镜像行索引</returns>
        public int FindMirrorRowIndex(int RealRowIndex)
        {
            int MirrorRowIndex = RealRowIndex;
            MapDataTable MapTable;

            if (DataSortMgr == null || DataSortMgr.SortMap == null)
            {
                return MirrorRowIndex;
            }
            else
            {
                MapTable = DataSortMgr.SortMap.MapTable;
                // Reverse lookup by data position: with the same map row, real index 4 gives
                // mirror index 0, and an unmatched index is returned as is.
                DataRow[] rows = MapTable.Select(" DataRowNo = " + RealRowIndex.ToString());
                if (rows == null || rows.Length != 1)
                {
                    return RealRowIndex;
                }
                else
                {
                    MapRow Row = (MapRow)rows[0];

                    return Row.SortedRowNo;
                }
            }
        }

        /// <summary>
        /// (公共方法)参数传递方法，得到查询参数的Hashtable结构封装
        /// </summary>
        /// <returns>Hashtable</returns>
        public Hashtable GetHashPara() 
        {
            Hashtable ht = new Hashtable();
            // Stores this instance itself, so whoever reads it back sees any later changes to it.
            ht.Add("ParaSchema", this);
            return ht;
        }

        /// <summary>
        /// (静态方法) 从Hashtable中获取ParaSchemaBase对象
        /// </summary>
        /// <param name="ht">Hashtable</param>
        /// <returns>ParaSchemaBase</returns>
        public static ParaSchemaBase GetHashPara(Hashtable ht) 
        {
            ParaSchemaBase psb = null;
            // Null when the key is absent; the stored value must be a ParaSchemaBase, or the cast
            // throws InvalidCastException.
            if (ht.Contains("ParaSchema"))
            { 
                psb = (ParaSchemaBase)ht["ParaSchema"];
            }

            return psb;
        } 

        /// <summary>
        /// [成员方法]移动到第一行
        /// </summary>
        public void MoveFirst() 
        {
            // The Move methods assign the fields directly, bypassing the property setter, and
            // derive the real index from the mirror one; MoveFirst sets mirror 0 even if the view
            // is empty.
            _AboveDetailMirrorRowIndex = 0;
            _AboveDetailCurrentRowIndex = FindRealRowIndex(_AboveDetailMirrorRowIndex);
        }

        /// <summary>
        /// [成员方法]移动到最后一行
        /// </summary>
        public void MoveLast()
        {
            // Needs AboveDetailData to be set; for an empty view the mirror index becomes -1,
            // which matches no map row, so the real index is -1 too.
            _AboveDetailMirrorRowIndex = AboveDetailData.Count - 1;
            _AboveDetailCurrentRowIndex = FindRealRowIndex(_AboveDetailMirrorRowIndex);
        }

        /// <summary>
        /// [成员方法]下移一行
        /// </summary>
        public void MoveNext()
        {
            // Stays on the last row instead of moving past it; from the initial -1, the first call
            // lands on row 0.
            if (this._AboveDetailMirrorRowIndex < this.AboveDetailData.Count - 1)
            {
                _AboveDetailMirrorRowIndex++;
            }

            _AboveDetailCurrentRowIndex = FindRealRowIndex(_AboveDetailMirrorRowIndex);
        }

        /// <summary>
        /// [成员方法]上移一行
        /// </summary>
        public void MovePrev()
        {
            // Stays on row 0 instead of going negative.
            if (this._AboveDetailMirrorRowIndex > 0)
            {
                this._AboveDetailMirrorRowIndex--;
            }

            this._AboveDetailCurrentRowIndex = FindRealRowIndex(_AboveDetailMirrorRowIndex);
        }
    }
}
