/*
 * Builds a fixed dialog for writing a notice. On OK it turns the form into one NoticeMessage per
 * receiver, sends them with NoticeService under the caller's Login, and keeps them in Messages.
 * The '...' button opens UserForm on the database the login points to and writes the chosen ids
 * back into the receivers box. Any error from choosing users, checking the input or sending is
 * shown in a message box, and the dialog stays open. Login must be set before either button is
 * used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Notices;
using UFIDA.U8.Portal.MTC.Resources;

namespace UFIDA.U8.Portal.MTC.Dialogs
{
    /// <summary>
    /// Writes a notice to users (ids separated by ';'); on OK the notices, one per receiver, are sent through the
    /// notice service and Messages holds them.
    /// </summary>
    public class MessageDialog : Form
    {
        private readonly TextBox _txtReceivers = new TextBox();
        private readonly TextBox _txtTitle = new TextBox();
        private readonly ComboBox _cbbUrgent = new ComboBox();
        private readonly ComboBox _cbbEventType = new ComboBox();
        private readonly TextBox _txtContent = new TextBox();
        /// <summary>
        /// Filled only after a send succeeds, so a failed OK leaves the notices of an earlier
        /// successful send in place.
        /// </summary>
        private readonly List<NoticeMessage> _messages = new List<NoticeMessage>();

        public MessageDialog()
        {
            Text = Others.MessageDialog_NewMessage;
            ClientSize = new System.Drawing.Size(460, 340);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;

            _cbbUrgent.DropDownStyle = _cbbEventType.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbbUrgent.Items.AddRange(new object[] { Others.UrgentType_High, Others.UrgentType_Common, Others.UrgentType_Lower });
            // Index 1 is the common level and maps to UrgentEnum.Normal when cast in
            // CreateNotices.
            _cbbUrgent.SelectedIndex = 1;
            _cbbEventType.Items.AddRange(new object[] { Others.MessageDialog_EventType_NotBiz, Others.MessageDialog_EventType_Biz });
            // Index 0 is the non-business type, which becomes TypeID "Notice".
            _cbbEventType.SelectedIndex = 0;
            _txtContent.Multiline = true;
            _txtContent.ScrollBars = ScrollBars.Vertical;

            Button btnReceivers = new Button();
            btnReceivers.Text = "...";
            btnReceivers.SetBounds(ClientSize.Width - 40, 10, 30, 22);
            btnReceivers.Click += btnReceivers_Click;
            Controls.Add(btnReceivers);
            DialogUtil.AddRow(this, "收件人", _txtReceivers, 10, 22);
            // Narrows the receivers box by 35 pixels so it does not run under the 30-pixel '...'
            // button placed 40 pixels from the right edge.
            _txtReceivers.Width -= 35;
            DialogUtil.AddRow(this, "标题", _txtTitle, 40, 22);
            DialogUtil.AddRow(this, "紧急程度", _cbbUrgent, 70, 22);
            DialogUtil.AddRow(this, "事件类型", _cbbEventType, 100, 22);
            DialogUtil.AddRow(this, "内容", _txtContent, 130, 160);
            DialogUtil.AddButtons(this, btnOk_Click);
        }

        public clsLogin Login { get; set; }

        /// <summary>The notices sent, after OK.</summary>
        public List<NoticeMessage> Messages
        {
            get { return _messages; }
        }

        private void btnReceivers_Click(object sender, EventArgs e)
        {
            try
            {
                UserForm user = new UserForm();
                // Passing the current text lets the user form show the receivers already typed as
                // checked.
                user.UserIDs = _txtReceivers.Text;
                // Needs Login; if it is null, the exception lands in the catch below and is shown
                // instead of the form.
                user.UFDBConnStr = MTCUtil.GetUFDataDBConnStr(Login);
                if (user.ShowDialog(this) == DialogResult.OK)
                    _txtReceivers.Text = user.UserIDs;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Throws on empty input before anything is sent, so nothing goes out and
                // DialogResult stays unset.
                List<NoticeMessage> notices = CreateNotices();
                NoticeService service = new NoticeService();
                service.Login = Login;
                service.Send(notices);
                // Clear and refill happen only after Send returns, so Messages never holds notices
                // that failed to send.
                _messages.Clear();
                _messages.AddRange(notices);
                // Setting DialogResult closes the modal dialog and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>One notice per receiver; throws when a field is empty.</summary>
        private List<NoticeMessage> CreateNotices()
        {
            List<NoticeMessage> notices = new List<NoticeMessage>();
            // Title and content that hold only whitespace count as empty. They are checked before
            // the receivers are read.
            if (_txtTitle.Text.Trim() == "" || _txtContent.Text.Trim() == "")
                throw new Exception(Others.MessageDialog_InputAllInfo);
            // Example: "demo; ;001;" splits into "demo", " ", "001" and "", so the blanks are
            // skipped and two notices are made. Repeated ids are not merged, so "a;a" gives two
            // notices.
            foreach (string receiver in _txtReceivers.Text.Split(';'))
            {
                if (receiver.Trim() == "")
                    continue;
                NoticeMessage msg = new NoticeMessage();
                // GetLoginInfo is called again for each receiver; sender and source are the same
                // for every notice.
                msg.Sender = Login.GetLoginInfo().UserId;
                msg.Receiver = receiver.Trim();
                // Title and content are kept as typed, untrimmed, while the receiver id is
                // trimmed.
                msg.Title = _txtTitle.Text;
                msg.Content = _txtContent.Text;
                // Works because the urgency items are listed in the enum's order: 0 High, 1
                // Normal, 2 Lower.
                msg.Urgent = (UrgentEnum)_cbbUrgent.SelectedIndex;
                // Item 1 is the business type; any other selection yields "Notice".
                msg.TypeID = _cbbEventType.SelectedIndex == 1 ? "Biz" : "Notice";
                msg.MessageSource = Login.GetLoginInfo().cSubID;
                notices.Add(msg);
            }
            // Reached when the receivers box holds only separators or blanks.
            if (notices.Count == 0)
                throw new Exception(Others.MessageDialog_InputAllInfo);
            return notices;
        }
    }
}
