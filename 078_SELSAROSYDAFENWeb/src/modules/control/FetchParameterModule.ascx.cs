/*
 * Edits one fetch-parameter record inside a parent page. The parent sets FetchParameterMode before
 * the control loads. In Modify or Detail mode, Page_Load reads the record ID from the request,
 * fills the text boxes, and stores the ID, FirmCode and TimeStamp in the parent's assistant data
 * under "FetchParameterModule", where later requests read them. The parent then calls
 * CreateFetchParameter or UpdateFetchParameter. Each builds a one-row data set from the text
 * boxes, checks that the firm code is free, saves through FetchParameterSystem, and on success
 * stores the resulting TimeStamp with DealOk.
 */
namespace SELSARO.SYDAFEN.Web.modules.control
{
	using System;
	using System.Data;
	using System.Xml.XPath;
	using System.Xml.Xsl;

	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using SELSARO.SYDAFEN.Web.common;
	using System.Web.UI.HtmlControls;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	///		FetchParameterModule 的摘要说明。
	/// </summary>
	public class FetchParameterModule : SELSARO.SYDAFEN.Web.common.ModuleBase
	{
		#region Mode
		/// <summary>
		/// 显示模式：Add,Modify,Detail
		/// </summary>
		public enum Mode: int { Add=0,Modify,Detail };
		#endregion
		
		#region 常量
		/// <summary>
		/// 错误状态：删除失败
		/// </summary>
		private const long ERROR_FetchParameterDELETE=1089;
		#endregion

		#region 成员变量
		protected System.Web.UI.WebControls.TextBox txtFirmCode;
		/// <summary>
		/// Stays Add (0) when the parent page never sets the mode.
		/// </summary>
		private FetchParameterModule.Mode fetchParameterMode;
		#endregion
	
		#region 属性
		/// <summary>
		/// 显示模式属性
		/// </summary>
		public FetchParameterModule.Mode FetchParameterMode
		{
			set
			{
				fetchParameterMode=value;
			}
		}
		#endregion
		protected System.Web.UI.WebControls.TextBox txtFirmName;
		protected System.Web.UI.WebControls.Button btnFirmRef;
		protected System.Web.UI.WebControls.TextBox txtAppServerName;
		protected System.Web.UI.WebControls.TextBox txtDataSourceName;
		protected System.Web.UI.WebControls.TextBox txtAccID;
		protected System.Web.UI.WebControls.TextBox txtAccDate;
		protected System.Web.UI.WebControls.TextBox txtFrimCode;

		#region 页面代码
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Filling only on the first request means a postback does not overwrite what the user
			// typed.
			if(!IsPostBack)
			{
				//当模式为变更或明细时，初始化文本框的值
				if(this.fetchParameterMode==FetchParameterModule.Mode.Detail 
					|| this.fetchParameterMode==FetchParameterModule.Mode.Modify)
				{
					// The ID is kept in assistant data, where UpdateFetchParameter reads it back
					// on a later request.
					string strFetchParameterID=SYDAFENString.ToString(Request["ID"]);
					ParentPage.SetAssistantData("FetchParameterModule", "FetchParameterID", strFetchParameterID);
					FillModule(strFetchParameterID);
				}
				if(this.fetchParameterMode==FetchParameterModule.Mode.Modify)
				{
				}
				if(this.fetchParameterMode==FetchParameterModule.Mode.Detail)
				{
				}
				if(this.fetchParameterMode==FetchParameterModule.Mode.Add)
				{
				}
			}
			// Attached on every request; a false return from the client script cancels the
			// button's postback.
			btnFirmRef.Attributes.Add("onclick","javascript:return BtnFirmRef_onclick();");
		}

		/// <summary>
		/// 初始化编号输入框及相应的下拉框列表
		/// </summary>
		private void FillModule(string fetchParameterID)
		{
			FetchParameterSystem FetchParameterSys=new FetchParameterSystem(GetSessionStringValue(ModuleBase.SESSION_ACCCONNSTR));
			FetchParameterData FetchParameterData=FetchParameterSys.GetFetchParameterByID(fetchParameterID);
            
			// An ID with no matching row raises CommonException with code 1089 instead of leaving
			// the boxes empty.
			if(FetchParameterData.Tables["FetchParameter"].Rows.Count>0)
			{
				//读取出该记录的相关信息，并设置为相关控件的值
				DataRow rowFetchParameter=FetchParameterData.Tables["FetchParameter"].Rows[0];
				txtFirmName.Text=SYDAFENString.ToString(rowFetchParameter["FirmName"]);
				txtFirmCode.Text=SYDAFENString.ToString(rowFetchParameter["FirmCode"]);
				// The loaded firm code is kept so an update can tell whether the user changed it
				// and needs the duplicate check.
				ParentPage.SetAssistantData("FetchParameterModule", "FirmCode", txtFirmCode.Text);
				// The server, data source and AccID boxes are filled from their own columns.
				txtAppServerName.Text=SYDAFENString.ToString(rowFetchParameter["AppServerName"]);
				txtDataSourceName.Text=SYDAFENString.ToString(rowFetchParameter["DataSourceName"]);
				txtAccID.Text=SYDAFENString.ToString(rowFetchParameter["AccID"]);
				txtAccDate.Text=SYDAFENString.ToString(rowFetchParameter["AccDate"]);
				string strTimeStamp=SYDAFENString.ToString(rowFetchParameter["TimeStamp"]);
				//存储取数参数的日期戳
				ParentPage.SetAssistantData("FetchParameterModule", "TimeStamp", strTimeStamp);
			}
			else
			{
				CommonException ex = new CommonException(ERROR_FetchParameterDELETE);
				throw ex;
			}
		}
		#endregion

		#region 公共方法
		/// <summary>
		/// 更新操作：把数据保存到数据库和设置页面的时间戳属性
		/// </summary>
		public bool UpdateFetchParameter()
		{
			// Taken before assembling so it can be compared with the firm code stored at load
			// time.
			string txtFIRM_CODE = txtFirmCode.Text;
			//拼装取数参数数据集
			FetchParameterData FetchParameterData = AssembleFetchParameterData();
			// AcceptChanges turns the new row from Added to Unchanged, so the assignments below
			// leave it Modified when it reaches the update call.
			FetchParameterData.AcceptChanges();
			DataRow dr = FetchParameterData.Tables["FetchParameter"].Rows[0];
			dr["FetchParameterID"]=ParentPage.GetAssistantData("FetchParameterModule", "FetchParameterID");

			//判断更新的取数参数的本机方案编号是否被其他取数参数所使用了，
			//因为取数参数的本机方案编号是作为关键值，不能重复
			if(txtFIRM_CODE!=SYDAFENString.ToString(ParentPage.GetAssistantData("FetchParameterModule", "FirmCode"))
				&& !JudgeFetchParameExisted(txtFIRM_CODE)) return false;
			// The stamp read when the record was loaded goes out with the update; DealOk replaces
			// it after a successful save.
			dr["TimeStamp"]=ParentPage.GetAssistantData("FetchParameterModule", "TimeStamp");
			FetchParameterSystem FetchParameterSys=new FetchParameterSystem(GetSessionStringValue(ModuleBase.SESSION_ACCCONNSTR));
			// On a false result, the stored stamp is left as it was.
			bool Flag = FetchParameterSys.UpdateFetchParameter(FetchParameterData);
			if(Flag)
			{
				DealOk(FetchParameterData);
				return true;
			}
			else
				return false;
		}
		
		/// <summary>
		/// 新建操作：把数据保存到数据和设置页面的相关ID和时间戳属性
		/// </summary>
		public bool CreateFetchParameter()
		{
			// A code already used by any record stops creation before anything is assembled or
			// saved.
			string txtFirmCode_F=SYDAFENString.ToString(txtFirmCode.Text);
			//判断新建的取数参数的本机方案编号是否被其他取数参数所是使用了，
			//因为取数参数的本机方案编号是作为关键值，不能重复
			if(!JudgeFetchParameExisted(txtFirmCode_F)) return false;
			//拼装取数参数数据集
			FetchParameterData FetchParameterData=AssembleFetchParameterData();
			// The new row carries no FetchParameterID or TimeStamp; DealOk afterwards stores
			// whatever TimeStamp the save left in the row.
			FetchParameterSystem FetchParameterSys=new FetchParameterSystem(GetSessionStringValue(ModuleBase.SESSION_ACCCONNSTR));
			bool Flag = FetchParameterSys.CreateFetchParameter(FetchParameterData);
			if(Flag)
			{
				DealOk(FetchParameterData);
				return true;
			}
			else
				return false;
		}
		#endregion
		#region 私有方法
		/// <summary>
		/// 把 文本框的值填充到 DataSet中
		/// </summary>
		private FetchParameterData AssembleFetchParameterData()
		{
			//拼装取数参数数据集
			FetchParameterData FetchParameterData=new SELSARO.SYDAFEN.Common.Data.FetchParameterData();
			// The typed data set supplies the FetchParameter table; exactly one row is added,
			// which the callers read as Rows[0].
			DataTable dtFetchParameter=FetchParameterData.Tables["FetchParameter"];
			DataRow dr=dtFetchParameter.NewRow();

			dr["FirmCode"]=txtFirmCode.Text;
			dr["AppServerName"]=txtAppServerName.Text;
			dr["DataSourceName"]=txtDataSourceName.Text;
			dr["AccDate"]=txtAccDate.Text;
			dr["AccID"]=txtAccID.Text;
			dtFetchParameter.Rows.Add(dr);
			return FetchParameterData;
		}
		/// <summary>
		/// 操作成功函数：设置页面的时间戳属性
		/// </summary>
		private void DealOk(FetchParameterData FetchParameterData)
		{
			DataTable dtFetchParameterAdd=FetchParameterData.Tables["FetchParameter"];
			
			// Reads the stamp from the same data set that was passed to the save call and stores
			// it, so the next update sends it.
			string strTimeStamp=SYDAFENString.ToString(dtFetchParameterAdd.Rows[0]["TimeStamp"]);
			//存储取数参数的日期戳
			ParentPage.SetAssistantData("FetchParameterModule", "TimeStamp", strTimeStamp);
		}

		/// <summary>
		/// 判断是否存在取数参数编号
		/// </summary>
		private bool JudgeFetchParameExisted(string strFIRM_CODE)
		{
			// Despite its name, this returns true when no record uses the code. When one does, it
			// writes an alert script to the response and returns false.
			FetchParameterSystem FetchParameterSys=new FetchParameterSystem(GetSessionStringValue(ModuleBase.SESSION_ACCCONNSTR));
			FetchParameterData FetchParameterData=FetchParameterSys.GetFetchParameterByFirmCode(strFIRM_CODE);
			//如果该查询返回的状态行数大于o，就返回false
			if(FetchParameterData.Tables["FetchParameterID"].Rows.Count>0)
			{
				Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.GetAlertScript("FetchParameter.FetchParameterHasDefined"));
				return false;
			}
			return true;
		}
		#endregion

		#region 页面初始化
		/// <summary>
		/// InitializeComponent runs before base.OnInit, in the designer's usual order.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 不修改设计器构件生成的代码
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
