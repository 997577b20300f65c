/*
 * Prepares the page that defines a sample's basic indexes for the client-side cell component. On
 * the first request it requires a SampleID, registers a lock on the sample under this function
 * code, and loads the "basic" index data for that ID. It turns the BasicIndex and SampleAlias
 * tables into one XML string and puts it in a hidden field, beside the firm and sample names. It
 * also stores the sample ID and GUID as assistant data. Postbacks skip all of this.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// DefineBasicIndex 的摘要说明。
	/// </summary>
	public class DefineBasicIndex : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtFirm;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtSample;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtIndexData;

		/// <summary>
		/// Set only on the first request; on a postback it stays null.
		/// </summary>
		private string strConn = null;
		ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{	
				strConn = GetSessionStringValue(SESSION_ACCCONNSTR);

				// 接收参数
				string sampleID = SYDAFENString.ToString(Request.Params["SampleID"]);
				string sampleGUID = SYDAFENString.ToString(Request.Params["SampleGUID"]);
				string sampleName = SYDAFENString.ToString(Request.Params["SampleName"]);
				string unitName = this.GetSessionStringValue(SESSION_FIRMNAME);

				// An empty SampleID stops the page with a CommonException whose cause text comes
				// from the Error.ParaIsNull resource.
				if (sampleID == "" || sampleID.Equals(null))
				{
					CommonException CE = new CommonException();
					CE.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw(CE);
				}		
                
				// 设置Lock对象，防止同时操作同一张报表
				LockInfo lockInfo = new LockInfo();
				lockInfo.sessionID = Session.SessionID;
				lockInfo.userName = this.GetSessionStringValue(SESSION_USERNAME);
				lockInfo.currentTiem = System.DateTime.Now;
				try
				{
					// Tries a reverse DNS lookup of the client address. If the lookup throws for
					// any reason, the host name the request reports is used instead.
					lockInfo.hostName = System.Net.Dns.GetHostByAddress(Request.UserHostAddress).HostName;
				}
				catch
				{
					lockInfo.hostName = Request.UserHostName;
				}
				lockInfo.funcCode = "DefineBasicIndex";
				// The lock is keyed by the sample GUID, not by the numeric SampleID.
				lockInfo.funcData = sampleGUID;
				lockInfo.operate = "正在定义此样表的基础指标";

				// Taken before any index data is read.
				Lock.GetSampleLock(lockInfo);

				// 取定义基础指标需要的数据
				IndexData data = new IndexData();
                IndexDefineSystem ids = new IndexDefineSystem(strConn);
                // int.Parse throws for a non-numeric SampleID; the "basic" argument picks the kind
                // of index data to load.
                data = ids.GetDefineIndexNeedDataBySampleID(int.Parse(sampleID), "basic");

                this.txtFirm.Text = unitName;
                this.txtSample.Text = sampleName;
				// The hidden field carries the XML to the client, where the cell component reads
				// it.
				this.txtIndexData.Value = this.GetBasicIndexDataXmlAttributeTypeString(data);

				this.SetAssistantData("SampleAttrib", "SampleID", sampleID);
				this.SetAssistantData("SampleAttrib", "SampleGUID", sampleGUID);
				
			}
		}

        #region 公共处理过程

		/// <summary>
		/// 将数据（项、别名）构造成CELL050L组件需要的数据格式
		/// </summary>
		/// <param name="data">指标数据（项、别名）</param>
		/// <returns>XML格式数据</returns>
		private string GetBasicIndexDataXmlAttributeTypeString(IndexData data)
		{
			string strIndexInfo = "";

            // A null data set gives an empty string. Otherwise both fragments are wrapped in one
            // element; for example, fragments A and B give "<root>AB</root>".
            if (!Object.ReferenceEquals(null, data))
            {
                string strBasicIndexInfo = SELSARO.SYDAFEN.Common.Util.SampleEditDataExpression.GetBasicIndexXmlStringAttributeTypeByTable(data.Tables["BasicIndex"]);
                string strAlias = SELSARO.SYDAFEN.Common.Util.SampleEditDataExpression.GetAliasXmlStringAttributeTypeByTable(data.Tables["SampleAlias"]);
                strIndexInfo = "<root>" + strBasicIndexInfo + strAlias + "</root>";
            }
            else
                strIndexInfo = "";
            return strIndexInfo;
		}
		#endregion

		#region Web 窗体设计器生成的代码

		/// <summary>
        /// 初始化
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
            // Set before base.OnInit, so the value is already in place while the base class
            // initializes.
            this.FunctionCode = "DefineIndex";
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
	}
}
