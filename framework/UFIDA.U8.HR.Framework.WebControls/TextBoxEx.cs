using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace UFIDA.U8.HR.Framework.WebControls
{
	/// <summary>
	/// A text box with a value behind its text (for a reference: the key of the row whose name it shows), kept in the
	/// hidden field Hidden, and, when RefPath is set, a button that opens the reference page to choose it.
	/// </summary>
	public class TextBoxEx : TextBox
	{
		private HtmlInputHidden _hidden = new HtmlInputHidden();

		public string Value
		{
			get { return DataChecker.ToStr(ViewState["Value"]); }
			set { ViewState["Value"] = value; }
		}

		/// <summary>The hidden field of the value; its attributes (such as onchange) are written with it.</summary>
		public HtmlInputHidden Hidden
		{
			get { return _hidden; }
		}

		/// <summary>The reference page that chooses the value, opened by the button beside the box.</summary>
		public string RefPath
		{
			get { return DataChecker.ToStr(ViewState["RefPath"]); }
			set { ViewState["RefPath"] = value; }
		}

		/// <summary>The name the hidden field posts under.</summary>
		public string HiddenName
		{
			get { return UniqueID + "$Value"; }
		}

		protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string value = postCollection[HiddenName];
			if (value != null)
				Value = value;
			return base.LoadPostData(postDataKey, postCollection);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			base.Render(writer);
			writer.Write("<input type=\"hidden\" name=\"{0}\" id=\"{1}_Value\" value=\"{2}\"", HiddenName, ClientID, HttpUtility.HtmlAttributeEncode(Value));
			foreach (string key in _hidden.Attributes.Keys)
				writer.Write(" {0}=\"{1}\"", key, HttpUtility.HtmlAttributeEncode(_hidden.Attributes[key]));
			writer.Write(" />");
			if (RefPath != "" && Enabled && !ReadOnly)
				writer.Write("<input type=\"button\" value=\"...\" onclick=\"{0}\" />",
					HttpUtility.HtmlAttributeEncode(string.Format("window.open('{0}','_ref','width=400,height=400')", RefPath)));
		}
	}
}
