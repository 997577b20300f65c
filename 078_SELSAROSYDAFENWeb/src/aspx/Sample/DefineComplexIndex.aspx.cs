/*
 * Opens the complex-index definition screen for one sample. On the first request it checks the
 * SampleID query value, takes a sample lock keyed by the sample GUID, and loads that sample's
 * index data with the "complex" option. It then writes this data as one XML string into a hidden
 * field, and stores the sample ID and GUID through SetAssistantData. Postbacks skip all of this
 * work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// Summary description for DefineComplexIndex.
	/// </summary>
	public class DefineComplexIndex : PageBase
	{
        private ResourceManager rm = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Assigned only in the first-request branch of Page_Load, so it holds no value on
        /// postbacks.
        /// </summary>
        private string strConn;
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtSample;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIndexData;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{

			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
                strConn = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				string SampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
                string SampleGuid = SYDAFENString.ToString(Request.Params["SampleGUID"]);
				string strSampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
                string strFirmName = GetSessionStringValue(PageBase.SESSION_FIRMNAME);
				
				// An empty SampleID stops the page with a CommonException carrying the
				// Error.ParaIsNull resource text, before any lock or data access happens.
				if((SampleID == "") || SampleID.Equals(null))
				{
					CommonException sydafenEx = new CommonException();
                    sydafenEx.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw sydafenEx;
				}

                LockInfo lockInfo = new LockInfo();
                lockInfo.sessionID = Session.SessionID;
                lockInfo.userName = GetSessionStringValue(SESSION_USERNAME);
                lockInfo.currentTiem = System.DateTime.Now;
                try
                {
                    // The host name comes from a reverse DNS lookup of the client address; if that
                    // lookup throws, the host name reported by the request is used instead.
                    lockInfo.hostName = System.Net.Dns.GetHostByAddress(Request.UserHostAddress).HostName;
                }
                catch (Exception)
                {
                    lockInfo.hostName = Request.UserHostName;
                }
                //加异步锁
                lockInfo.funcCode="DefineComplexIndex";
                // The lock request names this function code and the sample GUID, together with the
                // session, user, time and host gathered above.
                lockInfo.funcData=SampleGuid;
                lockInfo.operate="正在定义此样表的复合指标";
                Lock.GetSampleLock(lockInfo);	//调用异步锁

				//创建基本数据
				IndexData data=new IndexData();

				//创建业务层对象
                IndexDefineSystem db = new IndexDefineSystem(strConn);

				//调用业务方法获取数据
                data = db.GetDefineIndexNeedDataBySampleID(int.Parse(SampleID), "complex");
				
				
				//填充显示数据
				this.txtFirm.Text=strFirmName;
				this.txtSample.Text=strSampleName;
				// The hidden field receives the whole index payload as XML, built from the
				// BasicIndex, ComplexIndex and SampleAlias tables; a null result from the facade
				// leaves it empty.
				txtIndexData.Value=this.GetComplexIndexDataXmlAttributeTypeString(data);
                this.SetAssistantData("SampleAttrib", "SampleID", SampleID);
                this.SetAssistantData("SampleAttrib", "SampleGUID", SampleGuid);
			}

		}

		#region Web Form 设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
            FunctionCode = "DefineIndex";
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
		}

		#endregion
		/// <summary>
		/// 将IndexData中的三个Table转换为带数据类型属性的Xml格式字符串
		/// </summary>
		/// <param name="data">要转换IndexData数据</param>  
		/// <returns>返回字符串</returns>
		private string GetComplexIndexDataXmlAttributeTypeString(IndexData data)
		{
			string strComplexIndexDataString;
			string strBasicIndexDataString;
			string strAliasDataString;
			string strReturnDataString;

			// A null IndexData yields an empty string, not an empty root element.
			if (null != data)
			{
                strBasicIndexDataString=SampleEditDataExpression.GetBasicIndexXmlStringAttributeTypeByTable(data.Tables["BasicIndex"]);
                strComplexIndexDataString = SampleEditDataExpression.GetComplexIndexXmlStringAttributeTypeByTable(data.Tables["ComplexIndex"]);
                strAliasDataString = SampleEditDataExpression.GetAliasXmlStringAttributeTypeByTable(data.Tables["SampleAlias"]);
				// The three fragments are joined in a fixed order (basic indexes, complex indexes,
				// then aliases) inside a single root element, and each helper receives its table
				// by name.
				strReturnDataString = "<root>"+strBasicIndexDataString+strComplexIndexDataString+strAliasDataString+"</root>";
			}
			else
                strReturnDataString = "";
			
			return strReturnDataString;
		}

		public DefineComplexIndex()
		{
		}

	}
}
