// Host stand-in for the portal's main window: shows one part (a ViewPart) with its toolbar, as the portal does when
// a menu item opens it. It is the part's site (advisor with the login, main frame) and carries the messages the
// part publishes to the parts that subscribe to their type. An action that fails shows its error, as the portal's
// toolbar does. Other menu items (the vouchers a list opens) are not part of this program.
using System;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Portal.Common.Communication;
using UFIDA.U8.Portal.Framework.Actions;
using UFIDA.U8.Portal.Framework.Applications;
using UFIDA.U8.Portal.Framework.MainFrames;
using Login = SelsaRo.U8.Framework.Login.UI.clsLogin;

namespace U8Portal
{
	partial class PortalWindow : Form, IPartSite, IAdvisor, IMainFrame, ILogin, IMessageExchanger
	{
		private readonly Login login;
		private readonly object interopLogin;
		private readonly ToolStrip toolbar = new ToolStrip();
		private readonly AbstractPart part;

		public PortalWindow(Login login, AbstractPart part)
		{
			this.login = login;
			this.part = part;
			U8Login.clsLoginClass vbLogin = new U8Login.clsLoginClass();
			vbLogin.ConstructLogin(login.userToken);
			interopLogin = vbLogin;
			Text = "U8Portal";
			Width = 900;
			Height = 600;
			part.Site = this;
			part.MessageExchanger = this;
		}

		/// <summary>Initializes the part and shows its control and toolbar.</summary>
		public void ShowPart()
		{
			part.Initialize();
			Control control = part.CreatePartControl();
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
			Controls.Add(toolbar);
			Text = part.Text;
			if (part.ToolBarAdvisor != null)
			{
				string group = null;
				foreach (IAction action in part.ToolBarAdvisor.Actions.Values)
				{
					if (group != null && action.GetTypeName() != group)
						toolbar.Items.Add(new ToolStripSeparator());
					group = action.GetTypeName();
					toolbar.Items.Add(CreateItem(action));
				}
			}
		}

		private ToolStripItem CreateItem(IAction action)
		{
			ToolStripItem item;
			if (action.Actions.Count > 0)
			{
				ToolStripDropDownButton dropDown = new ToolStripDropDownButton();
				foreach (IAction child in action.Actions)
					dropDown.DropDownItems.Add(CreateItem(child));
				item = dropDown;
			}
			else
			{
				item = new ToolStripButton();
				item.Click += delegate { Run(action); };
			}
			item.Text = action.Text;
			item.ToolTipText = action.ToolTipText;
			item.Image = action.Image;
			item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			item.TextImageRelation = TextImageRelation.ImageBeforeText;
			item.ImageAlign = ContentAlignment.MiddleLeft;
			item.TextAlign = ContentAlignment.MiddleRight;
			item.AutoSize = false;
			item.Size = new Size(TextRenderer.MeasureText(action.Text ?? "", toolbar.Font).Width + 30, 23);
			return item;
		}

		private void Run(IAction action)
		{
			try
			{
				action.Run();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public IAdvisor Advisor
		{
			get { return this; }
		}

		public IMainFrame MainFrame
		{
			get { return this; }
		}

		public Form Form
		{
			get { return this; }
		}

		/// <summary>The forms of the portal's other menu items (vouchers) are not part of this program: says so.</summary>
		public void OpenMenu(string menuID, string subSysID, string authID, string caption, string extension)
		{
			MessageBox.Show(this, string.Format("菜单[{0}/{1}] {2} 的界面不在这里。\n{3}", subSysID, menuID, caption, extension), Text,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		ILogin IAdvisor.Login
		{
			get { return this; }
		}

		public Login LoginObject
		{
			get { return login; }
		}

		public object InteropLoginObject
		{
			get { return interopLogin; }
		}

		public UserData LoginUserData
		{
			get { return login.GetLoginInfo(); }
		}

		public void PublishMessage(IMessage message)
		{
			if (part.SubscribingList.Contains(message.MessageType))
				part.ReceiveMessage(message);
		}
	}
}
