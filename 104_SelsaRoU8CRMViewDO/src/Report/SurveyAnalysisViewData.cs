using System;
using System.Data;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Common;


namespace SelsaRo.U8.CRM.ViewDO.Report
{
	#region 类注释
	/// <summary>
	/// 调查分析视图数据类
	/// </summary>
	#endregion
	[Serializable()]
	public class SurveyAnalysisViewData : EntityObject
	{
		#region 私有属性

		/// <summary>
		/// true则有效
		/// </summary>
		private bool mSurveyState;
		/// <summary>
		/// 问卷调查名
		/// </summary>
		private string mSurveyName;
		/// <summary>
		/// 问卷调查问卷名
		/// </summary>
		private string mSurveyQuestionaryName;
		/// <summary>
		/// 问卷调查开始日期
		/// </summary>
		private string mSurveyStartDate;
		/// <summary>
		/// 问卷调查结束日期
		/// </summary>
		private string mSurveyEndDate;
		/// <summary>
		/// 问题数量
		/// </summary>
		private int mSurveyQuestionaryCount;
		/// <summary>
		/// 统计结果
		/// </summary>
		private DataTable mSurveyMasterData;
		/// <summary>
		/// 选项统计结果
		/// </summary>
		private DataTable mSurveyDetailData;
		/// <summary>
		/// 查询头信息结果
		/// </summary>
		private DataTable mSurveyHeaderData;

		#endregion

		#region 构造方法

        /// <summary>
        ///  调查分析视图数据类
        /// </summary>
        public SurveyAnalysisViewData()
        { 
        }

		#endregion

		#region 公共属性

		/// <summary>
		/// 获取true则有效
		/// </summary>
		public bool SurveyState
		{
			// Unlike the other classes, these setters write only the field and never the indexer.
			get{ return this.mSurveyState; }
			set{ this.mSurveyState = value; }
		}

		/// <summary>
		/// 获取问卷调查名
		/// </summary>
		public string SurveyName
		{
			get{ return this.mSurveyName; }
			set{ this.mSurveyName = value; }
		}

		/// <summary>
		/// 获取问卷调查问卷名
		/// </summary>
		public string SurveyQuestionaryName
		{
			get{ return this.mSurveyQuestionaryName; }
			set{ this.mSurveyQuestionaryName = value; }
		}

		/// <summary>
		/// 获取问卷调查开始日期
		/// </summary>
		public string SurveyStartDate
		{
			// Start and end dates are held as strings, so no date parsing or range check happens
			// here.
			get{ return this.mSurveyStartDate; }
			set{ this.mSurveyStartDate = value; }
		}

		/// <summary>
		/// 获取问卷调查结束日期
		/// </summary>
		public string SurveyEndDate
		{
			get{ return this.mSurveyEndDate; }
			set{ this.mSurveyEndDate = value; }
		}

		/// <summary>
		/// 获取问题数量
		/// </summary>
		public int SurveyQuestionaryCount
		{
			get{ return this.mSurveyQuestionaryCount; }
			set{ this.mSurveyQuestionaryCount = value; }
		}

		/// <summary>
		/// 获取统计结果
		/// </summary>
		public DataTable SurveyMasterData
		{
			// The three result tables are held by reference and may be null.
			get{ return this.mSurveyMasterData; }
			set{ this.mSurveyMasterData = value; }
		}

		/// <summary>
		/// 获取选项统计结果
		/// </summary>
		public DataTable SurveyDetailData
		{
			get{ return this.mSurveyDetailData; }
			set{ this.mSurveyDetailData = value; }
		}

		/// <summary>
		/// 获取查询头信息结果
		/// </summary>
		public DataTable SurveyHeaderData
		{
			get{ return this.mSurveyHeaderData; }
			set{ this.mSurveyHeaderData = value; }
		}

		#endregion
	}
}
