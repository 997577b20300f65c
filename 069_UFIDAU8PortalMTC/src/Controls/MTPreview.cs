/*
 * Shows one message as a title and body text, and runs a handler for it when the process button is
 * clicked. Assigning Message resets the view and then fills it, enabling the button only when the
 * message needs processing. The handler is created from the message's handler name and gets the
 * login passed to the constructor and the ViewPart of the MTCControl two levels up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Resources;
using SelsaRo.U8.Framework.Login.UI;
using System.Collections;
using UFIDA.U8.Portal.Common;

namespace UFIDA.U8.Portal.MTC.Controls
{
    public partial class MTPreview : UserControl
    {
        IMessage _message;
        public IMessage Message {
            get {
                return _message;
            }
            set {
                _message = value;
                ShowMessage();
            }
        }

        private clsLogin _login;
        private string _lbTitleText;

        public MTPreview(clsLogin login) {
            InitializeComponent();
            // Keeps the designer's label text as a fixed prefix, so each new title replaces the
            // last one instead of piling up.
            this._lbTitleText = lbTitle.Text;
            _login = login;
        }

        private void ClearMessage() {
            lbTitle.Text = _lbTitleText;
            txtContent.Text = "";
            btnProcess.Enabled = false;
        }

        private void ShowMessage() {
            ClearMessage();
            // A null message leaves the cleared view with the button disabled.
            if (Message == null) return;
            lbTitle.Text = string.Format("{0}{1}", _lbTitleText, Message.Title);

            // IndexOf > 0 ignores a match at position 0, so content starting with "a:" does not
            // count toward hiding the body.
            if (Message.Content.IndexOf("a:", 0) > 0 && Message.Content.IndexOf("y:", 0) > 0 && Message.TypeID != "0")
            {
                txtContent.Text = "";
            }
            else
            {
                txtContent.Text = Message.Content;
            }
            if (Message.NeedProcess)
                btnProcess.Enabled = true;
            else
                btnProcess.Enabled = false;
            return;
        }

        public void ProcessMessage() {
            try {
                string handlerName = Message.HandlerName;
                Common.IMessageHandler messageHandler = MessageHandlers.MessageHandlerFactory.Instance.CreateHandlerInstance(handlerName);
                messageHandler.Login = this._login;
                Hashtable ht = new Hashtable();
                ht["AppType"] = "WINFORM";
                // The cast assumes a fixed nesting; a null or different grandparent throws here,
                // and the catch below reports it.
                ht["ViewPart"] = ((MTCControl)this.Parent.Parent).ViewPart;
                messageHandler.Execute(Message, ht);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void labelContainer_SizeChanged(object sender, EventArgs e) {
            // For example, a panel at X=0 and width 300 with a 75-wide button puts the button at
            // X=220; Y stays unchanged.
            btnProcess.Location = new Point(plTitle.Location.X + plTitle.Width - 5 - btnProcess.Width,
                                            btnProcess.Location.Y);
        }

        private void btnProcess_Click(object sender, EventArgs e) {
            ProcessMessage();
        }
    }
}
