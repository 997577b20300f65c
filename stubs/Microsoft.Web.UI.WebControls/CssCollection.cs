// Stand-in for the IE Web Controls CssCollection: CSS properties (name to value) that a control writes
// into the style of the element it renders.
using System.Collections.Specialized;
using System.Text;

namespace Microsoft.Web.UI.WebControls
{
	public partial class CssCollection
	{
		private readonly NameValueCollection properties = new NameValueCollection();

		public void Add(string name, string value)
		{
			properties[name] = value;
		}

		public string this[string name]
		{
			get { return properties[name]; }
			set { properties[name] = value; }
		}

		public int Count
		{
			get { return properties.Count; }
		}

		/// <summary>The properties as a style attribute value ("name:value;...").</summary>
		public string CssText
		{
			get
			{
				StringBuilder css = new StringBuilder();
				foreach (string name in properties.AllKeys)
					css.Append(name).Append(':').Append(properties[name]).Append(';');
				return css.ToString();
			}
		}
	}
}
