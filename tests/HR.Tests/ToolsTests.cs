/*
 * Runs the tools window and DBAccess under a portal sign-in. The window must carry the WinContext
 * instance built from that sign-in, its caption and user. The DBAccess calls are expected to fail
 * at the database layer, reporting either the table involved or an error message.
 */
using System;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Tools;
using UFIDA.U8.HR.Tools.Biz;
using UFIDA.U8.HR.Win.Common;
using Xunit;

namespace HR.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void ToolWindowWorksUnderTheSignInAndItsJobsReachTheDatabase()
        {
            WinContext context = WinContext.Instance(SignIn.Portal());
            using (var tool = new BasicFrom())
            {
                Assert.Same(context, tool.WinContext);
                Assert.Equal("U8HR实施工具", tool.Text);
                Assert.Equal("demo", tool.WinContext.U8Login.cUserId);
            }
            var da = new DBAccess(context.UserSession);
            // The DbAccessException names hr_tm_parameters, which shows the call got as far as the
            // database layer.
            var e = Assert.Throws<DbAccessException>(() => da.JudgeTM());
            Assert.Contains("hr_tm_parameters", e.Message);
        }

        [Fact]
        public void UnloadThatCannotStartReportsWhyAndLeavesNothingHalfDone()
        {
            var da = new DBAccess(WinContext.Instance(SignIn.Portal()).UserSession);
            // When the unload cannot start, it returns false with ErrMeg filled, and IsFinish for
            // the person table still reports false.
            Assert.False(da.ExecUData("2024.01(2024-01-01--2024-01-31)", true, true, true, "demo"));
            Assert.False(string.IsNullOrEmpty(da.ErrMeg));
            Assert.False(da.IsFinish("hr_hi_person"));
        }
    }
}
