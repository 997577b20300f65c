/*
 * Tests the portal message center: the MTC view shown in a form, the filter and option dialogs,
 * the filtering done by MessageFilterUtil, and the SMS form and handler factory. Site implements
 * the part site and answers as its own advisor, main frame and login, with a clsLogin signed in as
 * demo. The UI tests show a real form or dialog and use Pump to let Windows messages run until a
 * control has filled. The options test writes a per-user file and deletes it at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Portal.Framework.Applications;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Controls;
using UFIDA.U8.Portal.MTC.Dialogs;
using UFIDA.U8.Portal.MTC.MessageHandlers;
using UFIDA.U8.Portal.MTC.Navigations;
using UFIDA.U8.Portal.MTC.Notices;
using UFIDA.U8.Portal.MTC.Viewers;
using UFIDA.U8.Pub.Portal.SMSCallForm;
using Xunit;

namespace UAP.Tests
{
    /// <summary>069: the portal's message center view, its navigation, filter, options and messages.</summary>
    public class MessageCenterTests
    {
        /// <summary>The portal site a part is shown in, signed in as demo.</summary>
        private class Site : IPartSite, IAdvisor, IMainFrame, ILogin
        {
            /// <summary>
            /// Each Site signs in afresh on account 999. LoginObject returns this clsLogin, and
            /// LoginUserData asks it for its login info on every call.
            /// </summary>
            public readonly clsLogin Login = SignIn("999");
            public IAdvisor Advisor { get { return this; } }
            public IMainFrame MainFrame { get { return this; } }
            public Form Form { get { return null; } }
            public void OpenMenu(string menuID, string subSysID, string authID, string caption, string extension) { }
            /// <summary>
            /// IAdvisor.Login is implemented explicitly and returns the Site itself, which also
            /// implements ILogin.
            /// </summary>
            ILogin IAdvisor.Login { get { return this; } }
            public clsLogin LoginObject { get { return Login; } }
            public object InteropLoginObject { get { return null; } }
            public UserData LoginUserData { get { return Login.GetLoginInfo(); } }
        }

        private static clsLogin SignIn(string account)
        {
            clsLogin login = new clsLogin();
            login.login("AA", "demo", "", "localhost", "2024-03-01", "(default)@" + account, "");
            return login;
        }

        /// <summary>
        /// Builds a notice addressed to demo, with the title reused as the content. HasRead keeps
        /// its default, and callers that need a read message set it themselves.
        /// </summary>
        private static NoticeMessage Notice(string typeID, string sender, string title, DateTime sent)
        {
            NoticeMessage msg = new NoticeMessage();
            msg.TypeID = typeID;
            msg.Sender = sender;
            msg.Receiver = "demo";
            msg.Title = title;
            msg.Content = title;
            msg.SendTime = sent;
            return msg;
        }

        private static void Pump(Func<bool> done)
        {
            // Waits at most 100 rounds of 50 ms, about five seconds, running queued Windows
            // messages each round. On timeout it returns without failing, so the assertions that
            // follow report the problem.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void TheMessageCenterListsTheMessagesOfTheSelectedNode()
        {
            MTCView view = new MTCView();
            view.Site = new Site();
            MTCControl control = (MTCControl)view.CreatePartControl();
            using (Form form = new Form())
            {
                form.Controls.Add(control);
                form.Show();
                TreeControl tree = (TreeControl)control.Controls.Find("plNavTree", true)[0].Controls[0];
                // The test pumps until the navigation tree has nodes before reading them.
                // tree.Nodes[0] is the root, and its first two children are the notice node and
                // the business node.
                Pump(delegate { return tree.Nodes.Count > 0; });

                NoticeMessage read = Notice("Notice", "admin", "月末结账", DateTime.Now);
                read.HasRead = true;
                // Both messages go straight into the loader's cache: one read notice and one
                // unread business message.
                control.MessageLoader.AddMessageToCache(read);
                control.MessageLoader.AddMessageToCache(Notice("Biz", "admin", "订单审核", DateTime.Now));
                Node notices = tree.Nodes[0].Nodes[0];
                notices.Select();
                // UpdateAllTreeNodeText refreshes the captions, and the counts below cover unread
                // messages only. The notice node shows no count because its one message is read,
                // while the business node and the root each show (1).
                control.UpdateAllTreeNodeText();

                DataGridView grid = (DataGridView)control.Controls.Find("dgMessage", true)[0];
                Pump(delegate { return grid.Rows.Count > 0; });
                // Only the selected notice node's message is listed, so the unread business
                // message does not appear in the grid.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("月末结账", ((DataRowView)grid.Rows[0].DataBoundItem)["Title"]);
                Assert.Equal("通知", notices.Text);
                Assert.Equal("业务消息(1)", tree.Nodes[0].Nodes[1].Text);
                Assert.Equal("我的消息(1)", tree.Nodes[0].Text);
            }
        }

        [Fact]
        public void TheFilterDialogReadsBackTheFiltersItShows()
        {
            FilterDialog dialog = new FilterDialog();
            dialog.Login = SignIn("999");
            // Each filter has its own editor kind and relation: an enum value with AND, a bool
            // with OR, and a text with FitToNumber and NONE. The read-back therefore covers value,
            // operator and relation.
            dialog.Filters.Add(new MsgFilterItem("Urgent", true, FilterOperateEnum.CustomSel, UrgentEnum.Lower, FilterRelationEnum.AND));
            dialog.Filters.Add(new MsgFilterItem("State", true, FilterOperateEnum.CustomSel, true, FilterRelationEnum.OR));
            dialog.Filters.Add(new MsgFilterItem("Title", true, FilterOperateEnum.FitToNumber, "月报", FilterRelationEnum.NONE));
            dialog.ShowFilterData();
            dialog.Show();
            ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();

            // OK must leave all three filters with the values, operators and relations that
            // ShowFilterData put into the dialog.
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(3, dialog.Filters.Count);
            Assert.Equal(UrgentEnum.Lower, dialog.Filters[0].Value);
            Assert.Equal(FilterRelationEnum.AND, dialog.Filters[0].Relation);
            Assert.Equal(true, dialog.Filters[1].Value);
            Assert.Equal(FilterRelationEnum.OR, dialog.Filters[1].Relation);
            Assert.Equal(FilterOperateEnum.FitToNumber, dialog.Filters[2].Operate);
            Assert.Equal("月报", dialog.Filters[2].Value);
        }

        [Fact]
        public void FiltersJoinInOrderAndTheLastDayOfARangeCounts()
        {
            DateTime day = new DateTime(2024, 3, 1);
            List<IMessage> msgs = new List<IMessage>();
            // Message a is sent 23 hours into the range's single day, b the day before, and c five
            // days after, marked read.
            msgs.Add(Notice("Notice", "admin", "a", day.AddHours(23)));
            msgs.Add(Notice("Notice", "wang", "b", day.AddDays(-1)));
            msgs.Add(Notice("Notice", "li", "c", day.AddDays(5)));
            msgs[2].HasRead = true;
            Hashtable range = new Hashtable();
            range["StartTime"] = day;
            // StartTime and EndTime are the same midnight, and a is still kept, so the last day of
            // the range counts in full.
            range["EndTime"] = day;
            List<MsgFilterItem> filters = new List<MsgFilterItem>();
            filters.Add(new MsgFilterItem("Sender", true, FilterOperateEnum.NotContains, new List<string> { " WANG" }, FilterRelationEnum.AND));
            filters.Add(new MsgFilterItem("SendTime", true, FilterOperateEnum.CustomSel, range, FilterRelationEnum.OR));
            filters.Add(new MsgFilterItem("State", true, FilterOperateEnum.CustomSel, true, FilterRelationEnum.NONE));

            // The filters combine as sender AND time OR state. Message a passes sender and time,
            // and c fails the time but passes State because it is read. Message b, out of range
            // and unread, is dropped whatever the sender test gives.
            DataView rows = MessageFilterUtil.MessagesToDataView(msgs, new List<MessageDisplaySet>(), filters);
            Assert.Equal(2, rows.Count);
            // The rows lead back to the very message objects, in the order of the list passed in.
            Assert.Same(msgs[0], MTCUtil.GetMessage(rows[0]));
            Assert.Same(msgs[2], MTCUtil.GetMessage(rows[1]));
        }

        [Fact]
        public void MessageTypesHiddenInTheOptionsStayHiddenForTheUser()
        {
            // A new account number on each run keeps an options file from an earlier run from
            // deciding the result.
            clsLogin login = SignIn("T" + Guid.NewGuid().ToString("N"));
            OptionDialog options = new OptionDialog();
            options.Login = login;
            // The false argument marks the Biz type hidden. Accepting the dialog saves that for
            // this account and user.
            options.Items.Add(new MsgTypeCfgItem("demo", "Biz", "业务消息", false, "Notice", "我的消息"));
            options.Show();
            ((Button)options.AcceptButton).PerformClick();

            // A new NavigationService for the same login reads the saved options: the notice node
            // stays valid and the Biz node does not.
            NavigationNode root = new NavigationService(login).Root;
            Assert.True(root.ChildNodes[0].ChildNodes[0].Valid);
            Assert.False(root.ChildNodes[0].ChildNodes[1].Valid);
            // The options land in U8MTC under LocalApplicationData, named by the account ID
            // followed by _demo.xml, and the test deletes that file.
            File.Delete(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "U8MTC"),
                login.GetLoginInfo().AccID + "_demo.xml"));
        }

        [Fact]
        public void AShortMessageNeedsANumberAndAnUnknownHandlerIsRefused()
        {
            SMSSendForm sms = new SMSSendForm();
            // Mobiles holding only a separator and spaces yields no number, so Send throws
            // ArgumentException. Asking the handler factory for the unknown Mail handler throws
            // the same.
            sms.Mobiles = " ; ";
            sms.Content = "您好";
            Assert.Throws<ArgumentException>(delegate { sms.Send(); });
            Assert.Throws<ArgumentException>(delegate { MessageHandlerFactory.Instance.CreateServiceInstance("Mail"); });
        }
    }
}
