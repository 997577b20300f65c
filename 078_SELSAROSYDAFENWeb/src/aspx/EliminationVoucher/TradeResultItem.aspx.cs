/*
 * Shows the trade-balancing result for one elimination relation. On first load InitCtrl reads
 * EliminationRelateID, InstanceID, SampleID and Period from the request. It looks up the sample
 * name, the relation's debtor and lender item codes, the balance rule and priority firm, and the
 * firm codes joined to the consolidation instance. These feed BalanceSystem.Balance, whose DataSet
 * is serialized to XML in txtCellContent for the client-side cell control. The header labels and
 * assistant data get readable texts from GetBalanceDealName and GetChinesePeriodName, and
 * MessageView then warns when the work parameters have changed.
 */
namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Resources;
	using SELSARO.SYDAFEN.Common.Resources;

	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using static SELSARO.SYDAFEN.Common.Enum.CommonEnum;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Web.common;

	public class TradeResultItem : PageBase
	{
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.HtmlControls.HtmlForm BalanceResult;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label labSample;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label labPeriod;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label EliminationRateName;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label lblBalanceDeal;
		protected System.Web.UI.WebControls.TextBox txtCellContent;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Only the first request builds the page; postbacks keep control values through view
			// state.
			if(!IsPostBack)
			{
				InitCtrl();
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID="PageBase";
		}

		/// <summary>
		/// 页面初始化
		/// </summary>
		private void InitCtrl()
		{
			// Every identifier comes from the request; the numeric ones are converted before each
			// lookup.
			string tEliminationRelateID = Request["EliminationRelateID"];
			string tInstanceID = Request["InstanceID"];
			string tSampleID = Request["SampleID"];
			string tPeriod = Request["Period"];
			string tFirmCode =  GetSessionStringValue(PageBase.SESSION_FIRMCODE);

			//得到报表名称
			SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			string tSampleName = SYDAFENString.ToString(sampleAttribSystem.GetSampleAttribByID(SYDAFENString.ToInt( tSampleID)).Tables["SampleAttrib"].Rows[0]["SName"]);

			//通过抵消关联ID取相应的关联数据。
			EliminationRelateSystem sysEliminationRelate = new EliminationRelateSystem(tFirmCode,GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			EliminationRelateData dataEliminationRelate = new EliminationRelateData();
			dataEliminationRelate = sysEliminationRelate.RetrieveEliminationRelateByID(SYDAFENString.ToInt(tEliminationRelateID));
			DataTable dtEliminationRelate = dataEliminationRelate.Tables["EliminationRelate"];
			// Debtor and lender codes and the relation name come from the first row of the
			// relation lookup.
			string tDebtorItemCode = SYDAFENString.ToString(dtEliminationRelate.Rows[0]["DebtorItemCode"]);
			string tLenderItemCode = SYDAFENString.ToString(dtEliminationRelate.Rows[0]["LenderItemCode"]);
			string tEliminationRateName = SYDAFENString.ToString(dtEliminationRelate.Rows[0]["EliminationRelateName"]);


			//通过抵消关联ID取相应的交易方案的平衡处理规则取值，财务优先企业。
			BalanceDealRuleSystem balanceDealRuleSystem = new BalanceDealRuleSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			BalanceDealRuleData balanceDealRuleData = new BalanceDealRuleData();
			balanceDealRuleData = balanceDealRuleSystem.GetBalanceDealRuleDataForTradeResult(Convert.ToInt32(tSampleID),Convert.ToInt32(tInstanceID),tFirmCode,Convert.ToInt32(tEliminationRelateID));
			// With no balance rule for this sample, instance, firm and relation, the page stops
			// with CommonException 1307 before any balancing.
			if(balanceDealRuleData.Tables["BalanceDealRule"].Rows.Count<1)
			{
				throw new CommonException(1307L);
			}
			string tBalanceRule = SYDAFENString.ToString(balanceDealRuleData.Tables["BalanceDealRule"].Rows[0]["BalanceRule"]);
			string tPriorityFirmCode =  SYDAFENString.ToString(balanceDealRuleData.Tables["BalanceDealRule"].Rows[0]["PriorityFirmCode"]);

			//通过抵消关联ID取相应实例编报单位的编报单位代码
			ConsolidateInstanceSystem sysConsInstance = new ConsolidateInstanceSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			ConsolidateInstanceData dtConsInstance = new ConsolidateInstanceData();
			dtConsInstance = sysConsInstance.GetConsolidateInstanceByID(tFirmCode,tInstanceID);
			string tJoinFirmCode = "";
			// Appends each join firm code with a trailing comma, so rows "A" and "B" build "A,B,".
			for(int i=0;i<dtConsInstance.Tables["ConsolidateInstanceSon"].Rows.Count;i++)
			{
				tJoinFirmCode += SYDAFENString.ToString(dtConsInstance.Tables["ConsolidateInstanceSon"].Rows[i]["JoinFirmCode"]) + ",";
			}
			// Drops the final comma: "A,B," becomes "A,B".
			tJoinFirmCode = tJoinFirmCode.Remove(tJoinFirmCode.Length-1,1);

			//调用交易平衡处理的交易平衡方法得到DS,导出XML供UFIDA.U8.UAP.UFCELLWebCtrl处理
			BalanceSystem balanceSystem = new BalanceSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			BalanceData balanceData = new BalanceData();
			// The rule and priority firm read above are passed together with the fixed arguments
			// "A" and "F".
			balanceData = balanceSystem.Balance(tDebtorItemCode,tLenderItemCode,tJoinFirmCode,tSampleID,tPeriod,"A",tBalanceRule,"F",tPriorityFirmCode);
			// GetXml serializes every table of the returned DataSet into the text box.
			string Xml = balanceData.GetXml();

			//在数据回传界面将数据文本框控件赋值为Xml
			this.txtCellContent.Text = Xml;

			//界面上部赋值
			this.lblBalanceDeal.Text = GetBalanceDealName(tBalanceRule);
			this.labSample.Text = tSampleName;
			string tChinesePeriodValue = GetChinesePeriodName(tPeriod,tSampleID);
			this.labPeriod.Text = tChinesePeriodValue;
			this.EliminationRateName.Text = tEliminationRateName ;

			// Stores the display texts under the "TradeResultItem" key through
			// PageBase.SetAssistantData.
			SetAssistantData("TradeResultItem","SampleName",tSampleName);
			SetAssistantData("TradeResultItem","EliminationRelateName",tEliminationRateName);
			SetAssistantData("TradeResultItem","Period",tChinesePeriodValue);

			//MessageView
			this.MessageView();
		}

		/// <summary>
		/// Suffixes appended by GetChinesePeriodName to the year and the other parts of the period.
		/// </summary>
		private const string DAY="日";
		private const string YEAR="年";
		private const string TOP_HALFYEAR="上半年"; //上半年
		private const string BTM_HALFYEAR="下半年"; //下半年
		private const string QUARTER1="第一季度"; //第一季度
		private const string QUARTER2="第二季度"; //第二季度
		private const string QUARTER3="第三季度"; //第三季度
		private const string QUARTER4="第四季度"; //第四季度
		private const string MONTH="月";

		/// <summary>
		/// 获得中文期间名称
		/// </summary>
		/// <param name="period"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		private string GetChinesePeriodName(string period, string sampleID)
		{
			string tChinesePeriod = "";
			
			//A.解析传入的会话返回期间
			//(1) 拆分为由"-"分开的年月日
			string[] tResList = period.Split(System.Convert.ToChar("-"));
			SampleAttribSystem tdbSam = new SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			// The sample's SType decides the format, so the period string alone is not enough.
			string tPeriodType =  SYDAFENString.ToString(tdbSam.GetSampleAttribByID(SYDAFENString.ToInt(sampleID)).Tables["SampleAttrib"].Rows[0]["SType"]);
			//Y-年报： x年
			if (tPeriodType.Equals("Y"))
			{
				tChinesePeriod = tResList[0]+YEAR;
			}
			//H-半年报：  1-上半年 其他-下半年
			else if (tPeriodType.Equals("H"))
			{
				tChinesePeriod = tResList[0]+YEAR;
				// Half-year: only a second part of exactly "1" gives the first half; any other
				// value gives the second half.
				if (tResList[1].Equals("1")) 
				{
					tChinesePeriod = tChinesePeriod + TOP_HALFYEAR;
				}
				else 
				{
					tChinesePeriod = tChinesePeriod + BTM_HALFYEAR;
				} 
			}
			//S-季报： 1-一季度 4-二季度 7-三季度 10-四季度
			else if (tPeriodType.Equals("S"))
			{
				tChinesePeriod = tResList[0]+YEAR;
				// Quarterly: only start months "1", "4", "7" and "10" match, by exact string;
				// "yyyy-7" yields the year plus the third-quarter text, while any other value such
				// as "04" leaves just the year.
				if (tResList[1].Equals("1")) 
				{
					tChinesePeriod = tChinesePeriod + QUARTER1;
				}
				else if (tResList[1].Equals("4")) 
				{
					tChinesePeriod = tChinesePeriod + QUARTER2;
				}
				else if (tResList[1].Equals("7")) 
				{
					tChinesePeriod = tChinesePeriod + QUARTER3;
				}
				else if (tResList[1].Equals("10")) 
				{
					tChinesePeriod = tChinesePeriod + QUARTER4;
				}
			}
			//M-月报： x年x月
			else if (tPeriodType.Equals("M"))
			{
				// Monthly needs at least two parts and daily (below) three; an unknown SType
				// returns "".
				tChinesePeriod = tResList[0]+YEAR + tResList[1]+MONTH;
			}
			//D-日报： x年x月x日
			else if (tPeriodType.Equals("D"))
			{
				tChinesePeriod = tResList[0]+YEAR + tResList[1]+MONTH + tResList[2]+DAY;
			}
			return tChinesePeriod;
		}

		/// <summary>
		/// 获得平衡处理方法的名称
		/// </summary>
		/// <param name="balanceDeal"></param>
		/// <returns></returns>
		private string GetBalanceDealName(string balanceDeal)
		{
			// Maps the rule codes G, S, D, L, A and N to display labels; an unknown code yields
			// "".
			string balanceDealRet ="";

			if(balanceDeal.Equals("G"))
			{
				balanceDealRet ="取大";
			}
			else if(balanceDeal.Equals("S"))
			{
				balanceDealRet ="取小";
			}
			else if(balanceDeal.Equals("D"))
			{
				balanceDealRet ="取借";
			}
			else if(balanceDeal.Equals("L"))
			{
				balanceDealRet ="取贷";
			}
			else if(balanceDeal.Equals("A"))
			{
				balanceDealRet ="取平均";
			}
			else if(balanceDeal.Equals("N"))
			{
				balanceDealRet ="不处理";
			}
			return balanceDealRet;
		}
		/// <summary>
		/// 是否需要更新(修改工作参数信息)
		/// </summary>
		private void MessageView()
		{
			string tUserCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_USERCODE));

			// The status is checked for the session firm and user.
			SELSARO.SYDAFEN.Common.Enum.InstanceEnum.WorkParaStatus status = new ConsolidateWorkParaSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR)).IsChangeWorkPara(GetSessionStringValue(PageBase.SESSION_FIRMCODE),tUserCode);
			
			// FIRM and USER both show the same DataModify text; any other status leaves the label
			// unchanged.
			switch(status)
			{
                case SELSARO.SYDAFEN.Common.Enum.InstanceEnum.WorkParaStatus.FIRM:
					MessageLabel.Text = resMgr.GetString("TradeResult.DataModify");
					break;
				case SELSARO.SYDAFEN.Common.Enum.InstanceEnum.WorkParaStatus.USER:
					MessageLabel.Text = resMgr.GetString("TradeResult.DataModify");
					break;			
			}
		}

	}
}
