/*
 * A user control for choosing a reporting period of one of five kinds: year, half-year, quarter,
 * month or day. The hosting page sets SampleType to pick the kind and CurrentTime to a yyyy-MM-dd
 * date. Both are kept in ViewState and read back in Page_Load on postback. Setting CurrentTime
 * redraws the control through Refresh, so SampleType should be set first. InitCtrlStyles shows
 * only the inputs the kind needs, and InitCtrlContent fills them from CurrentTime or today.
 * ReturnPeriod checks the inputs and returns the period as a date string, or an empty string when
 * they fail.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace SELSARO.SYDAFEN.Web.modules.component
{
	/// <summary>
	///		PeriodCtrl 的摘要说明。
	/// </summary>
	public class PeriodCtrl : System.Web.UI.UserControl
	{
		/// <summary>
		/// Its default is Y (value 0) until SampleType sets it or ViewState restores it.
		/// </summary>
		protected type currentType;
		protected string currentTime;
		/// <summary>
		/// Prefix for the client-side name of the date box passed to TimeRefClick; UCSelfName
		/// replaces it.
		/// </summary>
		protected string MoudleName = "periodCtrl";
		protected string MoudleValue;
		protected bool enabled = false;
		#region 用户控件的属性

		protected System.Web.UI.WebControls.TextBox txtYear;
		protected System.Web.UI.WebControls.Label lblYear;
		protected System.Web.UI.WebControls.DropDownList drpHalfYear;
		protected System.Web.UI.WebControls.DropDownList drpQuarter;
		protected System.Web.UI.WebControls.DropDownList drpMonth;
		protected System.Web.UI.WebControls.TextBox txtDate;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDateRef;
		protected DataList DataList1;

		public string SampleType
		{
			set
			{
				currentType = GetType(value);
				ViewState["CurrentType"] = currentType;
			}
		}
		public string CurrentTime
		{
			get
			{
				return currentTime;
			}
			set
			{
				currentTime = value;
				ViewState["CurrentTime"] = currentTime;
				// Refresh runs at once, so the kind already in currentType decides which inputs
				// are shown and filled.
				Refresh();
			}
		}
		public string UCSelfName
		{
			set
			{
				MoudleName = value;
			}
		}
		public string SampleTypeName
		{
			get
			{
				return GetTypeName(currentType);
			}
		}
		public bool IsRightPeriod()
		{

			string strDate = txtDate.Text;
			string strYear = txtYear.Text;
			// Day periods need a non-empty date box within IsRightDate's range; every other kind
			// needs a non-empty year box that passes IsRightYear.
			if((currentType != type.D && strYear == "") || (currentType == type.D && strDate == ""))
				return false;
			if(currentType == type.D && IsRightDate(strDate) == false)
				return false;
			else if(currentType != type.D && IsRightYear() == false )
				return false;
			return true;
		}
        public bool Enabled
        {
            set
			{
				this.setCtrlEnabled(value);
                ViewState["Enabled"] = value;    
			}
        }
		private void setCtrlEnabled(bool enabled)
		{
			if (enabled)
			{
				txtYear.Enabled = true;
				lblYear.Enabled = true;
				drpHalfYear.Enabled = true;
				drpQuarter.Enabled = true;
				drpMonth.Enabled = true;
				txtDate.Enabled = true;
				btnDateRef.Disabled = false;
			}
			else
			{
				txtYear.Enabled = false;
				lblYear.Enabled = false;
				drpHalfYear.Enabled = false;
				drpQuarter.Enabled = false;
				drpMonth.Enabled = false;
				txtDate.Enabled = false;
				btnDateRef.Disabled = true;
			}
		}
		public string ReturnPeriod
		{
			get
			{
				MoudleValue = getData();
				return MoudleValue;
			}
		}

		#endregion
		
		#region 用户控件的方法

		public void Refresh()
		{
			InitCtrlStyles();
			InitCtrlContent();
		}

		private type GetType(string sampleClass)
		{
			int typeValue = -1;
			// Accepts either the letter code or the Chinese label, and the numbers follow the enum
			// order, Y=0 through D=4.
			if("Y".Equals(sampleClass) || "年报".Equals(sampleClass))
				typeValue = 0;
			else if("H".Equals(sampleClass) || "半年报".Equals(sampleClass))
				typeValue = 1;
			else if("S".Equals(sampleClass) || "季报".Equals(sampleClass))
				typeValue = 2;
			else if("M".Equals(sampleClass) || "月报".Equals(sampleClass))
				typeValue = 3;
			else if("D".Equals(sampleClass) || "日报".Equals(sampleClass))
				typeValue = 4;
			// An unmatched string leaves -1, which has no named member, so the switches below
			// match no case and getData returns an empty string.
			return (type)typeValue;
		}

		public enum type
		{
			Y, H, S, M, D
		}

		private string getData()
		{
			if(IsRightPeriod() == false)
				return "";
			switch(currentType)
			{
				case type.Y:
					MoudleValue = txtYear.Text + "-01-01";
					break;
				case type.H:
					// The selected values of the half-year, quarter and month lists become the
					// month part; e.g. year 2023 and value 07 give 2023-07-01.
					MoudleValue = txtYear.Text + "-" + drpHalfYear.SelectedValue + "-01";
					break;
				case type.S:
					MoudleValue = txtYear.Text + "-" + drpQuarter.SelectedValue + "-01";
					break;
				case type.M:
					MoudleValue = txtYear.Text + "-" + drpMonth.SelectedValue + "-01";
					break;
				case type.D:
					MoudleValue = txtDate.Text;
					break;
				default:
					MoudleValue = "";
					break;
			}
			return MoudleValue;
		}
		public bool IsRightYear()
		{
			string strYear = "";
			// Checks the year box first. If it is empty, the date box is checked instead. If both
			// are empty, the year comes from currentTime, which must split into three parts on
			// '-'.
			if(txtYear.Text != null && "".Equals(txtYear.Text) == false)
				strYear = txtYear.Text;
			else if(txtDate.Text != null && "".Equals(txtDate.Text) == false)
			{
				return IsRightDate(txtDate.Text);
			}
			else
			{
				string[] time = currentTime.Split('-');
				if(time.Length != 3)
					return false;
				strYear = time[0];
			}
			// Accepts four-digit years from 1900 to 2049: 1999 and 2049 match, while 1899 and 2050
			// do not.
			Regex reg = new Regex(@"^(19[0-9]{2}|20[0-4]{1}[0-9]{1})$");
			if(reg.IsMatch(strYear))
				return true;
			return false;
		}
		private bool IsRightDate(string strDate)
		{
			// Both bounds are inclusive, so 2050-01-01 passes and 2050-01-02 fails; text that
			// DateTime.Parse cannot read throws rather than returning false.
			DateTime inputDate = DateTime.Parse(strDate);
			DateTime minDate = DateTime.Parse("1900-01-01");
			DateTime maxDate = DateTime.Parse("2050-01-01");
			if(inputDate < minDate || inputDate > maxDate)
				return false;
			return true;
		}
		#endregion

		#region 页面事件方法
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Added only on the first load, so UCSelfName must be set before then for its name
				// to reach the script.
				btnDateRef.Attributes.Add("onclick", "TimeRefClick(" + MoudleName + "_txtDate)");
				// Returning false from keydown blocks typing in the date box, leaving the picker
				// button to fill it.
				txtDate.Attributes.Add("onkeydown","javascript:return false;");
				InitCtrlStyles();
				InitCtrlContent();
			}
			else
			{
				// On postback the fields start from their defaults, so kind, time and the enabled
				// flag are read back from ViewState.
				if(ViewState["CurrentType"] != null)
					currentType = (type)ViewState["CurrentType"];
				if(ViewState["CurrentTime"] != null)
					currentTime = (string)ViewState["CurrentTime"];
                if(ViewState["Enabled"]  !=null)
					enabled = (bool)ViewState["Enabled"];
			}
		}

		//初始化控件的样式
		private void InitCtrlStyles()
		{
			switch(currentType)
			{
				case type.Y:
					txtYear.Visible = true;
					lblYear.Visible = true;
					drpHalfYear.Visible = false;
					drpQuarter.Visible = false;
					drpMonth.Visible = false;
					txtDate.Visible = false;
					btnDateRef.Visible = false;
					break;
				case type.H:
					txtYear.Visible = true;
					lblYear.Visible = true;
					drpHalfYear.Visible = true;
					drpQuarter.Visible = false;
					drpMonth.Visible = false;
					txtDate.Visible = false;
					btnDateRef.Visible = false;
					break;
				case type.S:
					txtYear.Visible = true;
					lblYear.Visible = true;
					drpHalfYear.Visible = false;
					drpQuarter.Visible = true;
					drpMonth.Visible = false;
					txtDate.Visible = false;
					btnDateRef.Visible = false;
					break;
				case type.M:
					txtYear.Visible = true;
					lblYear.Visible = true;
					drpHalfYear.Visible = false;
					drpQuarter.Visible = false;
					drpMonth.Visible = true;
					txtDate.Visible = false;
					btnDateRef.Visible = false;
					break;
				case type.D:
					txtYear.Visible = false;
					lblYear.Visible = false;
					drpHalfYear.Visible = false;
					drpQuarter.Visible = false;
					drpMonth.Visible = false;
					txtDate.Visible = true;
					btnDateRef.Visible = true;
					break;
			}
		}
		//初始化控件的内容
		private void InitCtrlContent()
		{
			string[] time;
			// An empty CurrentTime falls back to today; otherwise the text is split on '-' and
			// time[1] must parse as a month number.
			if(currentTime == null || currentTime.Equals(""))
				time = GetSystemTimeArray();
			else
				time = currentTime.Split(Convert.ToChar("-"));
			switch(currentType)
			{
				case type.Y:
					txtYear.Text = time[0];
					break;
				case type.H:
					txtYear.Text = time[0];
					// Months 1-6 select the first half and 7-12 the second; e.g. 08 selects index
					// 1.
					if(Convert.ToInt32(time[1]) < 7)
						drpHalfYear.SelectedIndex = 0;
					else
						drpHalfYear.SelectedIndex = 1;
					break;
				case type.S:
					txtYear.Text = time[0];
					// Maps the month to quarter index 0-3: 1-3 give 0, 4-6 give 1, 7-9 give 2 and
					// 10-12 give 3; e.g. 08 gives 2.
					if(Convert.ToInt32(time[1]) > 9)
						drpQuarter.SelectedIndex = 3;
					else
						if(Convert.ToInt32(time[1]) > 6)
						drpQuarter.SelectedIndex = 2;
					else
						if(Convert.ToInt32(time[1]) > 3)
						drpQuarter.SelectedIndex = 1;
					else
						drpQuarter.SelectedIndex = 0;
					break;
				case type.M:
					txtYear.Text = time[0];
					// Month items are indexed from zero, so month 08 selects index 7.
					drpMonth.SelectedIndex = Convert.ToInt32(time[1]) -1;
					break;
				case type.D:
					txtDate.Text = time[0] + "-" + time[1] + "-" + time[2];
					break;
			}
		}
		//获取当前系统日期
		private string[] GetSystemTimeArray()
		{
			// Month and day are zero-padded to two digits, e.g. month 3 becomes 03, matching the
			// layout of a split CurrentTime.
			string[] timeArray= new string[3];
			timeArray[0] = Convert.ToString(DateTime.Now.Year);
			timeArray[1] = (DateTime.Now.Month > 9)? Convert.ToString(DateTime.Now.Month) : "0" +  DateTime.Now.Month;
			timeArray[2] = (DateTime.Now.Day > 9) ? Convert.ToString(DateTime.Now.Day) : "0" + DateTime.Now.Day;
			return timeArray;
		}
		
		/// <summary>
		/// Returns the Chinese label for the current kind, the same labels GetType accepts, or an
		/// empty string for an unmatched kind.
		/// </summary>
		private string GetTypeName(type sampleType)
		{
			string typeName = "";
			switch(currentType)
			{
				case type.Y:
					typeName = "年报";
					break;
				case type.H:
					typeName = "半年报";
					break;
				case type.S:
					typeName = "季报";
					break;
				case type.M:
					typeName = "月报";
					break;
				case type.D:
					typeName = "日报";
					break;
			}
			return typeName;
		}
		#endregion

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
