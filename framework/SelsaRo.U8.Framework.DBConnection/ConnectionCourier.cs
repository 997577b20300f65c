using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.Remoting.Messaging;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.Framework.DBConnection
{
    /// <summary>
    /// The connection the data access of the running call shares. OpenCurrentConnection opens the
    /// signed-in account database, AppendCustomTransaction hands in a caller's own connection and
    /// transaction; every DAC call of the call then runs on it until CloseCurrentConnection. Without
    /// one, each DAC call opens the account database for itself and closes it again.
    /// </summary>
    public sealed class ConnectionCourier
    {
        private const string SlotName = "SelsaRo.U8.Framework.DBConnection.ConnectionCourier";
        private static readonly ConnectionCourier __instance = new ConnectionCourier();

        private sealed class Shared
        {
            public SqlConnection Connection;
            public SqlTransaction Transaction;
            public bool Owned;
        }

        private ConnectionCourier() { }

        public static ConnectionCourier Instance { get { return __instance; } }

        /// <summary>The account database of the signed-in session, in the form SqlClient takes (the sign-in's OLE DB provider left out).</summary>
        public static string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = UserContextGetter.U8LoginInfo.ConnectionString;
                builder.Remove("Provider");
                return builder.ConnectionString;
            }
        }

        private static Shared __Current
        {
            get
            {
                Shared shared = CallContext.LogicalGetData(SlotName) as Shared;
                // a connection closed by its owner (a finished local transaction) is no longer shared
                if (shared != null && (shared.Connection == null || shared.Connection.State != ConnectionState.Open))
                {
                    CallContext.FreeNamedDataSlot(SlotName);
                    return null;
                }
                return shared;
            }
        }

        /// <summary>The connection shared by the running call; null when each DAC call opens its own.</summary>
        public SqlConnection CurrentConnection
        {
            get { Shared shared = __Current; return shared == null ? null : shared.Connection; }
        }

        /// <summary>The transaction the shared connection runs in; null when none (or it has ended).</summary>
        public SqlTransaction CurrentTransaction
        {
            get
            {
                Shared shared = __Current;
                return shared == null || shared.Transaction == null || shared.Transaction.Connection == null ? null : shared.Transaction;
            }
        }

        /// <summary>Opens the account database for the following DAC calls of this call, unless one is shared already.</summary>
        public void OpenCurrentConnection()
        {
            if (__Current != null) return;
            SqlConnection connection = new SqlConnection(ConnectionString);
            connection.Open();
            Shared shared = new Shared();
            shared.Connection = connection;
            shared.Owned = true;
            CallContext.LogicalSetData(SlotName, shared);
        }

        /// <summary>Ends the sharing; a connection this courier opened is closed, a caller's own is left to its owner.</summary>
        public void CloseCurrentConnection()
        {
            Shared shared = CallContext.LogicalGetData(SlotName) as Shared;
            CallContext.FreeNamedDataSlot(SlotName);
            if (shared != null && shared.Owned && shared.Connection != null)
            {
                shared.Connection.Close();
            }
        }

        /// <summary>Makes the caller's open connection and its transaction the ones the following DAC calls run on.</summary>
        public void AppendCustomTransaction(SqlTransaction transaction, SqlConnection connection)
        {
            CloseCurrentConnection();
            Shared shared = new Shared();
            shared.Connection = connection;
            shared.Transaction = transaction;
            CallContext.LogicalSetData(SlotName, shared);
        }
    }
}
