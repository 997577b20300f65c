/*
 * Pairs a text box with a "..." button. Typed text goes straight into the value unless ReferOnly
 * is set. The button's Reference path changes the edited object and the shown text together
 * through SetValue. The control is its own service provider for a UITypeEditor, so a drop-down
 * editor appears in a borderless modal form under the control and a dialog editor is shown modally
 * over it. ReadOnly disables the button, and either flag locks the text box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SelsaRo.U8.Ex.CustomControls
{
    /// <summary>
    /// A value with a reference button. The button raises BeforeReference, then edits Object: with
    /// PropertyType enumClass, by a pick from the comma-separated StardardValues; otherwise through
    /// the UITypeEditor of PropertyType, shown as a dialog. The edited object's text becomes Value,
    /// and ValueChanged is raised. ReferOnly leaves the text to the reference alone.
    /// </summary>
    public partial class PropertyEditor : UserControl, ISupportInitialize, IServiceProvider, IWindowsFormsEditorService
    {
        private readonly TextBox text = new TextBox();
        private readonly Button button = new Button();
        /// <summary>
        /// value is the shown value and obj is the object given to and returned from the type
        /// editor; only SetValue changes both at once.
        /// </summary>
        private object value;
        private object obj;
        private Type propertyType = typeof(string);
        private bool referOnly;
        private bool readOnly;

        public event EventHandler ValueChanged;
        public event EventHandler BeforeReference;

        public PropertyEditor()
        {
            button.Text = "...";
            button.Width = 22;
            button.Dock = DockStyle.Right;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
            Controls.Add(button);
            Height = text.PreferredHeight;
            button.Click += delegate { Reference(); };
            text.TextChanged += delegate
            {
                // Setting Value or calling SetValue also fires TextChanged, but value already
                // matches the text then, so ValueChanged is not raised a second time, and a plain
                // Value set raises none at all.
                if (!referOnly && !Equals(Convert.ToString(value), text.Text))
                {
                    value = text.Text;
                    OnValueChanged();
                }
            };
        }

        public object Value
        {
            // A null value reads as an empty string.
            get { return value ?? ""; }
            set
            {
                this.value = value;
                text.Text = Convert.ToString(value);
            }
        }

        public object Object
        {
            get { return obj; }
            set { obj = value; }
        }

        public Type PropertyType
        {
            get { return propertyType; }
            set { propertyType = value; }
        }

        public string StardardValues { get; set; }

        public bool bRefered { get; set; }

        public bool ReferOnly
        {
            get { return referOnly; }
            set
            {
                referOnly = value;
                // The text box stays locked while either flag holds, so clearing only one of them
                // does not unlock it.
                text.ReadOnly = referOnly || readOnly;
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                text.ReadOnly = referOnly || readOnly;
                button.Enabled = !readOnly;
            }
        }

        /// <summary>Runs the reference: what the button does.</summary>
        public void Reference()
        {
            if (BeforeReference != null)
                BeforeReference(this, EventArgs.Empty);
            if (propertyType == typeof(enumClass))
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                // A null StardardValues gives one empty choice. "A,B" gives items A and B, each
                // setting both the object and the text to that string. Items are not trimmed, so
                // "A, B" yields " B".
                foreach (string item in (StardardValues ?? "").Split(','))
                {
                    // Each handler captures its own copy of the item.
                    string choice = item;
                    menu.Items.Add(choice, null, delegate { SetValue(choice, choice); });
                }
                // The menu opens just under the control, and Reference returns at once; the pick
                // arrives later through the item's handler.
                menu.Show(this, 0, Height);
                return;
            }
            UITypeEditor editor = TypeDescriptor.GetEditor(propertyType, typeof(UITypeEditor)) as UITypeEditor;
            // If no editor is registered for the type, the button does nothing.
            if (editor == null)
                return;
            // Passing this control as the provider lets the editor get IWindowsFormsEditorService
            // through GetService.
            object edited = editor.EditValue(null, this, obj);
            // A null result leaves value and text unchanged; otherwise the text comes from the
            // type converter of the edited object's runtime type.
            if (edited != null)
                SetValue(edited, TypeDescriptor.GetConverter(edited).ConvertToString(edited));
        }

        private void SetValue(object edited, string shown)
        {
            obj = edited;
            value = shown;
            text.Text = shown;
            OnValueChanged();
        }

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            // Only the editor service is offered; any other service request gets null.
            return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
        }

        void IWindowsFormsEditorService.CloseDropDown()
        {
        }

        void IWindowsFormsEditorService.DropDownControl(Control control)
        {
            Form host = new Form();
            host.FormBorderStyle = FormBorderStyle.None;
            host.StartPosition = FormStartPosition.Manual;
            host.Location = PointToScreen(new System.Drawing.Point(0, Height));
            host.Size = control.Size;
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            // Clicking outside the host deactivates and closes it, which ends ShowDialog and hands
            // control back to the editor's EditValue.
            host.Deactivate += delegate { host.Close(); };
            host.ShowDialog(this);
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog)
        {
            return dialog.ShowDialog(this);
        }
    }
}
