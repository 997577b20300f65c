/*
 * Runs a dialog that collects filters for training records and returns them to its opener as a SQL
 * WHERE fragment. Page_Load binds lookup references to the activity and result boxes and date
 * pickers to the two date boxes. It also makes the button's click depend on a client-side
 * validate() call. On click, GetQueryStr turns the non-empty boxes into conditions, and ExecScript
 * writes a script that sets window.returnValue to the escaped fragment and closes the window.
 */
namespace UFIDA.U8.HR.ESS.Web.ESS
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using UFIDA.U8.HR.WEB.Common;
    using UFIDA.U8.HR.Framework;

	/// <summary>
	///		ARQuery 的摘要说明。
	/// </summary>
	public class ARQuery : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx txt_activity;
		protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx txt_result;
		protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx txt_begin;
		protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx txt_end;
		protected System.Web.UI.WebControls.Button Button1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			SetRef();
			// A false result from the client validate() function cancels the click before it posts
			// back.
			this.Button1.Attributes.Add("onclick", "return validate();");

		}

		private void SetRef()
		{

			ReferLoader.Load(txt_activity, "hr_tr_activity", "vtraincode", "vtrainname");
			ReferLoader.Load(txt_result, "hr_ct027", "ccodeid", "vdescription");
			ReferLoader.LoadDate(txt_begin);
            ReferLoader.LoadDate(txt_end);
		}

		private string GetQueryStr()
		{
			string activity = this.txt_activity.Text.Trim();
			string result = this.txt_result.Text.Trim();
			string begin = this.txt_begin.Text.Trim();
			string end = this.txt_end.Text.Trim();

			// Each non-empty filter puts "condition AND " in front of the string so far. The
			// conditions therefore come out in reverse order of the checks below (end date, begin
			// date, result, activity), and one trailing " AND " is left over whenever any filter
			// is set.
			string queryStr = "";
			//培训活动
			if (activity != "")
			{
				// The activity text is wrapped in % wildcards and may match either the training
				// code or the training name.
				queryStr = "fk_PK_hr_tr_activity IN (SELECT PK_hr_tr_activity FROM hr_tr_activity WHERE vtraincode LIKE " + DataChecker.QuotedStr("%"+activity+"%") + " OR vtrainname LIKE " + DataChecker.QuotedStr("%"+activity+"%") + ")" + " AND " + queryStr;
			}
			if (result != "")
			{
				// The result text must equal a code or a description in hr_ct027 exactly, because
				// no wildcards are added.
				queryStr = "rtra_result IN (SELECT ccodeid FROM hr_ct027 WHERE ccodeid = " + DataChecker.QuotedStr(result) + " OR vdescription = " + DataChecker.QuotedStr(result) + ")" + " AND " + queryStr;
			}
			
			if (begin != "")
			{
				queryStr = "convert(datetime, dbegindate) >= " + DataChecker.QuotedStr(begin) + " AND " + queryStr;
			}

			if (end != "")
			{
				queryStr = "convert(datetime, dbegindate) <= " + DataChecker.QuotedStr(end) + " AND " + queryStr;
			}

		
			// Strips the leftover " AND ". For example, with only result set the string
			// "rtra_result IN (...) AND " becomes "rtra_result IN (...)". With no filter set the
			// method returns an empty string.
			if (queryStr.EndsWith(" AND "))
				queryStr = queryStr.Substring(0, queryStr.Length - 5);
			
			return queryStr.Trim();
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

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			ExecScript();
		}

		private void ExecScript()
		{
			Response.Write ("<script>");

			Response.Write("window.returnValue = \"" + JsEncode(GetQueryStr()) + "\";");
			Response.Write("window.close();");

			Response.Write ("</script>");
		}

		private static string JsEncode(string value)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
			foreach (char c in value)
			{
				if (char.IsLetterOrDigit(c) || c == ' ')
				{
					sb.Append(c);
				}
				else
				{
					sb.Append("\\u").Append(((int)c).ToString("x4"));
				}
			}
			return sb.ToString();
		}
	}
}
