/*
 * Holds two pages. On its first request SampleCell requires a SampleAttribID query value, records
 * a lock entry for editing the sample identified by SampleGUID, and saves the sample ID, GUID and
 * type in the SampleAttrib assistant-data group. IndexDefineSampleList binds the samples the firm
 * in session can use, and each row has image buttons whose client script opens the basic-index or
 * complex-index definition page in a new window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
    /// <summary>
    /// 表样实体网页类
    /// </summary>
    public class SampleCell : SELSARO.SYDAFEN.Web.common.PageBase
    {
        private System.Resources.ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected System.Web.UI.HtmlControls.HtmlForm CellForm;
        
        /// <summary>
        /// 页面加载，设置样表信息到隐含域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if(!IsPostBack)
            {
                //设置样表ID、类型到隐含域
                string sampleID = SYDAFENString.ToString(Request.Params["SampleAttribID"]);
                string sampleType = SYDAFENString.ToString(Request.Params["SampleType"]);
                string _sampleGuid=SYDAFENString.ToString(Request.Params["SampleGUID"]);
        
                //如果有参数为空，则抛出异常
                if(sampleID.Equals("")||sampleID.Equals(null))
                {
                    // An empty SampleAttribID stops the page with a CommonException whose cause
                    // text comes from the Error.ParaIsNull resource.
                    CommonException cex = new CommonException();
                    cex.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw cex;
                }

                #region 添加对已经生效的样表修改进行锁
                // The lock entry records the session, user name, current time, client host,
                // function code EditSample and the sample GUID as the locked data, and is passed
                // to Lock.GetSampleLock.
                LockInfo tLock = new LockInfo();
                tLock.sessionID = Session.SessionID;
                tLock.userName = GetSessionStringValue(SESSION_USERNAME);
                tLock.currentTiem = System.DateTime.Now;
                try
                {
                    // Reverse DNS lookup of the client address. If it throws, the host name
                    // reported by the request is used instead.
                    tLock.hostName = Dns.GetHostByAddress(Request.UserHostAddress).HostName;
                }
                catch (Exception)
                {
                    tLock.hostName = Request.UserHostName;
                }

                tLock.funcCode = "EditSample";
                tLock.funcData = _sampleGuid;
                tLock.operate = "正在修改该样表";
                Lock.GetSampleLock(tLock);

                #endregion

                //设置样表ID、样表类型到隐含域
                SetAssistantData("SampleAttrib", "SampleID", sampleID);

                // The GUID and type are stored next to the ID so that later requests can read all
                // three from the SampleAttrib group.
                SetAssistantData("SampleAttrib", "SampleGUID", _sampleGuid);

                SetAssistantData("SampleAttrib", "SampleAttribType", sampleType);
            }
        }

        override protected void OnInit(EventArgs e)
        {
            // FunctionCode is set before base.OnInit runs.
            FunctionCode = "SampleAttribList";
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
            this.ID = "PageBase";
        }
    }
    /// <summary>
    /// Lists the samples usable by the firm in session, with buttons that open the basic and
    /// complex index definition pages for each sample.
    /// </summary>
    public class IndexDefineSampleList:SELSARO.SYDAFEN.Web.common.PageBase
    {
        private System.Resources.ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        private SELSARO.SYDAFEN.Common.Data.SampleAttribData sampleAttribData;//样表数据
        /// <summary>
        /// Connection string read from session; Page_Load sets it only on the first request.
        /// </summary>
        private string strConn;
        
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.Label Label2;
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi IndexDefineSampleTable;

      
    
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if(!IsPostBack)
            {
                //取出法人
                string _firmid=GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_FIRMCODE);
                //初始化父类连接字符串
                strConn=GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR);
                // Samples are fetched by the firm code held in session and bound through the
                // SampleAttrib table.
                SELSARO.SYDAFEN.BusinessFacade.SampleAttribSystem ss=new SELSARO.SYDAFEN.BusinessFacade.SampleAttribSystem(strConn);

                //取出ds
                sampleAttribData=ss.GetCanUsedSampleByFirmID(_firmid);
                //载入列表信息
                IndexDefineSampleTable.DataSource=sampleAttribData;
                IndexDefineSampleTable.DataMember="SampleAttrib";
                IndexDefineSampleTable.DataBind();
            }
        }
    
        //初始化table  
        private void InitializeTable()
        {
            
            //样ID字段（隐藏）
            System.Web.UI.WebControls.TemplateColumn col=IndexDefineSampleTable.AddDataColumn("");
            // Hidden column bound to SampleAttribID. The last statement also names it as the
            // identity column.
            col.Visible=false;
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption="SampleAttribID";

            //定义按钮
            col=IndexDefineSampleTable.AddImageButtonColumn(  @"../../../image/sydafen/table/define.gif",resMgr.GetString("Content.DefineBasicIndex"),"IndexDefine");
            ((SELSARO.SYDAFEN.Web.modules.component.ImageButtonColumnTemplate)col.ItemTemplate).EventName="OnClick";
            ((SELSARO.SYDAFEN.Web.modules.component.ImageButtonColumnTemplate)col.ItemTemplate).ScriptBlock=
                //定义基本指标弹出页面
                "javascript:window.open('DefineBasicIndex.aspx?SampleID=%SampleAttribID%&SampleName=%SName%&SampleGUID=%SampleGuid%','BaseIndexDefine','location=no,menubar=no,toolbar=no,resizable=yes');return false;";

            //设计按钮
            col=IndexDefineSampleTable.AddImageButtonColumn( @"../../../image/sydafen/table/setting.gif",resMgr.GetString("Content.DefineComplexIndex"),"IndexDefine");
            ((SELSARO.SYDAFEN.Web.modules.component.ImageButtonColumnTemplate)col.ItemTemplate).EventName="OnClick";
            ((SELSARO.SYDAFEN.Web.modules.component.ImageButtonColumnTemplate)col.ItemTemplate).ScriptBlock=
                //定义复合指标弹出页面
                "javascript:window.open('../../aspx/Sample/DefineComplexIndex.aspx?SampleID=%SampleAttribID%&SampleName=%SName%&SampleGUID=%SampleGuid%','ComplexIndexDefine','location=no,menubar=no,toolbar=no,resizable=yes');return false;";

            //样表名字段  
            col=IndexDefineSampleTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderName"));
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption="SName";
            
            //样表类型字段
            string[] arr=new string[12]{"O",resMgr.GetString("Content.SampleTypeOnce"),"Y",resMgr.GetString("Content.SampleTypeYear"),"H",resMgr.GetString("Content.SampleTypeHalfYear"),"S",resMgr.GetString("Content.SampleTypeSeason"),"M",resMgr.GetString("Content.SampleTypeMonth"),"D",resMgr.GetString("Content.SampleTypeDay")};
            
            // arr holds code/label pairs: O, Y, H, S, M and D each map to a localized sample-type
            // name.
            col=IndexDefineSampleTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderType"),arr);
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption="SType";
            
            //创建时间字段
            col=IndexDefineSampleTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate"));
            ((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)col.ItemTemplate).BindColumnCaption="CreateTime";
            

            //绑定样表ID列
            IndexDefineSampleTable.IdentityColumnCaption="SampleAttribID"; 
        }
    
        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            FunctionCode="DefineIndex";//功能树(或者主菜单)代码
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeTable runs on every request, before base.OnInit, so the dynamic columns
            // also exist on postbacks.
            InitializeTable();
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
