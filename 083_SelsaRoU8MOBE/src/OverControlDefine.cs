/*
 * Exposes the over-issue limits, a percentage and a quantity, as a child business item stored in a
 * MomParameterDs Parameter row. Getters read the row directly, setters go through _SetProperty,
 * and the two SetXNull methods clear a value through _SetPropertyValue. The two check methods
 * reject nothing; they only package the old and new values into an ItemChangeEventArgs named after
 * the property.
 */
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
namespace SelsaRo.U8.MO.BE
{
    // 数据库表实体类
    public class OverControlDefine: BusinessItem
    {

        #region Local Members
        MomParameterDs.ParameterRow __dataSource;
        #endregion

        public OverControlDefine(object name, DataRow data)
            : base(name, data)
		{
            // The row is cast with as, so a DataRow that is not a ParameterRow leaves __dataSource
            // null, and the getters then throw NullReferenceException.
            __dataSource = data as MomParameterDs.ParameterRow;

		}
        public OverControlDefine(object name, DataRow data, string[] dataColumnNames)
            : base(name, data, dataColumnNames)
		{
            __dataSource = data as MomParameterDs.ParameterRow;

		}
			

#region 属性
		/// <summary>
		/// 超领比例
		/// </summary>
		public decimal OverPercent
		{
			get
			{
				// The typed row cannot return a null column as a decimal, so callers test
				// IsPropertyNull before reading, as MOWarnDefine does.
				return  __dataSource.OverPercent;
			}
			set
			{ 
				_SetProperty("OverPercent", value);
			}
		}
		/// <summary>
		/// 物料超领数量控制
		/// </summary>
		public decimal OverQty
		{
			get
			{
				return  __dataSource.OverQty;
			}
			set
			{ 
				_SetProperty("OverQty", value);
			}
		}

        public void SetOverQtyNull()
        {
            // Passes null to _SetPropertyValue. MOWarnDefine calls this and SetOverPercentNull so
            // that only one limit stays set.
            _SetPropertyValue("OverQty", null);
        }

        public void SetOverPercentNull()
        {
            _SetPropertyValue("OverPercent", null);
        }
		#endregion
        #region 属性的检查
        /// <summary>
        /// 检查属性当前值，该方法应该在每个属性的Set里的方法里调用。
        /// </summary>
        /// <param name="oldVal">需要Set的旧值</param>
        /// <param name="newVal">需要Set的新值</param>
        protected ItemChangeEventArgs __CheckPropertyOverQty(object oldVal, object newVal)
        {
            // Records oldVal in OldData and newVal in NewData under the same key.
            ItemChangeEventArgs val = new ItemChangeEventArgs("OverQty");

            val.OldData["OverQty"] = oldVal;
            val.NewData["OverQty"] = newVal;
            return val;
        }

        /// <summary>
        /// 检查属性当前值，该方法应该在每个属性的Set里的方法里调用。
        /// </summary>
        /// <param name="oldVal">需要Set的旧值</param>
        /// <param name="newVal">需要Set的新值</param>
        protected ItemChangeEventArgs __CheckPropertyOverPercent(object oldVal, object newVal)
        {
            ItemChangeEventArgs val = new ItemChangeEventArgs("OverPercent");

            val.OldData["OverPercent"] = oldVal;
            val.NewData["OverPercent"] = newVal;
            return val;
        }
        #endregion
    }
}
