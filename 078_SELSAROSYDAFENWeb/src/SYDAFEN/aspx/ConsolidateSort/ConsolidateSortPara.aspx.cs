/*
 * Fills two drop-down lists on the first, non-post-back load: one with samples that can be
 * consolidated and one with firm trees for the session firm. Each list preselects the ID passed as
 * SampleID or FirmSortID in the request, or else its first item. The chosen value is stored with
 * SetAssistantData under the ConsolidateSortParaFirst group. Both binders create their business
 * object from the session connection string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.SYDAFEN.aspx.ConsolidateSort
{
    /// <summary>
    /// ConsolidateSortPara 的摘要说明。
    /// </summary>
    public class ConsolidateSortPara : SELSARO.SYDAFEN.Web.common.PageBase
    {

        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label3;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.HtmlControls.HtmlForm WorkParaFirst;
        protected System.Web.UI.WebControls.DropDownList DropSampleName;
        protected System.Web.UI.WebControls.DropDownList DropFirmSortName;



        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!IsPostBack)
            {
                //将取到的样表编号和公司树编号预处理后，再给样表绑定和公司树绑定方法
                string sampleID = SYDAFENString.ToString(Request["SampleID"]);
                string firmSortID = SYDAFENString.ToString(Request["FirmSortID"]);
                string userCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_USERCODE));
                string firmCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));

                // The binders run only here, so a post-back neither re-queries nor rebuilds the
                // lists.
                BindSampleNameList(sampleID, userCode, firmCode);
                BindFirmSortList(firmSortID, userCode, firmCode);
            }
        }
        /*--------------------------------------------------------------------
        功    能: 绑定样表编号
        输入参数: strDefaultSampleID ,strUserCode ,strFirmCode
        --------------------------------------------------------------------*/
        private void BindSampleNameList(string strDefaultSampleID, string strUserCode, string strFirmCode)
        {
            SampleAttribSystem mySystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // The sample query takes no user or firm argument, and its rows come back in the
            // SampleAttrib table with SampleAttribID and SName columns.
            SampleAttribData myData = mySystem.GetAllCanConsolidationSample();
            DataTable myDT = myData.Tables["SampleAttrib"];


            int count = myDT.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                string id = SYDAFENString.ToString(myDT.Rows[i]["SampleAttribID"]);

                string name = SYDAFENString.ToString(myDT.Rows[i]["SName"]);

                // SName becomes the visible text, and SampleAttribID becomes the item value that
                // the matching and storing below use.
                ListItem li = new ListItem(name, id);
                DropSampleName.Items.Add(li);

                //设置默认值，是一传值的时候
                if (id.Equals(strDefaultSampleID))
                {
                    li.Selected = true;
                }
            }

            if (DropSampleName.Items.Count > 0)
            {
                // A default ID may be passed yet match no row. Then nothing is marked selected and
                // the forced index 0 is skipped, but a DropDownList still reports its first item
                // as selected, so SelectedItem is not null here. Example: with rows 5 and 7 and
                // SampleID=9, the value 5 is stored.
                if (SYDAFENString.IsNull(strDefaultSampleID))
                {
                    DropSampleName.SelectedIndex = 0;
                }

                string selectSampleID = DropSampleName.SelectedItem.Value;
                // Nothing is stored when the query returns no rows, because this call sits inside
                // the item-count check.
                SetAssistantData("ConsolidateSortParaFirst", "SelectSampleID", selectSampleID);
            }

        }
        /*--------------------------------------------------------------------
        功    能: 绑定公司树编号
        输入参数: strDefaultFirmSortID , strUserCode , strFirmCode
        --------------------------------------------------------------------*/
        private void BindFirmSortList(string strDefaultFirmSortID, string strUserCode, string strFirmCode)
        {
            FirmSortSystem mySys = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // Firm trees are filtered by the session firm code, and rows come back in the FirmSort
            // table with SortID as the value and SortName as the text.
            FirmSortData myFirmSortData = mySys.GetApplyedRootsFirmExistAndHasChild(strFirmCode);
            DataRow myRow;

            int count = myFirmSortData.Tables["FirmSort"].Rows.Count;
            for (int i = 0; i < count; i++)
            {
                myRow = myFirmSortData.Tables["FirmSort"].Rows[i];
                ListItem myListItem = new ListItem();
                myListItem.Value = SYDAFENString.ToString(myRow["SortID"]);
                myListItem.Text = SYDAFENString.ToString(myRow["SortName"]);
                DropFirmSortName.Items.Add(myListItem);

                //设置默认值，是一传值的时候
                if (myListItem.Value.Equals(strDefaultFirmSortID))
                {
                    // Matching is an exact, case-sensitive string comparison of SortID against the
                    // FirmSortID request value.
                    myListItem.Selected = true;
                }
            }
            if (DropFirmSortName.Items.Count > 0)
            {
                if (SYDAFENString.IsNull(strDefaultFirmSortID))
                {
                    DropFirmSortName.SelectedIndex = 0;
                }
                // Despite its name, this variable holds the selected firm tree ID.
                string selectSampleID = DropFirmSortName.SelectedItem.Value;
                // This writes the firm tree ID under its own "SelectFirmSortID" key, so the sample
                // ID stored earlier by BindSampleNameList is kept.
                SetAssistantData("ConsolidateSortParaFirst", "SelectFirmSortID", selectSampleID);
            }
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent runs before base.OnInit, in the usual designer-generated order.
        /// </summary>
        protected override void OnInit(EventArgs e)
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

        }
        #endregion
    }
}
