// Stand-in for the portal's part base class: identity and title, the site the host sets, the toolbar advisor, the
// part's stored configuration and the menu's extension string, the message types it publishes and subscribes to and
// the exchanger that carries its messages. The host calls Initialize, then CreatePartControl, and shows the control.
using System.Collections;
using System.Windows.Forms;
using UFIDA.U8.Portal.Common.Communication;

namespace UFIDA.U8.Portal.Framework.MainFrames
{
	public abstract partial class AbstractPart : IPart
	{
		protected IPartSite site;
		private readonly ArrayList publishingList = new ArrayList();
		private readonly ArrayList subscribingList = new ArrayList();
		private string config = "";

		protected AbstractPart(string id)
		{
			Id = id;
			Text = id;
		}

		public string Id { get; private set; }

		public string Text { get; set; }

		public IPartSite Site
		{
			get { return site; }
			set { site = value; }
		}

		public ActionBarAdvisor ToolBarAdvisor { get; set; }

		/// <summary>Whether the part is shown in the portal's page designer rather than at run time.</summary>
		public bool AtDesigntime { get; set; }

		/// <summary>The extension string of the menu item that opened the part.</summary>
		public string Extension { get; set; }

		public IList PublishingList
		{
			get { return publishingList; }
		}

		public IList SubscribingList
		{
			get { return subscribingList; }
		}

		public IMessageExchanger MessageExchanger { get; set; }

		public virtual void Initialize()
		{
		}

		public abstract Control CreatePartControl();

		public virtual bool Focus()
		{
			return false;
		}

		/// <summary>A message of a type the part subscribes to; true when the part handled it.</summary>
		public virtual bool ReceiveMessage(IMessage message)
		{
			return false;
		}

		public string GetConfig()
		{
			return config;
		}

		public void SetConfig(string xml)
		{
			config = xml ?? "";
		}

		public string GetExtension()
		{
			return Extension ?? "";
		}
	}
}
