/*
 * Wraps a forecast dataset as a business entity bound to the first row of its Forecast table, with
 * details held in ForecastDetail rows and user-defined fields as a direct item. Header properties
 * read from that row and write through _SetProperty. The forecast version and reason are resolved
 * from reference lookups, and the version object is cached in _ForecastVersion and refreshed when
 * its id no longer matches. SetFVersionId validates a version against the current MpsFlag before
 * storing it, CopyData moves header and detail values between two forecasts, and Delete marks the
 * row deleted and saves the dataset at once.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using System.Data;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 预测量多表实体
    /// </summary>
    public class Forecast : BusinessEntity
    {
        #region 引用

        /// <summary>
        /// 引用需求版本
        /// </summary>
        private ForecastVersionRefItem _ForecastVersion;

        #endregion 引用

        #region 私有变量

        /// <summary>
        /// 类型化的DataSet
        /// </summary>
        private ForecastDs __dataSet;

        /// <summary>
        /// 数据源
        /// </summary>
        private ForecastDs.ForecastRow __dataSource;

        #endregion 私有变量

        #region 构造函数

        public Forecast(ForecastDs doObj)
            : base("Forecast", doObj)
        {
            this.__dataSet = doObj;
            // The dataset must hold at least one Forecast row; only index 0 is used as the header.
            this.__dataSource = doObj.Forecast[0];			
            this._Init(__dataSource);
        }
        #endregion 构造函数
		
        #region 公共属性

		//<---ForecastId--->
		public Int32 ForecastId
		{
			get
			{
				return this.__dataSource.ForecastId;
            }
		}
		//<---ForecastId--->
		
		//<---预测量编号--->
		public String FoCode
		{
			get
			{
				return this.__dataSource.FoCode ;
			}
			set
			{
				this._SetProperty("FoCode", value);
			}
		}
		//<---预测量编号--->
		
		//<---日期，单据日期--->
		public DateTime DocDate
		{
			get
			{
				// A null date is reported as DateTime.MinValue instead of reading the column.
				if (this.__dataSource.IsDocDateNull())
					return DateTime.MinValue;
				else
					return this.__dataSource.DocDate ;
			}
			set
			{
				this._SetProperty("DocDate", value);
			}
		}
		//<---日期，单据日期--->
		
		//<---预测量标识--->
		public EnumPlanType MpsFlag
		{
			get
			{
				return (EnumPlanType)(this.__dataSource.MpsFlag);
			}
			set
			{
				this._SetProperty("MpsFlag", value);
			}
		}
		//<---预测量标识--->
		
		//<---FVersionId--->
		public Int32 FVersionId
		{
			get
			{
				return this.__dataSource.FVersionId ;
            }
		}

        public ForecastVersionRefItem RefFVersion
        {
            get
            {
                // The null test runs first, so FVersionId is read only when the column has a
                // value; a null or negative id gives no version.
                if (this.__dataSource.IsFVersionIdNull() || FVersionId < 0)
                    return null;
                // Reloads from ForecastVersionRef when the cached object fails validation or
                // belongs to another id, which keeps the field in step with the column.
                if (BASBEValidater.IsValidForecastVersion(this._ForecastVersion) == false 
                    || this._ForecastVersion.ForecastVsId != this.FVersionId)
                    this._ForecastVersion = ForecastVersionRef.Instance[this.FVersionId];
                return this._ForecastVersion;
            }
        }
		//<---FVersionId--->
		
		//<---VTid--->
		public Int32 VTid
		{
			get
			{
				return this.__dataSource.VTid ;
			}
			set
			{
				this._SetProperty("VTid", value);
			}
		}
		//<---VTid--->
		
		//<---ReasonCode--->
		public String ReasonCode
		{
			get
			{
				return this.__dataSource.ReasonCode ;
			}
			set
			{
				this._SetProperty("ReasonCode", value);
			}
		}

        public ReasonRefItem ReasonItem
        {
            get
            {
                // Returns null for a null code; otherwise it looks the code up in ReasonRef on
                // every access, with no caching.
                if (this.__dataSource.IsReasonCodeNull())
                    return null;

                return ReasonRef.Instance[this.ReasonCode];
            }
        }
		//<---ReasonCode--->
		
       

		/// <summary>
		/// 预测量变更记录明细
		/// </summary>
		public ForecastDetailCollection ForecastDetails
		{
			get
			{
				ForecastDetailCollection forecastDetails = 
						(ForecastDetailCollection)this._GetInnerDataItem("ForecastDetails");
				if (forecastDetails == null)
					forecastDetails = (ForecastDetailCollection)
						this._CreateInnerDataItem("ForecastDetails");
				return forecastDetails;
			}
		}

        /// <summary>
		/// 自定义项
		/// </summary>
		public UserDefinedItems UserDefinedItem
		{
			get
			{
				UserDefinedItems def = (UserDefinedItems)this._GetDirectDataItem("UserDefinedItem");
				if (def == null)
					def = (UserDefinedItems)this._CreateDirectDataItem("UserDefinedItem");
				return def;
			}
		}

		#endregion 公共属性

        #region 私有属性填充函数

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName,out string[] cols)
		{
			objName = "UserDefinedItem";
			cols = null;
		}
		private void __PrepareInnerItemDataSource_ForecastDetails(out object objName, out DataView dv, out object[] param)
        {
            if (object.Equals(this.ForecastId, null))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            // Details come from the ForecastDetail table of the same DataSet as the header row,
            // taking all current rows sorted by ForecastDId; param[0] carries this forecast's id.
            DataTable table = this._DataSource.Table.DataSet.Tables["ForecastDetail"];
			dv = new DataView(
				table, "", "ForecastDId ASC", DataViewRowState.CurrentRows);
			objName = "ForecastDetails";
			param = new object[1];	//配套的 1个参数
            param[0] = this.ForecastId;
		}
		#endregion 私有属性填充函数
		
        #region 属性检查器
		
		private ItemChangeEventArgs __CheckPropertyReasonCode(Object oldVal, Object newVal)
		{
			// Records the old code in the change args, then validates the new code through
			// BRReferenceBEChecker.ReasonCheck.
			ItemChangeEventArgs args = new ItemChangeEventArgs("ReasonCode");
			args.OldData.Add("ReasonCode", oldVal);
            this.__CheckReasonCode();
			return args;
		}

        private void __CheckReasonCode()
        {
            BRReferenceBEChecker.ReasonCheck(this.ReasonCode);
        }
		#endregion
		#region 业务操作
		/// <summary>
		/// 修改需求版本
		/// </summary>
		/// <param name="version"></param>
		public void SetFVersionId(String version)
		{
			// An empty string clears the column, and version must not be null because Length is
			// read directly. Otherwise CheckVersion resolves the version for this forecast's
			// MpsFlag. The resolved id and object are stored together so RefFVersion can reuse the
			// cache.
			if (version.Length == 0)
			{
				this.SetPropertyNull("FVersionId");
				return;
			}
			ForecastVersionRefItem forecastVersion = ForecastVersion.CheckVersion(
				this, version, this.MpsFlag);
            this._SetPropertyValue("FVersionId",forecastVersion.ForecastVsId);
            this._ForecastVersion = forecastVersion;
		}
		/// <summary>
		/// 修改需求版本
		/// </summary>
		/// <param name="id"></param>
		public void SetFVersionId(Int32 id)
		{
			// Any id of 0 or less clears the column; positive ids are resolved the same way as in
			// the string overload.
			if (id <= 0)
			{
				this.SetPropertyNull("FVersionId");
				return;
			}
			ForecastVersionRefItem forecastVersion = ForecastVersion.CheckVersion(
				this, id, this.MpsFlag);
            this._SetPropertyValue("FVersionId", forecastVersion.ForecastVsId);		
			this._ForecastVersion = forecastVersion;
		}

        /// <summary>
        /// 复制值
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        public static void CopyData(Forecast source,Forecast dest)
        {
            //复制表头数据
            foreach (DataColumn col in source.__dataSource.Table.Columns)
            {
                // Only the MpsFlag, FVersionId, VTid, Define1 to Define16 and ReasonCode columns
                // are copied, written straight into dest's row rather than through the property
                // setters. Every other column, such as FoCode or DocDate, is left alone.
                switch (col.ColumnName)
                {
                    case "MpsFlag":
                    case "FVersionId":
                    case "VTid":
                    case "Define1":
                    case "Define2":
                    case "Define3":
                    case "Define4":
                    case "Define5":
                    case "Define6":
                    case "Define7":
                    case "Define8":
                    case "Define9":
                    case "Define10":
                    case "Define11":
                    case "Define12":
                    case "Define13":
                    case "Define14":
                    case "Define15":
                    case "Define16":
                    case "ReasonCode":
                        dest.__dataSource[col.ColumnName] = source.__dataSource[col.ColumnName];
                        break;
                    default:
                        continue;
                }
            }
         
            //复制表体
            for (int j = 0; j < source.ForecastDetails.Count; j++)
            {
                ForecastDetail fromItemData = source.ForecastDetails[j];
                ForecastDetail newItemData = dest.ForecastDetails[j];
                ForecastDetail.CopyData(fromItemData, newItemData);
                //修改所属预测量
                newItemData.ForecastId = dest.ForecastId;
            }      
            

        }

        /// <summary>
        /// 删除预测量并保存
        /// </summary>
        public override void Delete()
        {
            // The delete is saved immediately through MPSExecutor.BFForecast_Save with this
            // entity, rather than left pending in the dataset.
            this.__dataSet.Forecast.Rows[0].Delete();
            MPSExecutor.BFForecast_Save(this.__dataSet, null, this);
        }
		#endregion
		#region 数据一致性检查
		/// <summary>
		/// Coherence checking is delegated entirely to the details collection.
		/// </summary>
		protected override void _CheckCoherence()
		{
			((IBusinessItem)this.ForecastDetails).CheckCoherence();
		}
        #endregion
	}
}
