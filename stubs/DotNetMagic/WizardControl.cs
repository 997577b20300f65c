// Stand-in for the DotNetMagic WizardControl: a header (the selected page's title and sub-title, a picture), the
// selected page, and a trailer with Help, Back, Next, Finish and Cancel buttons. Back and Next raise BackClick and
// NextClick first and move only when no handler cancels; Finish, Cancel and Help raise their events. The pages sit in
// a panel of the control, so a page's control reaches the wizard as Parent.Parent.Parent.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public partial class WizardControl : UserControl
	{
		private readonly Panel headerPanel = new Panel();
		private readonly Panel trailerPanel = new Panel();
		private readonly Panel pagePanel = new Panel();
		private readonly Label lblTitle = new Label();
		private readonly Label lblSubTitle = new Label();
		private readonly PictureBox pictureBox = new PictureBox();
		private readonly Button btnHelp = new Button();
		private readonly Button btnBack = new Button();
		private readonly Button btnNext = new Button();
		private readonly Button btnFinish = new Button();
		private readonly Button btnCancel = new Button();
		private readonly WizardPageCollection pages;
		private int selectedIndex = -1;
		private string title = "";
		private Status enableFinishButton = Status.Default;
		private Status showHelpButton = Status.Default;

		public event CancelEventHandler NextClick;
		public event CancelEventHandler BackClick;
		public event EventHandler FinishClick;
		public event EventHandler CancelClick;
		public event EventHandler HelpClick;
		public event EventHandler SelectionChanged;

		public WizardControl()
		{
			pages = new WizardPageCollection(this);
			lblTitle.Font = new Font(Font, FontStyle.Bold);
			lblTitle.SetBounds(12, 10, 500, 20);
			lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSubTitle.SetBounds(24, 34, 490, 34);
			lblSubTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			pictureBox.Dock = DockStyle.Right;
			pictureBox.Width = 64;
			pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			headerPanel.Dock = DockStyle.Top;
			headerPanel.Height = 73;
			headerPanel.BackColor = SystemColors.Window;
			headerPanel.Controls.Add(lblSubTitle);
			headerPanel.Controls.Add(lblTitle);
			headerPanel.Controls.Add(pictureBox);

			trailerPanel.Dock = DockStyle.Bottom;
			trailerPanel.Height = 48;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Fill;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Padding = new Padding(6, 12, 6, 6);
			buttons.Controls.AddRange(new Control[] { btnCancel, btnFinish, btnNext, btnBack, btnHelp });
			trailerPanel.Controls.Add(buttons);
			btnHelp.Text = "Help";
			btnBack.Text = "< Back";
			btnNext.Text = "Next >";
			btnFinish.Text = "Finish";
			btnCancel.Text = "Cancel";
			btnHelp.Click += delegate { OnHelpClick(EventArgs.Empty); };
			btnBack.Click += delegate { Move(-1); };
			btnNext.Click += delegate { Move(1); };
			btnFinish.Click += delegate { OnFinishClick(EventArgs.Empty); };
			btnCancel.Click += delegate { OnCancelClick(EventArgs.Empty); };

			pagePanel.Dock = DockStyle.Fill;
			Controls.Add(pagePanel);
			Controls.Add(trailerPanel);
			Controls.Add(headerPanel);
			UpdateButtons();
		}

		public WizardPageCollection WizardPages
		{
			get { return pages; }
		}

		public Panel HeaderPanel
		{
			get { return headerPanel; }
		}

		public Panel TrailerPanel
		{
			get { return trailerPanel; }
		}

		public Button NextButton
		{
			get { return btnNext; }
		}

		public Button FinishButton
		{
			get { return btnFinish; }
		}

		public Button CancelButton
		{
			get { return btnCancel; }
		}

		public string ButtonHelpText { get { return btnHelp.Text; } set { btnHelp.Text = value; } }
		public string ButtonBackText { get { return btnBack.Text; } set { btnBack.Text = value; } }
		public string ButtonNextText { get { return btnNext.Text; } set { btnNext.Text = value; } }
		public string ButtonFinishText { get { return btnFinish.Text; } set { btnFinish.Text = value; } }
		public string ButtonCancelText { get { return btnCancel.Text; } set { btnCancel.Text = value; } }
		/// <summary>The Update and Close buttons serve wizard profiles, which this stand-in does not show.</summary>
		public string ButtonUpdateText { get; set; }
		public string ButtonCloseText { get; set; }

		public string Title
		{
			get { return title; }
			set { title = value; UpdateHeader(); }
		}

		public Image Picture
		{
			get { return pictureBox.Image; }
			set { pictureBox.Image = value; }
		}

		public Status EnableFinishButton
		{
			get { return enableFinishButton; }
			set { enableFinishButton = value; UpdateButtons(); }
		}

		public Status ShowHelpButton
		{
			get { return showHelpButton; }
			set { showHelpButton = value; UpdateButtons(); }
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				if (value < 0 || value >= pages.Count || value == selectedIndex)
					return;
				ShowPage(value);
				OnSelectionChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnNextClick(CancelEventArgs e)
		{
			if (NextClick != null)
				NextClick(this, e);
		}

		protected virtual void OnBackClick(CancelEventArgs e)
		{
			if (BackClick != null)
				BackClick(this, e);
		}

		protected virtual void OnFinishClick(EventArgs e)
		{
			if (FinishClick != null)
				FinishClick(this, e);
		}

		protected virtual void OnCancelClick(EventArgs e)
		{
			if (CancelClick != null)
				CancelClick(this, e);
		}

		protected virtual void OnHelpClick(EventArgs e)
		{
			if (HelpClick != null)
				HelpClick(this, e);
		}

		protected virtual void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		/// <summary>Asks the handlers of Back or Next, then moves by one page unless one of them cancelled.</summary>
		private void Move(int step)
		{
			CancelEventArgs e = new CancelEventArgs();
			if (step > 0)
				OnNextClick(e);
			else
				OnBackClick(e);
			if (!e.Cancel)
				SelectedIndex = selectedIndex + step;
		}

		/// <summary>The pages changed: every page sits hidden in the page panel except the selected one, which stays
		/// selected if it is still there.</summary>
		internal void PagesChanged()
		{
			WizardPage shown = FindShown();
			for (int i = pagePanel.Controls.Count - 1; i >= 0; i--)
			{
				WizardPage page = pagePanel.Controls[i] as WizardPage;
				if (page != null && !pages.Contains(page))
					pagePanel.Controls.Remove(page);
			}
			foreach (WizardPage page in pages)
			{
				if (page.Parent != pagePanel)
				{
					page.Visible = false;
					page.Dock = DockStyle.Fill;
					pagePanel.Controls.Add(page);
				}
			}
			int index = shown != null ? pages.IndexOf(shown) : -1;
			if (index < 0)
				index = Math.Min(Math.Max(selectedIndex, 0), pages.Count - 1);
			if (index >= 0)
				ShowPage(index);
			else
				selectedIndex = -1;
		}

		private WizardPage FindShown()
		{
			foreach (Control control in pagePanel.Controls)
			{
				WizardPage page = control as WizardPage;
				if (page != null && page.Selected)
					return page;
			}
			return null;
		}

		private void ShowPage(int index)
		{
			selectedIndex = index;
			WizardPage selected = pages[index];
			foreach (WizardPage page in pages)
			{
				page.Selected = page == selected;
				if (page != selected)
					page.Visible = false;
			}
			selected.Visible = true;
			selected.BringToFront();
			UpdateHeader();
			UpdateButtons();
		}

		internal void UpdateHeader()
		{
			WizardPage page = selectedIndex >= 0 && selectedIndex < pages.Count ? pages[selectedIndex] : null;
			string text = title;
			if (page != null && !string.IsNullOrEmpty(page.CaptionTitle))
				text = page.CaptionTitle;
			if (page != null && !string.IsNullOrEmpty(page.Title))
				text = page.Title;
			lblTitle.Text = text;
			lblSubTitle.Text = page != null ? page.SubTitle : "";
		}

		private void UpdateButtons()
		{
			btnBack.Enabled = selectedIndex > 0;
			btnNext.Enabled = selectedIndex >= 0 && selectedIndex < pages.Count - 1;
			btnFinish.Enabled = enableFinishButton == Status.Yes
				|| (enableFinishButton == Status.Default && selectedIndex == pages.Count - 1);
			btnHelp.Visible = showHelpButton != Status.No;
		}
	}
}
