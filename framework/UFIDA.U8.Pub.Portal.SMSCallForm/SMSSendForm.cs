/*
 * A fixed dialog that takes mobile numbers and text and posts them as one short message to the
 * message center. The Send button calls Send, which builds two XML documents: a header listing the
 * numbers and a body holding the text. It passes both as strings to MessageClient.PostMessage.
 * Mobiles and Content let callers fill the fields in advance, or call Send directly without
 * showing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using UFIDA.U8.Pub.MessageCenter;

namespace UFIDA.U8.Pub.Portal.SMSCallForm
{
    /// <summary>
    /// Sends a short message to mobile numbers (separated by ';') through the message center.
    /// </summary>
    public class SMSSendForm : Form
    {
        /// <summary>
        /// Every element of the header and the body is created in this namespace.
        /// </summary>
        public const string MessageCenterNamespace = "UFIDA.U8.Pub.MessageCenter";

        private readonly TextBox _txtMobiles = new TextBox();
        private readonly TextBox _txtContent = new TextBox();

        public SMSSendForm()
        {
            Text = "短信";
            ClientSize = new Size(400, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;

            Label lblMobiles = new Label();
            lblMobiles.Text = "手机号码";
            lblMobiles.SetBounds(10, 13, 70, 20);
            _txtMobiles.SetBounds(85, 10, 305, 22);
            Label lblContent = new Label();
            lblContent.Text = "短信内容";
            lblContent.SetBounds(10, 43, 70, 20);
            _txtContent.Multiline = true;
            _txtContent.SetBounds(85, 40, 305, 170);
            Button btnSend = new Button();
            btnSend.Text = "发送";
            btnSend.SetBounds(230, 225, 75, 25);
            // The Send button has no DialogResult, so the form stays open when sending fails;
            // btnSend_Click sets OK only after Send returns.
            btnSend.Click += btnSend_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            // Closes the form with Cancel; because it is also the form's CancelButton, Esc does
            // the same.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(315, 225, 75, 25);
            Controls.AddRange(new Control[] { lblMobiles, _txtMobiles, lblContent, _txtContent, btnSend, btnCancel });
            CancelButton = btnCancel;
        }

        public string Mobiles
        {
            get { return _txtMobiles.Text; }
            set { _txtMobiles.Text = value; }
        }

        public string Content
        {
            get { return _txtContent.Text; }
            set { _txtContent.Text = value; }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                Send();
                MessageBox.Show("短信发送成功!");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception from Send, including the empty-input ArgumentException, ends here
                // and is shown as a failure.
                MessageBox.Show(ex.Message, "短信发送失败!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Posts the short message; throws when no number or no text is given.</summary>
        public void Send()
        {
            XmlDocument header = new XmlDocument();
            XmlElement assigned = header.CreateElement("Assigned", MessageCenterNamespace);
            // For example, "a; ;b" yields Mobile elements a and b. Blank pieces and surrounding
            // spaces are dropped.
            foreach (string mobile in Mobiles.Split(';'))
            {
                if (mobile.Trim() == "")
                    continue;
                XmlElement number = header.CreateElement("Mobile", MessageCenterNamespace);
                number.InnerText = mobile.Trim();
                assigned.AppendChild(number);
            }
            // The check runs before anything is posted, so input with no number or blank text
            // never reaches the message center.
            if (!assigned.HasChildNodes || Content.Trim() == "")
                throw new ArgumentException("手机号码或短信内容为空!");
            // Builds the chain MessageHeader, Receiver, Assigned, with the Mobile elements inside
            // Assigned.
            header.AppendChild(header.CreateElement("MessageHeader", MessageCenterNamespace))
                .AppendChild(header.CreateElement("Receiver", MessageCenterNamespace)).AppendChild(assigned);

            XmlDocument body = new XmlDocument();
            XmlElement message = (XmlElement)body.AppendChild(body.CreateElement("Message", MessageCenterNamespace));
            message.AppendChild(body.CreateElement("Subject", MessageCenterNamespace));
            // The subject stays empty. The text goes into a CDATA section, so characters such as <
            // or & need no escaping.
            message.AppendChild(body.CreateElement("Context", MessageCenterNamespace)).AppendChild(body.CreateCDataSection(Content));

            new MessageClient().PostMessage(MsgType.mtSMS, header.OuterXml, body.OuterXml);
        }
    }
}
