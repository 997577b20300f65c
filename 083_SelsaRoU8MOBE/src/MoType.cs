/*
 * Wraps a production type archive around a MoTypeDs data set and exposes its item rows as a
 * MoTypeItemCollection that is created on first access.
 */
using System.Xml.Serialization;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 【生产类型档案】对生产类型档案设置
    /// </summary>
    public class MoType : BEArchive
    {
        /// <summary>
        /// 初始化`生产类型档案`的新实例
        /// </summary>
        public MoType(MoTypeDs doObj) : base("MoType", doObj)
        {
            __dataSet = doObj;
            _Init(null);
        }
        
        private MoTypeDs __dataSet;
        
        #region 明细引用
        
        /// <summary>
        /// 【MoTypeItems】生产类型明细子表对象
        /// </summary>
        ///<value>
        /// 有        
        /// </value>
        public MoTypeItemCollection MoTypeItems
        {
            get
            {
                // The collection is created on first access and reused after that.
                MoTypeItemCollection items = (MoTypeItemCollection)_GetInnerDataItem("MoTypeItems");
                if (items == null)
                {
                    items = (MoTypeItemCollection)_CreateInnerDataItem("MoTypeItems");
                }
                return items;
            }
        }
        
        private void __PrepareInnerItemDataSource_MoTypeItems(out object objName, out System.Data.DataView dv, out object[] param)
        {
            DataTable mainTable = __dataSet.Tables["MoType"];
            // The view covers the current rows of the MoType table with no filter, sorted by
            // MoTypeId ascending.
            dv = new DataView(mainTable, "", "MoTypeId ASC", DataViewRowState.CurrentRows);
            objName = "MoTypeItems";
            // A one-element array whose element stays null.
            param = new object[1];
            
        }
        #endregion        
    }        
}
