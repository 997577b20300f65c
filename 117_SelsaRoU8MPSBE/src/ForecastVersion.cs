/*
 * Holds the forecast versions of a ForecastVsDs and checks a referenced version. The
 * ForecastVersionItems collection is created on first access over the ForecastVs table, sorted by
 * Version ascending. The static CheckVersion overloads resolve a version by code or id through
 * ForecastVersionRef, check it against the requested plan type and return it. They throw when the
 * reference is invalid or the plan type differs.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.BAS.BE;
using System.Data;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 类ForecastVersion，关联单据类型数据实体&关系映射数据属性
    /// </summary>
	public class ForecastVersion : BEArchive
	{
		private ForecastVsDs __dataSet;
		public ForecastVersion(ForecastVsDs doObj)
			: base( "ForecastVersion", doObj )
		{
			__dataSet = doObj;
			_Init(null);
		}
		//Begin 第一层归档项集合

		public ForecastVersionItemCollection ForecastVersionItems
		{	
			get
			{
		   		ForecastVersionItemCollection  collItem = (ForecastVersionItemCollection)_GetInnerDataItem("ForecastVersionItems");
            	if (collItem == null)
            	{
                	collItem = (ForecastVersionItemCollection)_CreateInnerDataItem("ForecastVersionItems");

            	}
                return collItem;
			}
		}
        #region 归档项数据加载方法
        private void __PrepareInnerItemDataSource_ForecastVersionItems(out object objName, out DataView dv, out object[] param)
		{
			DataTable dt = __dataSet.Tables["ForecastVs"];
			
			// Current rows only, ordered by Version; the empty filter keeps all of them.
			dv = new DataView(dt, "", "Version ASC", DataViewRowState.CurrentRows);
			objName = "ForecastVersionItems";
			// A single null parameter is passed along with the view.
			param = new object[]{ null }; 
		}
		
		#endregion // 归档项数据加载方法
		//End 第一层归档项集合
		      

        #region 检查是否有冲突的预测版本

        public static ForecastVersionRefItem CheckVersion(BusinessItem source, String version, EnumPlanType planType)
        {
            ForecastVersionRefItem refItem = ForecastVersionRef.Instance[version];
            CheckVersion(source, refItem,planType,version);
            return refItem;
        }

        public static ForecastVersionRefItem CheckVersion(BusinessItem source, int id, EnumPlanType planType)
        {
           ForecastVersionRefItem refItem= ForecastVersionRef.Instance[id];
           CheckVersion(source, refItem, planType,id);
           return refItem;
        }
        
        /// <summary>
        /// para1 carries the original code or id only to fill the invalid-reference message; a
        /// plan-type mismatch throws a CheckException tied to source instead.
        /// </summary>
        private static void CheckVersion(BusinessItem source, ForecastVersionRefItem item,EnumPlanType planType,Object para1)
        {
            if (Checker.ValidationCheckReferenceItem(item) == false)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015000", para1));
            }

            if (Checker.BusinessCheckPlanTypeEqual(item.MpsFlag, planType) == false)
            {
                CheckException ce = new CheckException(-1015007, source, CResource.CreateResource("U8.MPS.1015007"));
                throw ce;
            }
        }
        #endregion


	}
}
