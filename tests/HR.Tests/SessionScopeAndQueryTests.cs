using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.DbAccess;
using Xunit;
using Session = UFIDA.U8.HR.WA.Biz.Session;
using WADataChecker = UFIDA.U8.HR.WA.Biz.DataChecker;

namespace HR.Tests
{
    /// <summary>A database session that keeps the SQL it is handed and answers with nothing.</summary>
    class SqlRecorder : RealProxy
    {
        public readonly List<string> Sql = new List<string>();

        public SqlRecorder() : base(typeof(IDbSession)) { }

        public IDbSession Session { get { return (IDbSession)GetTransparentProxy(); } }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            if (call.InArgCount > 0 && call.GetInArg(0) is string)
                Sql.Add((string)call.GetInArg(0));
            Type type = ((MethodInfo)call.MethodBase).ReturnType;
            object ret = type == typeof(DataTable) ? new DataTable() : type == typeof(object) ? (object)0 : null;
            return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
        }
    }

    public class SessionScopeTests
    {
        [Fact]
        public void EachAccountGetsItsOwnDatabaseCache()
        {
            var first = new UserSession { Account = "001" };
            var second = new UserSession { Account = "002" };
            Assert.Same(first, DbCache.Instance(first).UserSession);
            Assert.Same(second, DbCache.Instance(second).UserSession);
        }

        [Fact]
        public void APermissionsOwnCacheSharesNoKeysWithTheLocks()
        {
            string id = Guid.NewGuid().ToString();
            Assert.True(Locker.Lock(id));
            try { Assert.False(new MemoryCache().Contains(id)); }
            finally { Locker.UnLock(id); }
        }

        [Fact]
        public void AnAdoConnectionThatFailedToOpenIsOpenedAgainNextTime()
        {
            var wage = new Session(SignIn.U8());
            Assert.ThrowsAny<SqlException>(() => wage.GetAdoConnection());
            Assert.ThrowsAny<SqlException>(() => wage.GetAdoConnection());
        }

        [Fact]
        public void OrdinaryEmailAddressesAreValid()
        {
            Assert.True(WADataChecker.IsEmail("zhang.san@mail.example.com"));
            Assert.True(WADataChecker.IsEmail("li-si@example.cn"));
            Assert.False(WADataChecker.IsEmail("zhang san"));
        }
    }

    public class DepartmentAndJobQueryTests
    {
        class Tree : DptTree
        {
            public readonly SqlRecorder Db = new SqlRecorder();
            public Tree() : base(false, false) { UserSession = new UserSession { Date = "2024-03-15" }; }
            protected override IDbSession GetDbSession() { return Db.Session; }
        }

        class Jobs : JobInfo
        {
            public readonly SqlRecorder Db = new SqlRecorder();
            public Jobs() { UserSession = new UserSession { Date = "2024-03-15" }; }
            protected override IDbSession GetDbSession() { return Db.Session; }
        }

        class Dpts : DptInfo
        {
            public readonly SqlRecorder Db = new SqlRecorder();
            public Dpts() { UserSession = new UserSession { Date = "2024-03-15" }; }
            protected override IDbSession GetDbSession() { return Db.Session; }
        }

        [Fact]
        public void DepartmentCountIsOneFilteredAggregate()
        {
            var tree = new Tree();
            Assert.Equal(0, tree.NodeCount);
            string sql = Assert.Single(tree.Db.Sql);
            Assert.StartsWith("select COUNT(*) from department where 1=1 and cdepcode in (select cdepcode from department where ", sql);
            Assert.DoesNotContain("order by", sql);
        }

        [Fact]
        public void SearchesByIdLeaveCancelledJobsAndDepartmentsOut()
        {
            var jobs = new Jobs();
            jobs.GetJobsById("01");
            Assert.StartsWith("SELECT * FROM hr_om_job WHERE (cjobcode LIKE '%01%' OR vjobname LIKE '%01%') AND (bisabort = '0'", Assert.Single(jobs.Db.Sql));
            var dpts = new Dpts();
            dpts.GetDptsById("01");
            Assert.StartsWith("SELECT * FROM department WHERE (cdepcode LIKE '%01%' OR cdepname LIKE '%01%') AND (ddependdate IS NULL", Assert.Single(dpts.Db.Sql));
        }
    }
}
