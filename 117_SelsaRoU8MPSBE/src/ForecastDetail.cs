/*
 * Defines the forecast detail row wrapper, its typed collection and its enumerator. The
 * ForecastDetail constructor keeps the typed row in __dataSource and builds a Forecast header
 * object over the row's DataSet, which the partial class's part checks read. The collection stamps
 * each new row with the forecast id it was constructed with. Its indexers, Insert and enumerator
 * cast the base container's items to ForecastDetail.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MPS.BE
{
	///<summary>类ForecastDetail，公开属性、方法</summary>
	public partial class ForecastDetail : BusinessRowItem
	{
		private ForecastDs.ForecastDetailRow __dataSource;
        public ForecastDetail(ForecastDs.ForecastDetailRow data)
            : base(data)
        { 
			__dataSource = data;
            
			// The header wraps the DataSet that holds this row.
			ForecastDs d = (ForecastDs)data.Table.DataSet;
			_fc = new Forecast(d);	
        }

		#region DirectItem
        /// <summary>
        /// 数量单位
        /// </summary>
		public ScaleRefItem Scale
		{
			get
			{
			    // Both scales are fetched from ScaleRef on every access; __SetQty caches their
			    // Scale values itself.
			    return ScaleRef.Instance["Qty"];
			}
        }
		/// <summary>
		/// 无则返回null
		/// </summary>
		public ScaleRefItem AuxScale
		{
			get
			{
                return ScaleRef.Instance["AuxQty"];
			}
        }
		#endregion

        #region Private Member
        private Forecast _fc;                // 对ForecastData 
		/// <summary>
		/// Cache for the inventory resolved by RefInventory or by the InvCode setter.
		/// </summary>
		private InventoryRefItem _invref;	// PartRefItem的当前key的缓存
		#endregion // Private Member
	}
      
    /// <summary>
    /// 类ForecastDetailCollection,集合类
    /// </summary>
	public class ForecastDetailCollection:BusinessRowCollection
	{
		private int __pkForecastId;
        public ForecastDetailCollection(object name, DataView data, int forecastId)
            : base(name, data)
        {
            __pkForecastId = forecastId;
        }
		
		protected override void _SetDefaultValue(DataRow newRow)
		{
            base._SetDefaultValue(newRow);
			ForecastDs.ForecastDetailRow row = (ForecastDs.ForecastDetailRow)newRow;

            // The owning forecast's id is set after the base defaults, so the base call cannot
            // replace it.
            row.ForecastId = __pkForecastId;
		}

		#region 集合模志性方法

		public new ForecastDetail this[int index]
		{
            get
            {
                return (ForecastDetail)((IBusinessRowItemContainer)this)[index];
            }
		}


		public new ForecastDetail this[Guid id]
		{
			get
			{
                return (ForecastDetail)((IBusinessRowItemContainer)this)[id];
			}
		}

		public new ForecastDetail Insert(int index)
		{
            return (ForecastDetail)((IBusinessRowItemContainer)this).Insert(index);
		}
		#endregion

        public override System.Collections.IEnumerator GetEnumerator()
        {
            return new ForecastDetailEnumerator(this);
        }
    } // end of class ForecastDetailCollection

    /// <summary>
    /// 类ForecastDetailCollectionEnumerator，ForecastDetail的集合迭代器
    /// </summary>
    public class ForecastDetailEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
    { 

        public ForecastDetailEnumerator(ForecastDetailCollection coll) : base(coll) { }
       
        public new ForecastDetail Current
        {
            get
            {
                ForecastDetailCollection coll = (ForecastDetailCollection)_coll;
                // Returns the item at the base enumerator's position through the typed indexer.
                return coll[_nIndex];
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }
    }
}
