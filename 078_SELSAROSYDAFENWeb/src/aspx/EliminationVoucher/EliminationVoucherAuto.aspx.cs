/*
 * On first load, reads the signed-in user's consolidation work parameters and checks that exactly
 * one row exists. It then checks that the row names a report sample and that the sample's owning
 * firm is set. It shows the sort name and stores the parameters as assistant data under the
 * EliminationVoucher key. Each failed check throws a CommonException whose ErrorCause is a
 * localized resource message, so the page stops before any value is stored.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using System.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
    /// <summary>
    /// EliminationVoucherAuto 的摘要说明。
    /// </summary>
    public class EliminationVoucherAuto : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm CellForm;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox txtUser;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtFirm;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.TextBox txtSortName;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtPeriod;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.TextBox txtCreateDate;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox txtVoucherSort;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox txtVoucherCode;

        #region +++进行控件创建时的初始化和数据绑定
        //ResourceManager 用于访问资源文件
        private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        /// <summary>
        /// 页面加载时初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // Both start as new empty objects; workParassData is replaced by the query result
                // below.
                ConsolidateWorkParaData workParassData = new ConsolidateWorkParaData();
                EliminationVoucherData eliminationvoucherdata = new EliminationVoucherData();
                string SortName;
                //获取session变量
                string myUserCode = this.GetSessionStringValue(PageBase.SESSION_USERCODE);
                string FatherFirmCode, FatherFirmName;
                string ConnStr = this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
                
                // Looks up the work parameters by the session user code, using a new
                // ConsolidateWorkParaSystem on the session connection.
                workParassData = new ConsolidateWorkParaSystem(ConnStr).GetConsolidateWorkParaByUserCode(myUserCode);
                //如果没有设置当前的合并工作参数,则提示用户先设置工作参数
                int wrowsnum = workParassData.Tables["ConsolidateWorkPara"].Rows.Count;
                //如果工作参数不唯一
                
                if (wrowsnum != 1)
                {
                    // Thrown for zero rows and for more than one, so two rows for the same user
                    // also stop the page.
                    CommonException comException = new CommonException();
                    comException.ErrorCause = rm.GetString("Info.UserEliminationWorkParaIsNull");
                    throw comException;
                }
                
              
                
                //取得工作参数
                DataRow dr = workParassData.Tables["ConsolidateWorkPara"].Rows[0];
               // 工作参数中的合并报表模板ID
                string SampleID = SYDAFENString.ToString(dr["SampleID"]);

               // 工作参数中的实例ID
                string InstanceID = SYDAFENString.ToString(dr["InstanceID"]);
                // 工作参数中的合并期间
                string During = SYDAFENString.ToString(dr["During"]);
                // 工作参数中的合并期间页次
                string DuringInPage = SYDAFENString.ToString(dr["DuringInPage"]);
                // 工作参数中的合并报表模板名称
                SortName = SYDAFENString.ToString(dr["SortName"]);
                // FatherFirmCode is stored later under the key FirmCode.
                FatherFirmCode = SYDAFENString.ToString(dr["FatherFirmCode"]);
                FatherFirmName = SYDAFENString.ToString(dr["FatherFirmName"]);

                


                //合并报表模板ID为空则，提示

                if ((SampleID == "") || (SampleID.Equals(null)))
                {
                    // An empty SampleID throws here, before the sample lookup that needs it as an
                    // integer.
                    CommonException comException = new CommonException();
                    comException.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw comException;
                }
                //根据合并报表模板ID，查询出工作表的单位
                SampleAttribData sampledata = new SampleAttribSystem(ConnStr).GetSampleAttribByID(SYDAFENString.ToInt(SampleID));
                // Reads the first SampleAttrib row; if the lookup returns no row, Rows[0] throws
                // before the empty check below.
                string SampleBelongFirmCode = sampledata.Tables["SampleAttrib"].Rows[0]["FirmCode"].ToString();
                    
                //如果工作表的单位为空，提示

                if ((SampleBelongFirmCode == "") || (SampleBelongFirmCode.Equals(null)))
                {
                    CommonException comException = new CommonException();
                    comException.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw comException;
                }

                // Only the sort name is written to the page; the other values go to assistant
                // data.
                txtSortName.Text = SortName;
                // Two keys differ from their column names: FirmCode holds FatherFirmCode and
                // DuringPage holds DuringInPage.
                this.SetAssistantData("EliminationVoucher", "SampleID", SampleID);
                this.SetAssistantData("EliminationVoucher", "FirmCode", FatherFirmCode);
                this.SetAssistantData("EliminationVoucher", "UserCode", myUserCode);
                this.SetAssistantData("EliminationVoucher", "InstanceID", InstanceID);
                this.SetAssistantData("EliminationVoucher", "During", During);
                this.SetAssistantData("EliminationVoucher", "DuringPage", DuringInPage);
                this.SetAssistantData("EliminationVoucher", "SampleBelongFirmCode", SampleBelongFirmCode);
            }
        }

        #endregion

        /// <summary>
        /// 初始化基本属性
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            FunctionCode = "EliminationVoucherWorkPara";
            // FunctionCode is set before base.OnInit, so the base page has it during
            // initialization.
            InitializeComponent();
            base.OnInit(e);

        }
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.ID = "PageBase";
        }
    }
}
