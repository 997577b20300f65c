/*
 * Wraps the first hyparameter row of a MomParameterDs as a business entity. It holds a tax switch,
 * line and total overflow tolerances, and a set of boolean flags. Getters read the typed row,
 * while every setter routes the value and its property name through _SetProperty. The two
 * tolerance checks reject any set value outside the open range 0 to 1000.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.Resource;
namespace SelsaRo.U8.MO.BE
{
	// 主业务实体类
	public class MOhyparameter: BusinessEntity
	{
		#region Local Members
		MomParameterDs __dataSet;
		MomParameterDs.hyparameterRow __dataSource;
		#endregion

		#region 公共方法、属性
		/// <summary>
		/// 构造实体，执行实体初始化动作
		/// </summary>
		/// <param name="doObj">与实体关联的数据对象</param>
		public MOhyparameter(MomParameterDs doObj)
			: base("MOhyparameter", doObj)
		{
			__dataSet = doObj;
			// Only the first hyparameter row is used, so the data set must contain at least one.
			__dataSource = doObj.hyparameter[0];
			this._Init(this.__dataSource);
		}
			

#region 属性 
		public int Id
		{
			get
			{
				return  __dataSource.Id;
			}
			set
			{ 
				// The string passed to _SetProperty must match the property name, and each setter
				// below follows this pattern.
				this._SetProperty("Id", value);
			}
		}
		/// <summary>
		/// 不考虑税
		/// </summary>
		public bool TaxFlag
		{
			get
			{
				return  __dataSource.TaxFlag;
			}
			set
			{ 
				this._SetProperty("TaxFlag", value);
			}
		}
		/// <summary>
		/// 行上溢出容差
		/// </summary>
		public decimal LineAllow
		{
			get
			{
				// Read through the column indexer and Convert.ToDecimal, which throws
				// InvalidCastException on DBNull; the checks below test IsPropertyNull before
				// reading it.
				return Convert.ToDecimal(__dataSource["LineAllow"]);
			}
			set
			{ 
				this._SetProperty("LineAllow", value);
			}
		}
		/// <summary>
		/// 总计上溢出容差
		/// </summary>
		public decimal TotAllow
		{
			get
			{
                return Convert.ToDecimal(__dataSource["TotAllow"]);
			}
			set
			{ 
				this._SetProperty("TotAllow", value);
			}
		}
		public bool SalesFlag
		{
			get
			{
				return  __dataSource.SalesFlag;
			}
			set
			{ 
				this._SetProperty("SalesFlag", value);
			}
		}
		public bool VendorFlag
		{
			get
			{
				return  __dataSource.VendorFlag;
			}
			set
			{ 
				this._SetProperty("VendorFlag", value);
			}
		}
		public bool InventoryFlag
		{
			get
			{
				return  __dataSource.InventoryFlag;
			}
			set
			{ 
				this._SetProperty("InventoryFlag", value);
			}
		}
		public bool DeptFlag
		{
			get
			{
				return  __dataSource.DeptFlag;
			}
			set
			{ 
				this._SetProperty("DeptFlag", value);
			}
		}
		public bool PersonFlag
		{
			get
			{
				return  __dataSource.PersonFlag;
			}
			set
			{ 
				this._SetProperty("PersonFlag", value);
			}
		}
		public bool SubOrderFlag
		{
			get
			{
				return  __dataSource.SubOrderFlag;
			}
			set
			{ 
				this._SetProperty("SubOrderFlag", value);
			}
		}
		#endregion
		#endregion

		#region 业务保存方法

		public void Save()
		{
        }
		#endregion

		#region BusinessEntity Members

		public override EntityCommonItem CommonItem
		{
            // Returns null; no common item is exposed.
            get { return null; }
		}

        #endregion


        #region 检查
        /// <summary>
        /// 行容差必须大于0且小于1000
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyLineAllow(object oldVal, object newVal)
        {
            // A null tolerance is allowed. A set one must be greater than 0 and less than 1000, so
            // 0.01 and 999.99 pass while 0 and 1000 raise -1019904.
            if ( this.IsPropertyNull("LineAllow") == false)
            {
                if (this.LineAllow >= 1000 || this.LineAllow <= 0)
                    throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
            }

            return null;
        }

        /// <summary>
        /// 总计容差必须大于0且小于1000
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyTotAllow(object oldVal, object newVal)
        {
                // Applies the same rule and error code as the line tolerance to the total.
                if (this.IsPropertyNull("TotAllow") == false)
                {
                    if (this.TotAllow >= 1000 || this.TotAllow <= 0)
                        throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
                }

            return null;
        }
        #endregion
    }

}
