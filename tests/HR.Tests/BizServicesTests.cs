/*
 * Checks the HR business services against a signed-in UserSession built from SignIn.Portal. Each
 * service takes its session through the UserSession property and refuses to work before it is set.
 * The session's database address has no server answering there, so tests that read the account
 * database check what happens up to the connection.
 */
using System;
using System.IO;
using System.Linq;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using Xunit;

namespace HR.Tests
{
    public class BizServicesTests
    {
        static UserSession Session()
        {
            // Each call signs in afresh through the portal and wraps the result in a new session.
            return UserSession.GetUserSession(SignIn.Portal());
        }

        [Fact]
        public void SignedInSessionReachesTheAccountDatabaseForTheDepartmentTree()
        {
            UserSession session = Session();
            Assert.Equal("001", session.Account);
            Assert.Equal("demo", session.Operator);
            Assert.Equal("2024", session.Year);
            Assert.Equal(new DateTime(2024, 3, 15).ToShortDateString(), session.Date);
            Assert.StartsWith("Data Source=127.0.0.1,1;", session.ConnectionString);

            var tree = new DptTree();
            tree.UserSession = session;
            // the department tree is limited by the operator's row permission, read from the account database
            var e = Assert.Throws<BizException>(() => tree.GetRoots());
            // The failed read of the row permission surfaces as a BizException with the permission
            // message.
            Assert.Equal("获取记录权限时出错!", e.Message);
        }

        [Fact]
        public void ServicesRefuseToWorkWithoutASession()
        {
            // Without a UserSession, a plain Exception asks for the property to be set.
            var e = Assert.Throws<Exception>(() => new Permission().GetDptAuthForOperate("demo"));
            Assert.Equal("请先设置UserSession属性。", e.Message);
        }

        [Fact]
        public void FunctionPermissionNeedsALicenceSeatAndTheTrialCheckCountsPersons()
        {
            var per = new Permission();
            per.UserSession = Session();
            // A code list holding only a blank and a comma passes, having no code to check.
            Assert.True(per.Apply(" , ", false));

            // A real function code needs a licence seat; with none, Apply returns false and Err
            // names the code.
            Assert.False(per.Apply("HR0101", false));
            Assert.Contains("HR0101", per.Err);
            Assert.Equal("", per.UserSession.CsLogin.ShareString);

            // with no licence server the account is a trial one: the person count is read, here up to the connection
            Assert.ThrowsAny<Exception>(() => per.IsDemoExpire("HR"));
        }

        [Fact]
        public void NormalDepartmentsAreThoseNotCancelledByTheSessionDate()
        {
            var per = new Permission();
            per.UserSession = Session();
            // Departments are excluded when their end date differs from the 1900-01-01 default and
            // falls before the session date. The session date is spliced into the SQL as text.
            Assert.Equal("select cdepcode from department where cdepcode not in(select cdepcode from department where (ddependdate<>'1900-01-01' and datediff(day,ddependdate,'"
                + per.UserSession.Date + "')>0))", per.GetNormalDpt());
        }

        [Fact]
        public void LockerLetsOneHolderAtATime()
        {
            string id = Guid.NewGuid().ToString();
            // Lock returns false while the id is held; UnLock frees it for the next Lock. A fresh
            // id keeps other holders out.
            Assert.True(Locker.Lock(id));
            Assert.False(Locker.Lock(id));
            Locker.UnLock(id);
            Assert.True(Locker.Lock(id));
            Locker.UnLock(id);
        }

        [Fact]
        public void ShortMessageGoesToTheMessageCenterAndMailNeedsAServer()
        {
            var mail = new Mail();
            mail.UserSession = Session();
            // An empty phone number returns the message text instead of throwing.
            Assert.Equal("手机号码或短信内容为空!", mail.SendMessage("", "会议改到三点"));

            string outbox = Path.Combine(Path.GetTempPath(), "U8MessageCenter");
            DateTime before = DateTime.Now.AddSeconds(-1);
            // The message is written as a file into the message-centre folder under the temp path.
            // The test picks the file that holds the number, written no earlier than one second
            // before sending.
            Assert.Equal("短信发送成功!", mail.SendMessage("13900000000", "会议改到三点"));
            string posted = Directory.GetFiles(outbox).Select(f => new FileInfo(f)).Where(f => f.LastWriteTime >= before)
                .Select(f => File.ReadAllText(f.FullName)).Single(t => t.Contains("13900000000"));
            Assert.Contains("会议改到三点", posted);

            // SendEmail throws when no mail server is set.
            var e = Assert.Throws<Exception>(() => mail.SendEmail("a@b.c", "s", "b", false));
            Assert.Equal("请设置邮件服务器!", e.Message);
        }

        [Fact]
        public void SqlLiteralsAreQuotedAndPathsJoinable()
        {
            // QuotedStr doubles quotes and wraps the text, turning null into an empty literal.
            // LikeStr also adds % at both ends. ToApplicationPath drops a trailing slash, so the
            // root gives an empty string.
            Assert.Equal("'O''Neil'", DataChecker.QuotedStr("O'Neil"));
            Assert.Equal("''", DataChecker.QuotedStr(null));
            Assert.Equal("'%a''b%'", DataChecker.LikeStr("a'b"));
            Assert.Equal("", DataChecker.ToApplicationPath("/"));
            Assert.Equal("/ess", DataChecker.ToApplicationPath("/ess/"));
        }
    }
}
