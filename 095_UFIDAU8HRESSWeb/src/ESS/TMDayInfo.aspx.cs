/*
 * Drives a page where the user picks either an attendance period from a drop-down list or a date
 * range from two date choosers. Initialize runs on every request, postbacks included. It resets
 * both choosers to today and wires the two radio buttons to show one input and hide the other in
 * the browser. On the first request only, the periods from TmInfo.GetTMPeriod are bound to the
 * list and the item matching the month of the session date is preselected. The remaining event
 * handlers are empty.
 */
using System.Data;

namespace UFIDA.U8.HR.ESS.Web.ESS
{
    using System;
    using UFIDA.U8.HR.Biz.SS;
    using UFIDA.U8.HR.Framework.Biz;
    using UFIDA.U8.HR.WEB.Common;

	/// <summary>
	///		TMDayInfo 的摘要说明。
	/// </summary>
	public class TMDayInfo : BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.RadioButton Radiobutton1;
		protected System.Web.UI.WebControls.RadioButton Radiobutton2;
		protected System.Web.UI.WebControls.DropDownList Dropdownlist1;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected Infragistics.WebUI.WebSchedule.WebDateChooser Webdatechooser1;
		protected Infragistics.WebUI.WebSchedule.WebDateChooser Webdatechooser2;

        /// <summary>
        /// 页面初始化
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Initialize();

				if (!IsPostBack)
				{
                    TmInfo anCls = new TmInfo {UserSession = UserSession};
				    DataTable periodTable = anCls.GetTMPeriod();
					if (periodTable.Rows.Count > 0)
					{
						Dropdownlist1.DataSource = periodTable;
						// Only the text field is set, so each item's value is the same
						// first-column text that the month match below compares against.
						Dropdownlist1.DataTextField = periodTable.Columns[0].ToString();
						Dropdownlist1.DataBind();

                        for (int i = 0; i < Dropdownlist1.Items.Count; i++)
                        {
                            // The comparison uses the month number without padding: for month 3 an
                            // item "3" matches but "03" would not. If nothing matches, the list
                            // keeps its default first item.
                            if (Dropdownlist1.Items[i].Value.Trim() == Convert.ToDateTime(UserSession.Date).Month.ToString())
                            {
                                Dropdownlist1.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }

        }

        /// <summary>
        /// 初始化值
        /// </summary>
        private void Initialize()
        {
            Webdatechooser1.Value = DateTime.Today;
            Webdatechooser2.Value = DateTime.Today;

            // The radio buttons switch visibility purely in the browser, addressing the list and
            // the table through their ClientID values, with no postback.
            string pDisplay = string.Format("{0}.style.display=''; {1}.style.display='none'",
                                             Dropdownlist1.ClientID, Table1.ClientID);
            string wDisplay = string.Format("{0}.style.display='none'; {1}.style.display=''",
                                             Dropdownlist1.ClientID, Table1.ClientID);

            Radiobutton1.Attributes.Add("onclick", pDisplay);
            Radiobutton2.Attributes.Add("onclick", wDisplay);
        }

		protected void Radiobutton1_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		private void Button1_Click(object sender, System.EventArgs e)
		{

		}

		private void Radiobutton2_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
