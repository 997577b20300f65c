#pragma warning disable 1591
namespace SelsaRo.U8.SF.UIP
{
	using SelsaRo.U8.SF.BE;
	using SelsaRo.U8.Framework.BE;
	using SelsaRo.U8.Framework.BE.Exceptions;
	using SelsaRo.U8.WELNOREN.DOSchema.SF;
	using System;
	using System.Collections;
	using SelsaRo.U8.WELNOREN.DP;
	using static SelsaRo.U8.WELNOREN.DP.DPObject;
	using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
	using System.Data;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
	/// <summary>
	/// 工艺路线--资源
	/// </summary>
	public class FC02002_Res : DPBill, IPageUpDown, IDataLoad, IBillCommand
	{
		#region 内部成员
		private MoRouting __moRouting;
		private MoRoutingDetail __detail;
		private MoRoutingDs __copyData;
        private int __currentId = -1;
        private DataSet __orderdata;

		#endregion

        public FC02002_Res() : base("SFC"){}
		#region BillProxy数据读取属性
		/// <summary>
		/// 资源列集合
		/// </summary>
		protected BusinessRowCollection _Details
		{
			get
			{
				return __detail.MoRoutingDRess;
			}
		}
		/// <summary>
		/// 工序行号
		/// </summary>
		public string DOpSeq
		{
            get
            {
                string temp = "";
                if (!__detail.IsPropertyNull("OpSeq"))
                {
                    temp = __detail.OpSeq.ToString();
                }
                return temp;
            }
            set
            {
                if (value.Equals(""))
                    __detail.SetPropertyNull("OpSeq");
                else
                    __detail.OpSeq = value;
            }
		}
		/// <summary>
		/// 工序编码
		/// </summary>
		public string DOpCode
		{
			get
			{
                if (!__detail.IsPropertyNull("OperationId"))
                {
                    return __detail.Operation.OpCode;
                }
                return "";
			}
		}//需要体现工序表中的数据，连接查询
		/// <summary>
		/// 工序说明
		/// </summary>
		public string DOpDescription
		{
			get
			{
                if (!__detail.IsPropertyNull("OperationId"))
                {
                    return __detail.Operation.Description;
                }
                return "";
			}
		}
		/// <summary>
		/// 工序说明
		/// </summary>
		public string DDescription
		{
		    get
			{
                if (!__detail.IsPropertyNull("Description"))
                {
                    return __detail.Description;
                }
                return "";
			}
			set
			{
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Description");
				}
                else
                {
                    __detail.Description = value;
                }
			}
		}
		/// <summary>
		/// 工作中心编码
		/// </summary>
		public string DWcCode
		{
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WorkCenter.WcCode;
                }
                return "";
            }
            set
            {
                    __detail.SetWcId(value);
            }
		}
        public int WcId
        {
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WcId;
                }
                return -1;
            }
        }
		/// <summary>
		/// 工作中心说明
		/// </summary>
		public string DWcDescription
		{
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WorkCenter.Description;
                }
                return "";
            }
		}
		/// <summary>
		/// 委外
		/// </summary>
		public string DSubFlag
		{
            get
            {
                if (!__detail.IsPropertyNull("SubFlag"))
                {
                    return _GetDisplayValue(__detail.SubFlag);
                }
                return _GetDisplayValue(false);
            }
            set
            {
                __detail.SubFlag = _GetBoolValue(value);
            }
		}
		/// <summary>
		///供应商编码
		/// </summary>
		public string DSVendorCode
		{
            get
            {
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    return __detail.SVendorCode;
                }
                return "";
            }
            set
            {
                if (value.Equals("") || !this.__detail.SubFlag)
                {
                    __detail.SetPropertyNull("SVendorCode");
                }
                else
                {
                    __detail.SVendorCode = value;
                }
            }
		}
		/// <summary>
		///供应商名称
		/// </summary>
		public string DVenName
		{
            get
            {
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    return __detail.Vendor.VenName;
                }
                return "";
            }
		}
		/// <summary>
		/// 开工日期
		/// </summary>
		public string DStartDate
		{
            get
            {
                if (!__detail.IsPropertyNull("StartDate"))
                {
                    return __detail.StartDate.ToShortDateString();
                }
                return "";
            }
            set
            {
                if(!WELNOREN.Common.Utils.IsDateTimeString(value))
                    return;

                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("StartDate");
                }
                else
                {
                    __detail.StartDate = Convert.ToDateTime(value);
                }
            }
		}
		/// <summary>
		/// 完工日期
		/// </summary>
		public string DDueDate
		{
            get
            {
                if (!__detail.IsPropertyNull("DueDate"))
                {
                    return __detail.DueDate.ToShortDateString();
                }
                return "";
            }
            set
            {
                if (!WELNOREN.Common.Utils.IsDateTimeString(value))
                    return;

                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("DueDate");
                }
                else
                {
                    __detail.DueDate = Convert.ToDateTime(value);
                }
            }
		}
		/// <summary>
		/// 合格数量
		/// </summary>
		public string DQualifiedQty
		{
            get
            {
                if (!__detail.IsPropertyNull("QualifiedQty"))
                {
                    return __detail.QualifiedQty.ToString();
                }
                return "";
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("QualifiedQty");
                }
                else
                {
                    __detail.QualifiedQty = Convert.ToDecimal(value);
                }
            }
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string DRemark
		{
            get
            {
                if (!__detail.IsPropertyNull("Remark"))
                {
                    return __detail.Remark;
                }
                return "";
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Remark");
                }
                else
                {
                    __detail.Remark = value;
                }
            }
		}
		/// <summary>
		/// 报工点
		/// </summary>
		public string DIsReport
		{
            get
            {
                if (!__detail.IsPropertyNull("ReportFlag"))
                {
                    return _GetDisplayValue(__detail.IsReportPoint);
                }
                return _GetDisplayValue(true);
            }
		}
		/// <summary>
		/// 倒冲
		/// </summary>
		public string DIsBF
		{
            get
            {
                if (!__detail.IsPropertyNull("BFFlag"))
                {
                    return _GetDisplayValue(__detail.IsBF);
                }
                return _GetDisplayValue(false);
            }
		}
		/// <summary>
		/// 计成本
		/// </summary>
		public string DIsFee
		{
            get
            {
                if (!__detail.IsPropertyNull("FeeFlag"))
                {
                    return _GetDisplayValue(__detail.IsFee);
                }
                return _GetDisplayValue(true);
            }
		}
		/// <summary>
		/// 计划委外
		/// </summary>
		public string DIsPlanSub
		{
            get
            {
                if (!__detail.IsPropertyNull("PlanSubFlag"))
                {
                    return _GetDisplayValue(__detail.IsPlanSub);
                }
                return _GetDisplayValue(false);
            }
		}
        /// <summary>
        /// 协作天数
        /// </summary>
        public string DDeliverDays
        {
            get
            {
                if (!__detail.IsPropertyNull("DeliveryDays"))
                {
                    return __detail.DeliveryDays.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 工序单位编码
        /// </summary>
        public string DOpUnitCode
        {
            get
            {
                if (!__detail.IsPropertyNull("AuxUnitCode"))
                {
                    return __detail.OpUnitCode.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 工序单位名称
        /// </summary>
        public string DOpUnitName
        {
            get
            {
                if (!__detail.IsPropertyNull("AuxUnitCode"))
                {
                    return __detail.ComMetricUnit.UnitName.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 工序单位换算
        /// </summary>
        public string DChangeRate
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))
                {
                    return __detail.ChangeRate.ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 工序计划生产
        /// </summary>
        public string MoQty
        {
            get
            {
                if (__orderdata != null)
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["Qty"]);
                else
                    return "0";
            }
        }       

        private string DAuxMoQty
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))
                {
                    return (Convert.ToDecimal(MoQty) / __detail.ChangeRate).ToString();
                }
                return "";
            }
        }

		public string GetUserDefinedItemProperty(int index)
		{
			return __detail.UserDefinedItem[index].ToString();
		}
		public void SetUserDefinedItemProperty(int index,string val)
		{
			__detail.UserDefinedItem[index] = val;
		}
		#endregion

		#region BillProxy批录入单属性(DList)

		/// <summary>
		/// 工序表体行数
		/// </summary>
		protected override int _DetailCount
		{
			get
			{
				return __detail.MoRoutingDRess.Count; 
			}
		}

		#region 子表属性
		private string __detailDResSeq
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!temp.IsPropertyNull("ResSeq"))
                {
                    value = temp.ResSeq.ToString();
                }
				return value;
			}
			set
			{
                    if (value.Equals(""))
                        __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResSeq");
                    else
                        __detail.MoRoutingDRess[_CurrentDetailPropertyRow].ResSeq = Convert.ToInt32(value);
			}
		}
		private string __detailDResCode
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidResouce(temp.Resource))
                {
                    value = temp.Resource.ResCode;
                }

				return value;
			}
			set
			{
			    if (!value.Equals(""))
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetResId(value, WcId);   
                else
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResId");
				GetWarning();
			}
		}
		private int __detailDResId
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                if (!temp.IsPropertyNull("ResId"))
                {
                    return temp.ResId;
                }
				return -1;
			}
		}
		private string __detailDResDescription
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
				string value ="";
				if(SelsaRo.U8.BAS.BE.BASBEValidater.IsValidResouce(temp.Resource))
				{
					value = temp.Resource.Description;
				}
				return value;
			}
		}
		private string __detailDResActivity
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
				string value ="";
				if(!temp.IsPropertyNull("ResActivity"))
				{
					value = temp.ResActivity;
				}
				return value;
			}
			set
			{
				if(value.Equals(""))
				{
					__detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResActivity");
				}
				else
				{
					__detail.MoRoutingDRess[_CurrentDetailPropertyRow].ResActivity = value;
				}
			}
		}
		private string __detailDBaseType
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!temp.IsPropertyNull("BaseType"))
                {
                    value = _GetDisplayValue(temp.BaseType);
                }
				return value;
			}
			set
			{
				int enumValue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumBaseType,value);
				 __detail.MoRoutingDRess[_CurrentDetailPropertyRow].BaseType =(WELNOREN.Common.EnumBaseType)enumValue;
                 GetWarning();
			}
		}
		private string __detailDWorkHour
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!temp.IsPropertyNull("WorkHour"))
                {
                    value = temp.WorkHour.ToString();
                }
				return value;
			}
			set
			{
                if (value.Equals(""))
                {
                    this.__detail.MoRoutingDRess[_CurrentDetailPropertyRow].WorkHour = (decimal)0;
                }
                else
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].WorkHour = Convert.ToDecimal(value);
                }
			}
		}
		private string __detailDPlanFlag
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                if (!temp.IsPropertyNull("PlanFlag"))
                {
                    return _GetDisplayValue(temp.PlanFlag);
                }
                return _GetDisplayValue(WELNOREN.Common.EnumPlanFlag.FastPlanning);
			}
			set
			{
                if (value.Equals(""))
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = WELNOREN.Common.EnumPlanFlag.FastPlanning;
                }
                else
                {
                    int enumValue = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumPlanFlag, value);
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = (WELNOREN.Common.EnumPlanFlag)enumValue;
                }
			}

		}
		private string __detailDResQty
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!temp.IsPropertyNull("ResQty"))
                {
                    value = temp.ResQty.ToString();
                }
				return value;
			}
			set
			{
                if (value.Length > 0)
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].ResQty = Convert.ToDecimal(value);
                }
                else
                __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResQty");
				
			}
		}
		private string __detailDEfficiencyRate
		{
			get
			{
				MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!temp.IsPropertyNull("EffRate"))
                {
                    value = temp.EfficiencyRate.ToString();
                }
				return value;
			}
			set
			{
                if (value.Length > 0)
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].EfficiencyRate = Convert.ToDecimal(value);
                }
                else
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("EffRate");
			}

		}

        private string __detailDFeeType
        {
            get
            {
                MoRoutingDRes temp = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                return this._GetDisplayValue(temp.FeeType);
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].FeeType = WELNOREN.Common.EnumFeeType.NoCount;
                }
                else
                {
                    int enumValue = this._GetEnumValueFromDisplayValue(EnumDisplayType.EnumFeeType, value);
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].FeeType = (WELNOREN.Common.EnumFeeType)enumValue;
                }
            }
        }

        private string __detailDIsCrp
        {
            get
            {
                bool flag = SFExecutor.BFOperation_GetCrpFlagByWcIdResId(WcId, __detailDResId, this);

                return flag ? "1" : "0";
            }
        }

        private void GetWarning()
        {
            if (__detail.MoRoutingDRess[_CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
            {
                object[] warnings = __detail.MoRoutingDRess[_CurrentDetailPropertyRow].GetCheckWarnnings(true);
                this._PushWarnings(new object[] { warnings[0] }, new SelsaRo.U8.Framework.Resource.CResource[0]);
            }
        }
		#endregion
		#endregion

		#region BillProxy流程接口
	 
		/// <summary>用于接受数据的初始化
		/// </summary>
		/// <param name="data">Hashtable数据，其中MORoutingEntity实例为key的为MORouting数据对象
		/// ，其中row为key的值为 MORoutingDetail对象。</param>
		public override void InitEntryData(object data)
		{
			Hashtable inithash = (Hashtable)data;
            __moRouting =
				(MoRouting)(inithash["MoRoutingEntity"]);
            __copyData = (MoRoutingDs) __moRouting.DataObject.Copy();

			CurrentId = (int)inithash["Row"];
            __detail = __moRouting.MoRoutingDetails[this.CurrentId];

            __orderdata = (DataSet)inithash["OrderData"];
		}
		/// <summary>生产管理关闭该界面
		/// </summary>
		/// <param name="isOk">该界面是否是点确定而关闭,true:是，false：否</param>
		/// <param name="data">outPut参数，表示需要返回的对象数据</param>
		/// <returns>true:close ;false:not close.</returns>
		public override bool QueryClose(bool isOk, out object data)
		{
			Hashtable hash = new Hashtable();
			hash["EntityDataSet"] = __copyData;
			data = hash;
			if(isOk && __detail != null)
			{
				try
				{
					__detail.MoRoutingDRess.CheckStructureIntegrity();
				}
				catch(RowStructureIntegrityException)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// 判断初始化数据的必输性. 
		/// </summary>
		public override EnumRequirmentOfEntryData IsEntryDataRequired
		{
			get
			{
				return EnumRequirmentOfEntryData.MustHave;
			}
		}
		#endregion
		#region 实现IPageUpDown

		/// <summary>
		/// 加载第一个数据
		/// </summary>
		public void LoadFirst()
		{
			if(CurrentId == 0)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			}//如果开始行号是0，即已经是第一行，抛出异常
			CurrentId = 0;//执行数据加载的操作，这里是把开始行号设定为0
            __detail = __moRouting.MoRoutingDetails[this.CurrentId];
		}
		/// <summary>
		/// 加载下一个数据
		/// </summary>
		public void LoadNext()
		{
			//如果开始行号已经是MORouting结果集合的最后一行了，抛出异常
            if (CurrentId >= __moRouting.MoRoutingDetails.Count - 1)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			}
			CurrentId = CurrentId + 1;//把开始行号向下移动一行
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}

		/// <summary>
		/// 加载指定的数据
		/// </summary>
		/// <param name="Id"></param>
		public void LoadById(int Id)
		{
            if (Id < 0 || Id >= __moRouting.MoRoutingDetails.Count)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			}//把开始行号定位到指定行
			CurrentId = Id;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}
		/// <summary>
		/// 加载上一行
		/// </summary>
		public void LoadPrev()
		{
			if(CurrentId <= 0)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			}//如果开始行号是0，即已经是第一行，抛出异常
			CurrentId = CurrentId - 1;//开始行号上移一行
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}
		/// <summary>
		/// 加载最后一行
		/// </summary>
		public void LoadLast()
		{
            if (CurrentId == (__moRouting.MoRoutingDetails.Count - 1))
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
			}//如果开始行号已经是MORouting结果集合的最后一行了，抛出异常
            CurrentId = __moRouting.MoRoutingDetails.Count - 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
		}
		/// <summary>
		/// 加载分页数据
		/// </summary>
		public IDataLoad DataLoader
		{
			get
			{
				return this;
			}
		}
		#endregion

		#region BillProxy按钮事件
		/// <summary>新增
		/// </summary>
		public void New()
		{
            if (__detail != null)
            {
                this.CurrentId = __moRouting.MoRoutingDetails.Count;
            }
            __detail = __moRouting.MoRoutingDetails[CurrentId]; 
		}
		/// <summary>编辑
		/// </summary>
		public void Edit()
		{
			this._BillEditingMode = EnumBillEditingMode.InEditMode;
		}
		/// <summary>删除资源列明细行
		/// 
		/// </summary>
		/// <param name="row">Index of the object  data source to remove.</param>
		public void DeleteDetail(int row)
		{
			IBusinessRowItemContainer entityDetailDRess = null;
			try
			{
				entityDetailDRess = _Details;
			}
			catch(NullReferenceException ex)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("Some bom MOrderDetail entity object is null",ex);
			}
           
			entityDetailDRess.Remove(row); 
			this._SynchroDataSortDelete(row);
		}
		/// <summary>删除工序
		/// </summary>
		public void Delete()
		{
          
			IBusinessRowItemContainer entityDetails = null;
			try
			{
                entityDetails = __moRouting.MoRoutingDetails;
			}
			catch(NullReferenceException ex)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("Some bom entity object is null",ex);
			}

			entityDetails.Remove(this.CurrentId);
			__detail = null;
		}
		/// <summary>保存,返回值表示保存成功后的标识值(框架提供了保存功能，所以请程序及时实现此接口)
		/// </summary>
		/// <returns>表示保存成功后的标识值,如果操作失败，返回0</returns>
		public int Save()
		{
	       
			if(__detail == null)
			{
				return -1;
			}
			try
			{
                if(__detail.IsBlank())
                    return 0; 
                __detail.CheckStructureIntegrity();
			}
			catch(NullReferenceException e)
			{
				throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("the bom entity object is null",e);
			}
			return 1;
		}
		/// <summary>放弃
		/// </summary>
		public virtual void Undo(){}
    
		#endregion
		#region IDataLoad 成员
		void IDataLoad.LoadById(object Id)
		{
			this.LoadById((int)Id);
		}
		public int CurrentId
		{
			get
			{
				return __currentId;
			}
			set
			{
                __currentId = value;
			}
		}
		object IDataLoad.CurrentId
		{
			get
			{
                return this.CurrentId;
			}
			set
			{
                this.CurrentId = (int)value;
			}
		}
		#endregion
		#region BillProxy平台接口实现
		protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
		{
            schemaName = "SF02002Detail";
            if (__detail == null)
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
			dataCreator.NewDataRow();	
            dataCreator.AddData("DOpSeq", DOpSeq);
            dataCreator.AddData("DOpCode", DOpCode);
            dataCreator.AddData("DOpDescription", DDescription);
            dataCreator.AddData("DWcCode", DWcCode);
            dataCreator.AddData("DWcDescription", DWcDescription);
            dataCreator.AddData("DSubFlag", DSubFlag);
            dataCreator.AddData("DSVendorCode", DSVendorCode);
            dataCreator.AddData("DVenName", DVenName);
            dataCreator.AddData("DStartDate", DStartDate);
            dataCreator.AddData("DDueDate", DDueDate);
            dataCreator.AddData("DQualifiedQty", DQualifiedQty);
            dataCreator.AddData("DRemark", DRemark);
            dataCreator.AddData("DIsReport", DIsReport);
            dataCreator.AddData("DIsBF", DIsBF);
            dataCreator.AddData("DDeliverDays", DDeliverDays);
            dataCreator.AddData("DIsFee", DIsFee);
            dataCreator.AddData("DIsPlanSub", DIsPlanSub);
            dataCreator.AddData("DOpUnitCode", DOpUnitCode);
            dataCreator.AddData("DOpUnitName", DOpUnitName);
            dataCreator.AddData("DChangeRate", DChangeRate);
            dataCreator.AddData("DAuxMoQty", DAuxMoQty);
			for(int i = 22; i <= 37; i++)
				dataCreator.AddData("DDefine_" + i.ToString(),GetUserDefinedItemProperty(i));
            dataCreator.AddData("editprop", "");
			dataCreator.EndDataRow();
            dataXml = dataCreator.PushData();
			return true;
		}
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
		{
            schemaName = "SF02002_ResDetail";
            if (__detail == null)
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
            for (int i = 0, len = __detail.MoRoutingDRess.Count; i < len; i++)
            {
                _CurrentDetailPropertyRow = i;
				dataCreator.NewDataRow();	
                dataCreator.AddData("DResSeq",__detailDResSeq);
                dataCreator.AddData("DResCode",__detailDResCode);
                dataCreator.AddData("DResDescription",__detailDResDescription);
                dataCreator.AddData("DResActivity",__detailDResActivity);
                dataCreator.AddData("DBaseType",__detailDBaseType);
                dataCreator.AddData("DWorkHour",__detailDWorkHour);
                dataCreator.AddData("DPlanFlag",__detailDPlanFlag);
                dataCreator.AddData("DResQty",__detailDResQty);
                dataCreator.AddData("DEfficiencyRate",__detailDEfficiencyRate);
                dataCreator.AddData("DFeeType", __detailDFeeType);
                dataCreator.AddData("DIsCrp", __detailDIsCrp);
                dataCreator.AddData("editprop", "");
                dataCreator.EndDataRow();
            }
            dataXml = dataCreator.PushData();
			return true;
		}
		#endregion
	}
}
#pragma warning restore 1591
