// Stand-in for the Infragistics UltraWebToolbar web control: a row of buttons (Items, declared in the markup). A click
// runs the client handler ClientSideClick names, if any, with the button's key; unless that handler returns false the
// page posts back and ButtonClicked is raised with the button, if it was enabled when the page was rendered. The
// script and image paths are kept for the page: the stand-in writes plain links and needs no script of its own.
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebToolbar
{
	[ParseChildren(true), PersistChildren(false)]
	public partial class UltraWebToolbar : WebControl, IPostBackEventHandler
	{
		public delegate void ButtonClickedEventHandler(object sender, ButtonEvent be);

		public event ButtonClickedEventHandler ButtonClicked;

		private readonly TBarItemCollection items = new TBarItemCollection();
		private string disabledOnRender = "";

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TBarItemCollection Items
		{
			get { return items; }
		}

		public string JavaScriptFileName { get; set; }
		public string JavaScriptFileNameCommon { get; set; }
		public string ImageDirectory { get; set; }

		/// <summary>The client function called with a button's key before the page posts back.</summary>
		public string ClientSideClick { get; set; }

		public void RaisePostBackEvent(string eventArgument)
		{
			TBarButton button = items.FromKey(eventArgument);
			if (button == null || disabledOnRender.Contains("|" + eventArgument + "|"))
				return;
			if (ButtonClicked != null)
				ButtonClicked(this, new ButtonEvent(button));
		}

		protected override void LoadViewState(object savedState)
		{
			Pair pair = (Pair)savedState;
			base.LoadViewState(pair.First);
			disabledOnRender = (string)pair.Second;
		}

		protected override object SaveViewState()
		{
			StringBuilder disabled = new StringBuilder("|");
			foreach (TBarButton button in items)
			{
				if (!button.Enabled || !button.Visible)
					disabled.Append(button.Key).Append('|');
			}
			return new Pair(base.SaveViewState(), disabled.ToString());
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			foreach (TBarButton button in items)
			{
				if (!button.Visible)
					continue;
				string postBack = Page.ClientScript.GetPostBackEventReference(this, button.Key);
				string script = string.IsNullOrEmpty(ClientSideClick)
					? postBack
					: string.Format("if({0}('{1}')!==false){2}", ClientSideClick, button.Key, postBack);
				ClientLink.Write(writer, ClientID + "_" + button.Key, button.Text, "javascript:" + script, button.Enabled);
			}
		}
	}
}
