/*
 * Keeps two parallel lists, band buttons and their IconPanels, both indexed by band number.
 * Arrange stacks the buttons from the top and gives the open band's panel all the height the
 * buttons leave, directly under its own button, so the buttons of later bands sit below that
 * panel. SelectBand hides every panel except the chosen one, lays the bar out again and raises
 * Selected. It runs on a button click and when SelectedBand is set in range, and every resize lays
 * the bar out again.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>Bands, each a button over an IconPanel; one band is open at a time, and opening one raises Selected.</summary>
    public partial class OutlookBar : Panel
    {
        private readonly ArrayList buttons = new ArrayList();
        private readonly ArrayList panels = new ArrayList();
        /// <summary>
        /// -1 means no band is open; Arrange then places no panel, and SelectedIconPanel returns
        /// null.
        /// </summary>
        private int selectedBand = -1;

        public event EventHandler Selected;

        public int ButtonHeight { get; set; } = 25;

        public int SelectedBand
        {
            get { return selectedBand; }
            set
            {
                // A value out of range is stored without showing or hiding any panel or raising
                // Selected, so SelectedIconPanel then returns null.
                if (value >= 0 && value < panels.Count)
                    SelectBand(value);
                else
                    selectedBand = value;
            }
        }

        public IconPanel SelectedIconPanel
        {
            get { return selectedBand >= 0 && selectedBand < panels.Count ? (IconPanel)panels[selectedBand] : null; }
        }

        public IconPanel this[int band]
        {
            get { return (IconPanel)panels[band]; }
        }

        /// <summary>Empties the bar.</summary>
        public void Initialize()
        {
            Controls.Clear();
            buttons.Clear();
            panels.Clear();
            selectedBand = -1;
        }

        public void AddBand(string caption, IconPanel panel)
        {
            Button button = new Button();
            button.Text = caption;
            button.Height = ButtonHeight;
            // The band number is taken before the button is added to the list, so the first band's
            // button selects band 0.
            int band = buttons.Count;
            button.Click += delegate { SelectBand(band); };
            buttons.Add(button);
            panels.Add(panel);
            Controls.Add(button);
            Controls.Add(panel);
            panel.Visible = false;
            Arrange();
        }

        public void SelectBand(int band)
        {
            selectedBand = band;
            for (int i = 0; i < panels.Count; i++)
                ((IconPanel)panels[i]).Visible = i == band;
            Arrange();
            if (Selected != null)
                Selected(this, EventArgs.Empty);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Arrange();
        }

        private void Arrange()
        {
            int top = 0;
            // Example: a 300-pixel bar with four 25-pixel buttons gives the open panel 200 pixels;
            // when the buttons overflow the bar, the height stays at 0.
            int panelHeight = Math.Max(0, Height - buttons.Count * ButtonHeight);
            for (int i = 0; i < buttons.Count; i++)
            {
                Button button = (Button)buttons[i];
                button.SetBounds(0, top, Width, ButtonHeight);
                top += ButtonHeight;
                if (i == selectedBand)
                {
                    ((IconPanel)panels[i]).SetBounds(0, top, Width, panelHeight);
                    top += panelHeight;
                }
            }
        }
    }
}
