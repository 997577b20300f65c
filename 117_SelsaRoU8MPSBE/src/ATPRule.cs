/*
 * Wraps an ATP rule dataset as an archive entity whose only public content is the ATPRuleItems
 * collection. The collection is fetched from the base store, or created on first access if none is
 * returned. Its rows come from a view over the dataset's ATPRule table, sorted by ATPCode.
 */
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 可供量承诺规则
    /// </summary>
    public class ATPRule : BEArchive
    {
        #region 私有变量

        private ATPRuleDs __dataSet;

        #endregion 私有变量

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="doObj"></param>
        public ATPRule(ATPRuleDs doObj)
            : base("ATPRule", doObj)
        {
            this.__dataSet = doObj;			
            // No header row is passed here; the rule rows are exposed only through ATPRuleItems.
            this._Init(null);
        }

        #endregion 构造函数

        #region 公共属性

        /// <summary>
        /// 存档明细
        /// </summary>
        public ATPRuleItemCollection ATPRuleItems
        {
            get
            {
                ATPRuleItemCollection aTPRuleItems = (ATPRuleItemCollection)this._GetInnerDataItem("ATPRuleItems");
                if (aTPRuleItems == null)
                    aTPRuleItems = (ATPRuleItemCollection)this._CreateInnerDataItem("ATPRuleItems");
                return aTPRuleItems;
            }
        }

        #endregion 公共属性

        #region 私有属性填充函数
		
        private void __PrepareInnerItemDataSource_ATPRuleItems(out object objName, out DataView dv, out object[] param)
        {
            DataTable dataTable = this.__dataSet.Tables["ATPRule"];
			// The empty filter with CurrentRows takes every row that is not deleted, in ascending
			// ATPCode order, and param holds one slot left unset.
			dv = new DataView(
                dataTable
                , "", "ATPCode ASC", DataViewRowState.CurrentRows);
            objName = "ATPRuleItems";
			param = new object[1];
		}
		#endregion 私有属性填充函数
	}
}
