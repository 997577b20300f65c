// Stand-in for the Infragistics WebDateChooser web control: a date field (yyyy-MM-dd) whose value comes back with the
// post; a text that is no date leaves the value as it was.
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebSchedule
{
	public partial class WebDateChooser : WebControl, IPostBackDataHandler
	{
		public object Value
		{
			get { return ViewState["Value"]; }
			set { ViewState["Value"] = value; }
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			DateTime date;
			if (!DateTime.TryParse(postCollection[postDataKey], out date))
				return false;
			Value = date;
			return true;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Input; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Value is DateTime ? ((DateTime)Value).ToString("yyyy-MM-dd") : Convert.ToString(Value));
			base.AddAttributesToRender(writer);
		}
	}
}
