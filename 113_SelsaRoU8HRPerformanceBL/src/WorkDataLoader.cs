using System.Collections;

using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// 业绩数据装载器(新)
	/// </summary>
	public class WorkDataLoader :BaseBL
	{
		/// <summary>
		/// One broker per loader instance, built when the loader is created.
		/// </summary>
		private PersistBroker pPersistBroker=new PersistBroker();

		/// <summary>
		/// 存储查询业绩数据的结果
		/// </summary>
		public  Hashtable colDataCollection =new Hashtable();

		/// <summary>
		/// 构造函数
		/// </summary>
		public WorkDataLoader()
		{
		}

		/// <summary>
		///通过方案取数源分类获取各个业绩数据项的值
		/// </summary>
		/// <param name="DataType">方案取数源分类（PF0406，PF0407,PF0408）</param>
		/// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
        /// <param name="ProductName">产品名（应用插件）</param>
		/// <returns></returns>
        public ResultInfo GetData(string DataType, int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum, string ProductName)
        {
            // Success here does not mean any figures were loaded; colDataCollection is left
            // unchanged.
            return new ResultInfo(true);
        }

		/// <summary>
		/// 该方法用于向数据库保存一个业绩数据项的业绩数据值
		/// </summary>
		/// <param name="pk_hr_pf_workdataitem">业绩数据ID</param>
		/// <returns></returns>
		public ResultInfo SaveData(GuidEX pk_hr_pf_workdataitem)
		{
			// Reports success without saving anything, whatever key is passed, including null.
			ResultInfo objResult=new ResultInfo(true);


			return objResult;
		}

		#region 指标业绩数据项
		#region
		/// <summary>
		/// 获取出勤率
		/// </summary>
		/// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetOndutyRate(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

		/// <summary>
		/// 实际出勤天数
		/// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetOndutyDayNum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

		/// <summary>
		/// 实际出勤天数
		/// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
        public ResultInfo GetRealOndutyDayNum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
        {
            return new ResultInfo(true);
        }

        /// <summary>
        /// 加班时间(考勤加班申单)
        /// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
        /// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
        /// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
        /// <param name="colDptNum">部门编码列表</param>
        /// <returns></returns>
		public ResultInfo GetOffTime(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

        /// <summary>
        /// 迟到早退次数(考勤影响结果)
        /// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
        /// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
        /// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
        /// <param name="colDptNum">部门编码列表</param>
        /// <returns></returns>
		public ResultInfo GetLateComeEarlyLeaveNum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

        /// <summary>
        /// 确定假期时数(请假申单)
        /// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
        /// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
        /// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
        /// <param name="colDptNum">部门编码列表</param>
        /// <returns></returns>
		public ResultInfo GetThingVacationTime(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}


        /// <summary>
        /// 申请假期时数(请假申单)
        /// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
        /// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
        /// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
        /// <param name="colDptNum">部门编码列表</param>
        /// <returns></returns>
		public ResultInfo GetSeekVacationTime(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}
		#endregion

		#region
		/// <summary>
		/// 销售定额达成率
		/// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetSaleRationSum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

		/// <summary>
		/// 销售额计划
		/// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetSalePlanSum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

		/// <summary>
		/// 销售退货额
		/// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetSaleReturnSum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

		/// <summary>
		/// 预算金额
		/// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetBudgetSum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}

		/// <summary>
		/// 实际支出金额
		/// </summary>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetActualPayoutSum(int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}
		#endregion

		#region
		/// <summary>
		/// 产品入库数量
		/// </summary>
		/// <param name="ProductName">应用插件名</param>
        /// <param name="frequency">方案执行频率：0:月；1:季度；2:年；</param>
		/// <param name="IsDptData">是否部门数据（true：部门数据；false：人员数据）</param>
		/// <param name="colPsnNum">人员编码列表（人员编码数据源和部门编码数据源选择一个就可以了）</param>
		/// <param name="colDptNum">部门编码列表</param>
		/// <returns></returns>
		public ResultInfo GetProductStockNum(string ProductName, int frequency, bool IsDptData, Hashtable colPsnNum, Hashtable colDptNum)
		{
			return new ResultInfo(true);
		}
		#endregion
		#endregion
	}
}
