// Stand-in for the IE Web Controls TreeView: the CSS of its nodes (DefaultStyle) and of the selected
// node (SelectedStyle), written into the rendered tree's style attributes.
using System.Web.UI;

namespace Microsoft.Web.UI.WebControls
{
	public partial class TreeView
	{
		private CssCollection defaultStyle = new CssCollection();
		private CssCollection selectedStyle = new CssCollection();

		public CssCollection DefaultStyle
		{
			get { return defaultStyle; }
			set { defaultStyle = value; }
		}

		public CssCollection SelectedStyle
		{
			get { return selectedStyle; }
			set { selectedStyle = value; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			if (defaultStyle.Count > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Style, defaultStyle.CssText);
		}
	}
}
