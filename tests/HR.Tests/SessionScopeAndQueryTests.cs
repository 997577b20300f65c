/*
 * SessionScopeTests checks several things: each account gets its own DbCache, Locker keys are not
 * seen by a new MemoryCache, every GetAdoConnection attempt of the wage Session raises
 * SqlException, and the e-mail check works. DepartmentAndJobQueryTests subclasses DptTree, JobInfo
 * and DptInfo so that GetDbSession returns a ScriptedSession. Each test queues one answer and then
 * asserts on the single SQL statement sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.DbAccess;
using Xunit;
using Session = UFIDA.U8.HR.WA.Biz.Session;
using WADataChecker = UFIDA.U8.HR.WA.Biz.DataChecker;

namespace HR.Tests
{
    public class SessionScopeTests
    {
        [Fact]
        public void EachAccountGetsItsOwnDatabaseCache()
        {
            var first = new UserSession { Account = "001" };
            var second = new UserSession { Account = "002" };
            // Each session object must get back a cache bound to that same object, so the two
            // accounts do not share one.
            Assert.Same(first, DbCache.Instance(first).UserSession);
            Assert.Same(second, DbCache.Instance(second).UserSession);
        }

        [Fact]
        public void APermissionsOwnCacheSharesNoKeysWithTheLocks()
        {
            string id = Guid.NewGuid().ToString();
            // The lock is released in finally, so a failing assertion leaves no lock for later
            // tests in the same process.
            Assert.True(Locker.Lock(id));
            try { Assert.False(new MemoryCache().Contains(id)); }
            finally { Locker.UnLock(id); }
        }

        [Fact]
        public void AnAdoConnectionThatFailedToOpenIsOpenedAgainNextTime()
        {
            var wage = new Session(SignIn.U8());
            // The second call must try to open again and raise the same kind of error; it must not
            // hand back the object left from the failed attempt.
            Assert.ThrowsAny<SqlException>(() => wage.GetAdoConnection());
            Assert.ThrowsAny<SqlException>(() => wage.GetAdoConnection());
        }

        [Fact]
        public void OrdinaryEmailAddressesAreValid()
        {
            Assert.True(WADataChecker.IsEmail("zhang.san@mail.example.com"));
            Assert.True(WADataChecker.IsEmail("li-si@example.cn"));
            // A value with a space and no at-sign is rejected.
            Assert.False(WADataChecker.IsEmail("zhang san"));
        }
    }

    public class DepartmentAndJobQueryTests
    {
        /// <summary>
        /// Jobs and Dpts below follow the same pattern. Each overrides GetDbSession to return its
        /// own ScriptedSession, so every query of the base class is answered from the queue and
        /// recorded.
        /// </summary>
        class Tree : DptTree
        {
            public readonly ScriptedSession Db = new ScriptedSession();
            public Tree() : base(false, false) { UserSession = new UserSession { Date = "2024-03-15" }; }
            protected override IDbSession GetDbSession() { return Db; }
        }

        class Jobs : JobInfo
        {
            public readonly ScriptedSession Db = new ScriptedSession();
            public Jobs() { UserSession = new UserSession { Date = "2024-03-15" }; }
            protected override IDbSession GetDbSession() { return Db; }
        }

        class Dpts : DptInfo
        {
            public readonly ScriptedSession Db = new ScriptedSession();
            public Dpts() { UserSession = new UserSession { Date = "2024-03-15" }; }
            protected override IDbSession GetDbSession() { return Db; }
        }

        [Fact]
        public void DepartmentCountIsOneFilteredAggregate()
        {
            var tree = new Tree();
            // One answer row holding 3. NodeCount must come from this single aggregate query
            // rather than from counting loaded rows.
            tree.Db.Answer(ScriptedSession.Table("n", new object[] { 3 }));
            Assert.Equal(3, tree.NodeCount);
            string sql = Assert.Single(tree.Db.Queries).CommandText;
            // The department filter is nested as a subquery on cdepcode, and a count sends no
            // ordering.
            Assert.StartsWith("select COUNT(*) from department where 1=1 and cdepcode in (select cdepcode from department where ", sql);
            Assert.DoesNotContain("order by", sql);
        }

        [Fact]
        public void SearchesByIdLeaveCancelledJobsAndDepartmentsOut()
        {
            var jobs = new Jobs();
            // An empty table is enough here because only the SQL text is checked.
            jobs.Db.Answer(new DataTable());
            jobs.GetJobsById("01");
            // The id is matched with LIKE against both code and name. The rows are then limited in
            // the same statement: jobs with bisabort '0', and departments with no end date.
            Assert.StartsWith("SELECT * FROM hr_om_job WHERE (cjobcode LIKE '%01%' OR vjobname LIKE '%01%') AND (bisabort = '0'", Assert.Single(jobs.Db.Queries).CommandText);
            var dpts = new Dpts();
            dpts.Db.Answer(new DataTable());
            dpts.GetDptsById("01");
            Assert.StartsWith("SELECT * FROM department WHERE (cdepcode LIKE '%01%' OR cdepname LIKE '%01%') AND (ddependdate IS NULL", Assert.Single(dpts.Db.Queries).CommandText);
        }
    }
}
