using System;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for BGEnum.
	/// </summary>
	public class BGEnum
	{
		#region public enum

		/// <summary>
		/// 选择归档指标/维度是否需要询问
		/// </summary>
		public enum ArchiveColumnSelectOption
		{
			/// <summary>
			/// 需要询问
			/// </summary>
			Yes   = 0,
			/// <summary>
			/// 默认不归档
			/// </summary>
			No     = 1
		}
        /// <summary>
        /// 审核权限枚举
        /// </summary>
        public enum AuditAuthEnum
        {
            CompanyAudit = 0,
            ConglomerateAudit = 1,
            // values of the later version of the rules, joined here
            NotAuth = 2
        }

		/// <summary>
		/// 权限设置 排序方式
		/// </summary>
		public enum AuthOrder
		{
			OrderByForm   = 0,
			OrderByOrgan = 1,
			// values of the later version of the rules, joined here
			Organ = OrderByOrgan,
			Form = OrderByForm
		}

		/// <summary>
		/// 布尔返回值含空，空表示不受此条件限制。
		/// </summary>
		public enum BoolReturnValue
		{
			False = 0,
			True = 1,
			Null = 2,
			// values of the later version of the rules, joined here
			NotAccord = 3,
			IS_HAS_OTHER_AUTH = 4,
			IS_NOT_CONTROLED = 5
		}

		/// <summary>
		/// 预算数据类型 0表示数字 1表示文字
		/// </summary>
		public enum BudgetDataType
		{
			Number = 0,
			Text = 1,
            Dynamic=2
		}

		/// <summary>
		/// 显示时用到的数据类型
		/// </summary>
		public enum ColumnDataType
		{
			Text=0,
			Money =1,
			Rate=2,
			Number=3,
			Date=4,
			Bool=5,
			// values of the later version of the rules, joined here
			String = 6,
			Boolean = Bool,
			Char = Text,
			Double = Number,
			Float = Rate,
			Enum = 7
		}

		/// <summary>
		/// 显示列类型
		/// </summary>
		public enum ColumnType
		{
			Code,
			Name,
			SortCode,
			SortName,
			OrganCode,
			OrganName,
			General,
			// values of the later version of the rules, joined here
			Virtual = 7,
			Sort = SortCode,
			Preview = 8,
			ArchiveImage = 9
		}

		public enum FetchJobType
		{
			Auto,
			Manual
		}

		public enum FormStatusEnum
		{
			UnEdit=0,
			Edit=1,
			Submit=2,
			Audit=3,
			Execute=4,
			NotAudit = 5,
			// values of the later version of the rules, joined here
			AuditEnd = 6,
			Check = 7,
			CheckDo = 8,
			Done = 9,
			NotSubmitAudit = 10,
			SubmitedAudit = 11,
			SubmitedAuditOP = 12,
			notSele = 13
		}

		public enum FormType
		{
			Input=0,
			Exec =1,
			Query =2,
			Aim =4,		// 标准预算的通常表格 
			CustomQuery = 5, // 定制的填报表
			ExecuteAnalysis = 6, //单预算执行分析
			CompleteAnalysis = 7,//全面预算执行分析
			SynAnalysis = 8,//综合预算执行分析
			AnalysisQuery = 9, //分析查询
			// values of the later version of the rules, joined here
			AccordItemTargetGroup = 10,
			AccordItemTargetOrCaliber = 11,
			AccountForm = 12,
			Analysis = 13,
			AnalysisForm = 14,
			AnnualBudget = 15,
			Assign = 16,
			BFT = 17,
			BFW = 18,
			BudgetAdjustment = 19,
			BudgetRelaGJ = 20,
			BudgetTransaction = 21,
			Check = 22,
			Compile = 23,
			ConstituteDetailForm = 24,
			Control = 25,
			DataImport = 26,
			DynamicReport = 27,
			ExtendDetailForm = 28,
			HistoryLink = 29,
			List = 30,
			ManualType = 31,
			NorReport = 32,
			PeriodLink = 33,
			PreBudget = 34,
			PredictList = 35,
			RealtimeLink = 36,
			Release = 37,
			SubBudgetAdjustment = 38,
			System_Column_Target = 39,
			System_Column_Target_Archive = 40,
			T6 = 41,
			Table = 42,
			Ufida_NG = 43,
			multiForm = 44,
			normalForm = 45,
			Accessory = 46,
			AdjustForm = 47,
			Bas = 48,
			DynamicAnalysis = 49,
			ForBudgetCtrlList = 50,
			ForBudgetCtrlSum = 51,
			ForFormDefine = 52,
			ForFormView = 53,
			ForMaking = 54,
			MakingShow = 55,
			MidStat = 56,
			RPT0 = 57,
			RPT1 = 58,
			RPT2 = 59,
			Stat = 60,
			StatFormType = 61,
			StaticAnalysis = 62,
			SynStyle = 63,
			TotalStat = 64,
			SynForm = SynStyle,
			vtInput = Input,
			vtReport = Query,
			vtOutput = Aim,
			vtOutputItem = CustomQuery,
			vtOutputFunc = 65,
			vtTotal = 66
		}

		/// <summary>
		/// 假定对象的方向类型
		/// </summary>
		public enum HypothesisDimension
		{
			/// <summary>
			/// 行假设
			/// </summary>
			RowHyp=0,
			/// <summary>
			/// 列假设
			/// </summary>
			ColHyp=1,
			/// <summary>
			/// 固定页
			/// </summary>
			FixedHyp=2,
			// values of the later version of the rules, joined here
			Both = 3,
			α = RowHyp,
			β = ColHyp
		}

		/// <summary>
		/// 假设的类型
		/// </summary>
		public enum HypothesisTypeEnum
		{
			/// <summary>
			/// 货币型假设
			/// </summary>
			Money=0,
			/// <summary>
			/// 其他形假设
			/// </summary>
			Other=1
		}

		public enum JobFrequencyEnum
		{
			Day = 1,
			Week = 2,
			Month = 3,
			LastDay = 4,
			OnlyOnce = 0
		}

		/// <summary>
		/// 币种的单位类型
		/// </summary>
		public enum MoneyUnit
		{
			/// <summary>
			/// 元
			/// </summary>
			Yuan= 0,
			/// <summary>
			/// 千元
			/// </summary>
			QianYuan= 1,
			/// <summary>
			/// 万元
			/// </summary>
			WanYuan= 2,
			// values of the later version of the rules, joined here
			Thousand = QianYuan,
			TenThousand = WanYuan
		}

		/// <summary>
		/// 周期类型
		/// </summary>
		public enum PeriodType
		{
			/// <summary>
			/// 月
			/// </summary>
			Month=0,
			/// <summary>
			/// 季
			/// </summary>
			Season=1,
			/// <summary>
			/// 年类型
			/// </summary>
			Year=2,
			/// <summary>
			/// 周期无关
			/// </summary>
			NotPeriod=3,
			// values of the later version of the rules, joined here
			AllYear = 4,
			HalfYear = 5,
			YearDate = 6,
			Quaterly = Season
		}

        /// <summary>
        /// 调整单状态枚举
        /// </summary>
        public enum RegulateState
        {
            Edit = 1,
            Submit = 2,
            Audit = 3,
            NotAudit = 4,
            NotUp = 5,
            Up = 6,
            AuditDown = 7,
            NotAuditDown = 8,
            // values of the later version of the rules, joined here
            Check = 9,
            CheckDo = 10,
            Done = 11,
            Exec = 12,
            Invalid = 13
        }
        public enum RegulateType
        {
            Company = 1,
            Group = 2,
            // values of the later version of the rules, joined here
            SummaryBill = 3
        }

		/// <summary>
		/// 3.0中数据源列的数据类型
		/// </summary>
		public enum SourceEnum
		{
			/// <summary>
			/// 下载指标
			/// </summary>
			Download=0,
			/// <summary>
			/// 自定义
			/// </summary>
			Custom=1,
			/// <summary>
			/// 系统指标
			/// </summary>
			System=2,
			/// <summary>
			/// 上报指标
			/// </summary>
			Up=3,
			// values of the later version of the rules, joined here
			EXTERNALIMPORT = 4,
			Fill = 5,
			Group = 6,
			REFERENCEIMPORT = 7,
			SENT = 8,
			Target0006 = 9,
			Target0007 = 10,
			Brm = 11,
			CustomArchive = 12
		}

		public enum TargetType
		{
			Money = 1,
			Number = 2,
			ForeignCurrency = 3,
			Price = 4,
			ExchangeRate = 5,
			Percentage = 6,
			Text = 7,
			// values of the later version of the rules, joined here
			Actual = 8,
			Caption = 9,
			CompleteRate = 10,
			MoneyUnit = 11,
			PropertyValue = 12,
			SumAmount = 13,
			Target = 14,
			Yuan = 15,
			Detail = 16,
			Flow = 17,
			Real = 18,
			SumDown = 19,
			TotalDown = 20
		}

		public enum UpdateCodeEnum
		{
			DataCode = 1,
			ExprCode = 2,
			CellCode = 3,
			// values of the later version of the rules, joined here
			CrosscheckPackag = 4,
			CustomArchivePackage = 5,
			ItemPackage = 6
		}

		/// <summary>
		/// 工作流对象
		/// </summary>
		public enum WFEntityState
        {
            // the later version's state of a workflow entity that is being worked on
            Working = 0
        }

        public enum WorkFlowObject
		{
			/// <summary>
			/// 编制工作流
			/// </summary>
			Making=0,
			/// <summary>
			/// 调整单工作流
			/// </summary>
			Regulate = 1,
			/// <summary>
			/// 超预算审批流
			/// </summary>
			OverBudgetAudit = 2,
			// values of the later version of the rules, joined here
			Affirm = 3,
			Auxiliary = 4
		}

		#endregion

		#region public static method

		/// <summary>
		/// 将数字转换成假说维度类型。
		/// </summary>
		/// <param name="dimension">要转换的值</param>
		/// <returns></returns>
		public  static HypothesisDimension ToHypothesisDimension(Int16 dimension)
		{
			// Numbers outside 0..2 throw AppException instead of being cast, so invalid stored
			// values fail early.
			switch(dimension)
			{
				case(0):
					return HypothesisDimension.RowHyp;
				case(1):
					return HypothesisDimension.ColHyp;
				case(2):
					return HypothesisDimension.FixedHyp;
				default:
					throw new SystemFramework.AppException("不支持的假设维度("+dimension+")");
			}
		}

		/// <summary>
		/// 转换Xml转为枚举类型
		/// </summary>
		/// <param name="moneyUnit"></param>
		/// <returns></returns>
		public static BGEnum.MoneyUnit GetMoneyUnit(string moneyUnit)
		{
			// Matches only the Chinese unit names exactly; any other text, including English names
			// or digits, throws.
			switch(moneyUnit)
			{
				case("元"):
					return BGEnum.MoneyUnit.Yuan;
				case("千元"):
					return BGEnum.MoneyUnit.QianYuan;
				case("万元"):
					return BGEnum.MoneyUnit.WanYuan;
				default:
					throw new SystemFramework.AppException("不支持的金额单位("+moneyUnit+")");
			}
		}

		/// <summary>
		/// 将数字转换成列数据类型。
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static ColumnDataType ToColumnDataType(int type)
		{
			switch(type)
			{
				case (int)ColumnDataType.Text:
					return ColumnDataType.Text;
				case (int)ColumnDataType.Money:
					return ColumnDataType.Money;
				case (int)ColumnDataType.Rate:
					return ColumnDataType.Rate;
				case (int)ColumnDataType.Number:
					return ColumnDataType.Number;
				case (int)ColumnDataType.Date:
					return ColumnDataType.Date;
				case (int)ColumnDataType.Bool:
					return ColumnDataType.Bool;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.ColumnDataType",type.ToString());
			}
		}


		/// <summary>
		/// Names must match case exactly, for example "Money" but not "money"; a null argument
		/// throws NullReferenceException.
		/// </summary>
		public static ColumnDataType ToColumnDataType(string type)
		{
			switch(type)
			{
				case "Text":
					return ColumnDataType.Text;
				case "Money":
					return ColumnDataType.Money;
				case "Rate":
					return ColumnDataType.Rate;
				case "Number":
					return ColumnDataType.Number;
				case "Date":
					return ColumnDataType.Date;
				case "Bool":
					return ColumnDataType.Bool;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.ColumnDataType",type.ToString());
			}
		}

		public static BGEnum.PeriodType ToPeriodType(string type)
		{
			// Accepts the Chinese name, the English enum name or the numeric text for each period
			// type, for example "季度", "Season" and "1" all give Season.
			switch(type)
			{
				case("月份"):
				case("Month"):
				case("0"):
					return PeriodType.Month;
				case("季度"):
				case("Season"):
				case("1"):
					return PeriodType.Season;
				case("年份"):
				case("Year"):
				case("2"):
					return PeriodType.Year;
				case("周期无关"):
				case("NotPeriod"):
				case("3"):
					return PeriodType.NotPeriod;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.PeriodType",type.ToString());
			}
		}

		/// <summary>
		/// 将短整形转换成cPeriodType
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static BGEnum.PeriodType ToPeriodType(Int16 type)
		{
			switch(type)
			{
				case (int)PeriodType.Month:
					return PeriodType.Month;
				case (int)PeriodType.Season:
					return PeriodType.Season;
				case (int)PeriodType.Year:
					return PeriodType.Year;
				case (int)PeriodType.NotPeriod:
					return PeriodType.NotPeriod;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.PeriodType",type.ToString());
			}
		}

		/// <summary>
		/// 将整数转FormType
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static FormType ToFormType(Int16 type)
		{
			// FormType values are not contiguous: 3 is unused, and SynAnalysis (8) has no case
			// here, so both throw.
			switch(type)
			{
				case (int)FormType.Input:
					return FormType.Input;
				case (int)FormType.Exec:
					return FormType.Exec;
				case (int)FormType.Query:
					return FormType.Query;
				case (int)FormType.Aim:
					return FormType.Aim;
				case (int)FormType.CustomQuery:
					return FormType.CustomQuery;
				case (int)FormType.ExecuteAnalysis:
					return FormType.ExecuteAnalysis;
				case (int)FormType.CompleteAnalysis:
					return FormType.CompleteAnalysis;
				case (int)FormType.AnalysisQuery:
					return FormType.AnalysisQuery;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.FormType",type.ToString());
			}
		}

        /// <summary>
        /// Like the numeric overload, SynAnalysis is not accepted by name.
        /// </summary>
        public static FormType ToFormType(string type)
        {
            switch (type)
            {
                case "Aim":
                    return FormType.Aim;
                case "ExecuteAnalysis":
                    return FormType.ExecuteAnalysis;
                case "CompleteAnalysis":
                    return FormType.CompleteAnalysis;
                case "Input":
                    return FormType.Input;
                case "Query":
                    return FormType.Query;
                case "CustomQuery":
                    return FormType.CustomQuery;
                case "AnalysisQuery":
                    return FormType.AnalysisQuery;
                case "Exec":
                    return FormType.Exec;
                default:
                    throw new SystemFramework.AppException("BG.TypeConvertError", "BGEnum.FormType", type.ToString());
            }


        }

		public static BGEnum.SourceEnum ToSourceEnum(Int16 source)
		{
			switch(source)
			{
				case (int)SourceEnum.Download:
					return SourceEnum.Download;
				case (int)SourceEnum.Custom:
					return SourceEnum.Custom;
				case (int)SourceEnum.System:
					return SourceEnum.System;
				case (int)SourceEnum.Up:
					return SourceEnum.Up;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.SourceEnum",source.ToString());
			}
		}

        public static BGEnum.SourceEnum ToSourceEnum(string source)
        {
            switch (source)
            {
                case "Custom":
                    return SourceEnum.Custom;
                case "Download":
                    return SourceEnum.Download;
                case "System":
                    return SourceEnum.System;
                case "Up":
                    return SourceEnum.Up;
                default:
                    throw new SystemFramework.AppException("BG.TypeConvertError", "BGEnum.SourceEnum", source.ToString());
            }
        }

		public static BGEnum.MoneyUnit ToMoneyUnit(Int16 unit)
		{
			switch (unit)
			{
				case (int)MoneyUnit.Yuan:
					return MoneyUnit.Yuan;
				case (int)MoneyUnit.QianYuan:
					return MoneyUnit.QianYuan;
				case (int)MoneyUnit.WanYuan:
					return MoneyUnit.WanYuan;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.MoneyUnit",unit.ToString());
			}
		}

		public static BGEnum.MoneyUnit ToMoneyUnit(string unit)
		{
			// Accepts either the English enum name or its number as text, for example "QianYuan"
			// or "1".
			if((unit=="Yuan")||(unit=="0"))
			{
				return MoneyUnit.Yuan;
			}
			else if((unit=="QianYuan")||(unit=="1"))
			{
				return MoneyUnit.QianYuan;
			}
			else if((unit=="WanYuan")||(unit=="2"))
			{
				return MoneyUnit.WanYuan;
			}
			else
			{
				throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.MoneyUnit",unit.ToString());
			}
		}

		public static BGEnum.ColumnType ToColumnType(string type)
		{
			switch(type)
			{
				case "Code":
					return BGEnum.ColumnType.Code;
				case "Name":
					return BGEnum.ColumnType.Name;
				case "SortCode":
					return BGEnum.ColumnType.SortCode;
				case "SortName":
					return BGEnum.ColumnType.SortName;
				case "OrganCode":
					return BGEnum.ColumnType.OrganCode;
				case "OrganName":
					return BGEnum.ColumnType.OrganName;
				case "General":
					return BGEnum.ColumnType.General;
				default:
					throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.ColumnType",type.ToString());
			}
		}

		public static BGEnum.FormStatusEnum ToFormStatus(object objType)
		{
			// Any value other than "0" to "5" falls back to UnEdit rather than throwing; a null
			// argument still throws.
			switch(objType.ToString())
			{
				case "0":
					return BGEnum.FormStatusEnum.UnEdit;
				case "1":
					return BGEnum.FormStatusEnum.Edit;
				case "2":
					return BGEnum.FormStatusEnum.Submit;
				case "3":
					return BGEnum.FormStatusEnum.Audit;
				case "4":
					return BGEnum.FormStatusEnum.Execute;
				case "5":
					return BGEnum.FormStatusEnum.NotAudit;
				default:
					return BGEnum.FormStatusEnum.UnEdit;
			}
		}

        /// <summary>
        /// 调整单状态 从object转为枚举
        /// </summary>
        /// <param name="objType"></param>
        /// <returns></returns>
        public static BGEnum.RegulateState ToRegulateState(object objType)
        {
            string strValue = objType.ToString();
            if (strValue == "1" || strValue == "Edit")
            {
                return BGEnum.RegulateState.Edit;
            }

            if (strValue == "2" || strValue == "Submit")
            {
                return BGEnum.RegulateState.Submit;
            }

            if (strValue == "3" || strValue == "Audit")
            {
                return BGEnum.RegulateState.Audit;
            }

            if (strValue == "4" || strValue == "NotAudit")
            {
                return BGEnum.RegulateState.NotAudit;
            }

            if (strValue == "5" || strValue == "NotUp")
            {
                return BGEnum.RegulateState.NotUp;
            }

            if (strValue == "6" || strValue == "Up")
            {
                return BGEnum.RegulateState.Up;
            }

            if (strValue == "7" || strValue == "AuditDown")
            {
                return BGEnum.RegulateState.AuditDown;
            }

            if (strValue == "8" || strValue == "NotAuditDown")
            {
                return BGEnum.RegulateState.NotAuditDown;
            }
            throw new SystemFramework.AppException("BG.TypeConvertError", "BGEnum.ColumnDataType", strValue.ToString());
        }

        /// <summary>
        /// 调整单类型 从object转为枚举
        /// </summary>
        /// <param name="objType"></param>
        /// <returns></returns>
        public static BGEnum.RegulateType ToRegulateType(object objType)
        {
            string strValue = objType.ToString();
            if (strValue == "1" || strValue == "Company")
            {
                return BGEnum.RegulateType.Company;
            }

            if (strValue == "2" || strValue == "Group")
            {
                return BGEnum.RegulateType.Group;
            }


            throw new SystemFramework.AppException("BG.TypeConvertError", "BGEnum.ColumnDataType", strValue.ToString());
        }

		public static BGEnum.TargetType ToTargetType(string type)
		{
			// Casts without checking range, so a number such as 9 gives an undefined TargetType;
			// text that is not a number throws FormatException.
			return (TargetType) Convert.ToInt16(type);
		}

		public static BGEnum.JobFrequencyEnum ToJobFrequency(object objType)
		{
			// OnlyOnce is 0 although it is declared last; the checks go by value, not by
			// declaration order.
			string strValue= objType.ToString();
			if(strValue == "1" || strValue == "Day")
			{
				return BGEnum.JobFrequencyEnum.Day;
			}
			else if(strValue =="2" || strValue == "Week")
			{
				return BGEnum.JobFrequencyEnum.Week;
			}
			else if(strValue == "3" || strValue == "Month")
			{
				return BGEnum.JobFrequencyEnum.Month;
			}
			else if(strValue == "4" || strValue == "LastDay")
			{
				return BGEnum.JobFrequencyEnum.LastDay;
			}
			else if(strValue == "0" || strValue == "OnlyOnce")
			{
				return BGEnum.JobFrequencyEnum.OnlyOnce;
			}
			else
			{
				throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.JobFrequencyEnum",strValue.ToString());
			}
		}

		public static BGEnum.FetchJobType ToFetchJobType(object objType)
		{
			string strValue = objType.ToString();
			if(strValue == "0" || strValue == "Auto")
			{
				return BGEnum.FetchJobType.Auto;
			}
			else if(strValue == "1" || strValue=="Manual")
			{
				return BGEnum.FetchJobType.Manual;
			}
			else
			{
				throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.JobFrequencyEnum",strValue.ToString());
			}
		}

		public static string GetMoneyUnitName(object objType)
		{
			string strValue = objType.ToString();
			// ToMoneyUnit runs first and throws for unknown input, so the later else branch is
			// never reached.
			BGEnum.MoneyUnit t = ToMoneyUnit(strValue);
			if(strValue == "0" || t.Equals(BGEnum.MoneyUnit.Yuan))
			{
				return "元";
			}
			else if(strValue == "1" || t.Equals(BGEnum.MoneyUnit.QianYuan))
			{
				return "千元";
			}
			else if(strValue == "2" || t.Equals(BGEnum.MoneyUnit.WanYuan))
			{
				return "万元";
			}
			else
			{
				throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.ColumnDataType",strValue.ToString());
			}
		}

		public static string GetPeriodTypeName(object objType)
		{
			string strValue = objType.ToString();
			// Accepts the same forms as ToPeriodType(string), for example "月份" gives "月".
			BGEnum.PeriodType t = ToPeriodType(strValue);
			if(strValue == "0" || strValue == "Month" || t.Equals(BGEnum.PeriodType.Month))
			{
				return "月";
			}
			else if(strValue == "1" || strValue == "Season" || t.Equals(BGEnum.PeriodType.Season))
			{
				return "季度";
			}
			else if(strValue == "2" || strValue == "Year" || t.Equals(BGEnum.PeriodType.Year))
			{
				return "年";
			}
			else if(strValue == "3" || strValue == "NotPeriod" || t.Equals(BGEnum.PeriodType.NotPeriod))
			{
				return "周期无关";
			}
			else
			{
				throw new SystemFramework.AppException("BG.TypeConvertError","BGEnum.ColumnDataType",strValue.ToString());
			}
		}

        public static string GetRegulateStateName(object objType)
        {
            string strValue = objType.ToString();
            // Edit and AuditDown/NotAuditDown share display text with other states, for example 3
            // and 7 both show "审批通过".
            BGEnum.RegulateState t = ToRegulateState(objType);
            if (strValue == "1" || t.Equals(BGEnum.RegulateState.Edit))
            {
                return "未提交";
            }
            if (strValue == "2" || t.Equals(BGEnum.RegulateState.Submit))
            {
                return "提交";
            }
            if (strValue == "3" || t.Equals(BGEnum.RegulateState.Audit))
            {
                return "审批通过";
            }
            if (strValue == "4" || t.Equals(BGEnum.RegulateState.NotAudit))
            {
                return "审批不通过";
            }
            if (strValue == "5" || t.Equals(BGEnum.RegulateState.NotUp))
            {
                return "未上报";
            }
            if (strValue == "6" || t.Equals(BGEnum.RegulateState.Up))
            {
                return "上报";
            }
            if (strValue == "7" || t.Equals(BGEnum.RegulateState.AuditDown))
            {
                return "审批通过";
            }
            if (strValue == "8" || t.Equals(BGEnum.RegulateState.NotAuditDown))
            {
                return "审批不通过";
            }
            else
            {
                throw new SystemFramework.AppException("BG.TypeConvertError", "BGEnum.ColumnDataType", strValue.ToString());
            }
        }

        public static string GetRegulateTypeName(object objType)
        {
            string strValue = objType.ToString();
            BGEnum.RegulateType t = ToRegulateType(objType);
            if (strValue == "1" || t.Equals(BGEnum.RegulateType.Company))
            {
                return "公司调整单";
            }
            if (strValue == "2" || t.Equals(BGEnum.RegulateType.Group))
            {
                return "集团调整单";
            }
            else
            {
                throw new SystemFramework.AppException("BG.TypeConvertError", "BGEnum.ColumnDataType", strValue.ToString());
            }
        }

		#endregion
	}
}
